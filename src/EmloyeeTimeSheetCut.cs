using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// COM-visible attendance row of a timesheet grouped by days, nights and schedules. Duration
	/// and DinnerTime are minute counts; their strings are the same values as "H:mm" (see
	/// EmloyeeTimeSheetItem) and parse that form on set. DinnerTimeString and
	/// DurationOfDinnerString both show DinnerTime, so the last write through either wins.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E3A8B9D6-F53A-495F-A397-12DC4E3B8BE3")]
	public class EmloyeeTimeSheetCut : IEmloyeeTimeSheetCut
	{
		public string AttendanceType { get; set; }

		/// <summary>The attendance day as "dd.MM.yyyy".</summary>
		public string AttendanceDate { get; set; }

		public string DayNightType { get; set; }

		public double DinnerTime { get; set; }

		public long Duration { get; set; }

		/// <summary>Shows DinnerTime rounded to whole minutes.</summary>
		public string DinnerTimeString
		{
			get { return EmloyeeTimeSheetItem.FormatMinutes((long)Math.Round(DinnerTime)); }
			set { DinnerTime = EmloyeeTimeSheetItem.ParseMinutes(value); }
		}

		public string DurationString
		{
			get { return EmloyeeTimeSheetItem.FormatMinutes(Duration); }
			set { Duration = EmloyeeTimeSheetItem.ParseMinutes(value); }
		}

		public string DurationOfDinnerString
		{
			get { return DinnerTimeString; }
			set { DinnerTimeString = value; }
		}

		public string Employee { get; set; }

		public string Department { get; set; }

		public string EmployeeCode { get; set; }
	}
}
