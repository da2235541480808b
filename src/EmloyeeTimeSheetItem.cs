/*
 * Holds one timesheet row for COM clients. Each text twin formats its typed property on get and
 * parses into it on set, using fixed patterns and invariant culture for the numbers. The
 * hour-and-minute forms rest on FormatMinutes and ParseMinutes, which EmloyeeTimeSheetCut also
 * calls. An Int32, Boolean or minute parse that fails throws before the assignment, so the typed
 * value keeps its old content.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible attendance row of a timesheet. Every typed value has a text twin that reads and
	/// writes the same value. Minute counts also have a display twin in hours and minutes, "H:mm"
	/// (hours not limited to 23: 1500 minutes is "25:00").
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F54F6D60-82AF-4557-86FD-A7E302CC81EA")]
	public class EmloyeeTimeSheetItem : IEmloyeeTimeSheetItem
	{
		/// <summary>
		/// Date, StartDate and EndDate share this pattern. Dots separate the time parts too, so a
		/// time of 14:05:09 is written as 14.05.09.
		/// </summary>
		private const string FullDate = "dd.MM.yyyy HH.mm.ss";

		public DateTime Date { get; set; }

		public string Date_DateTimeAsString
		{
			get { return Date.ToString(FullDate); }
			set { Date = XmlHelper.LoadDateTime(value, FullDate, "date"); }
		}

		public DateTime AccountingDate { get; set; }

		/// <summary>The accounting date is a day, so its text is "dd.MM.yyyy".</summary>
		public string AccountingDate_DateTimeAsString
		{
			// The getter drops the time of day. A time set through AccountingDate stays in the
			// property but does not appear in this text.
			get { return AccountingDate.ToString("dd.MM.yyyy"); }
			set { AccountingDate = XmlHelper.LoadDateTime(value, "dd.MM.yyyy", "accountingDate"); }
		}

		public string EmployeeCode { get; set; }

		public string EmployeeName { get; set; }

		public string TypeCode { get; set; }

		public string TypeName { get; set; }

		public DateTime StartDate { get; set; }

		public string StartDate_DateTimeAsString
		{
			get { return StartDate.ToString(FullDate); }
			set { StartDate = XmlHelper.LoadDateTime(value, FullDate, "startDate"); }
		}

		public DateTime EndDate { get; set; }

		public string EndDate_DateTimeAsString
		{
			get { return EndDate.ToString(FullDate); }
			set { EndDate = XmlHelper.LoadDateTime(value, FullDate, "endDate"); }
		}

		public int DurationMinutes { get; set; }

		public string DurationMinutes_Int32AsString
		{
			get { return ToText(DurationMinutes); }
			// Int32.Parse with invariant culture accepts a leading sign and surrounding spaces but
			// no group separators. Text that is bad, null or out of range throws.
			set { DurationMinutes = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string Duration
		{
			get { return FormatMinutes(DurationMinutes); }
			// Example: "7:30" parses to 450 minutes and reads back as "7:30". "0:90" parses to 90
			// and reads back as "1:30".
			set { DurationMinutes = (int)ParseMinutes(value); }
		}

		public int NonPaidMinutes { get; set; }

		public string NonPaidMinutes_Int32AsString
		{
			get { return ToText(NonPaidMinutes); }
			set { NonPaidMinutes = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string NonPaid
		{
			get { return FormatMinutes(NonPaidMinutes); }
			set { NonPaidMinutes = (int)ParseMinutes(value); }
		}

		public string Comment { get; set; }

		public string ConceptionCode { get; set; }

		public string ConceptionName { get; set; }

		public string ScheduleCode { get; set; }

		public string ScheduleName { get; set; }

		public int ScheduleDurationMinutes { get; set; }

		public string ScheduleDurationMinutes_Int32AsString
		{
			get { return ToText(ScheduleDurationMinutes); }
			set { ScheduleDurationMinutes = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string ScheduleDuration
		{
			get { return FormatMinutes(ScheduleDurationMinutes); }
			set { ScheduleDurationMinutes = (int)ParseMinutes(value); }
		}

		/// <summary>Minutes since midnight, so its display twin reads as a time of day.</summary>
		public int ScheduleStartMinutes { get; set; }

		public string ScheduleStartMinutes_Int32AsString
		{
			get { return ToText(ScheduleStartMinutes); }
			set { ScheduleStartMinutes = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		/// <summary>
		/// It uses the same helpers as the durations. 540 minutes displays as "9:00", and "09:00"
		/// parses back to 540.
		/// </summary>
		public string ScheduleStart
		{
			get { return FormatMinutes(ScheduleStartMinutes); }
			set { ScheduleStartMinutes = (int)ParseMinutes(value); }
		}

		public int ScheduleEndMinutes { get; set; }

		public string ScheduleEndMinutes_Int32AsString
		{
			get { return ToText(ScheduleEndMinutes); }
			set { ScheduleEndMinutes = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string ScheduleEnd
		{
			get { return FormatMinutes(ScheduleEndMinutes); }
			set { ScheduleEndMinutes = (int)ParseMinutes(value); }
		}

		public int ScheduleNonPaidMinutes { get; set; }

		public string ScheduleNonPaidMinutes_Int32AsString
		{
			get { return ToText(ScheduleNonPaidMinutes); }
			set { ScheduleNonPaidMinutes = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string ScheduleNonPaid
		{
			get { return FormatMinutes(ScheduleNonPaidMinutes); }
			set { ScheduleNonPaidMinutes = (int)ParseMinutes(value); }
		}

		public string AttendanceTypeCode { get; set; }

		public string AttendanceTypeName { get; set; }

		public int AttendancePayRatePercent { get; set; }

		public string AttendancePayRatePercent_Int32AsString
		{
			get { return ToText(AttendancePayRatePercent); }
			set { AttendancePayRatePercent = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public bool IsAttendance { get; set; }

		public string IsAttendance_BooleanAsString
		{
			get { return IsAttendance.ToString(); }
			// Boolean.Parse accepts "True" or "False" in any case, with surrounding spaces. It
			// throws on anything else, including "1" and null. The getter writes "True" or
			// "False".
			set { IsAttendance = Boolean.Parse(value); }
		}

		/// <summary>
		/// Every int twin writes through this helper, so the text is always in invariant culture
		/// and matches the invariant Int32.Parse in the setters.
		/// </summary>
		private static string ToText(int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>The "H:mm" display form of a minute count; EmloyeeTimeSheetCut uses it too.</summary>
		internal static string FormatMinutes(long minutes)
		{
			// Hours come from integer division and minutes from the remainder, padded to two
			// digits, so 125 gives "2:05". A negative count gives two negative parts: -90 becomes
			// "-1:-30", and ParseMinutes still turns that back into -90.
			return string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}", minutes / 60, minutes % 60);
		}

		/// <summary>Reads "H:mm" back into minutes; other text throws FormatException.</summary>
		internal static long ParseMinutes(string text)
		{
			// Splitting on ':' must give exactly two parts, so "7", "" and "1:2:3" throw
			// FormatException. Null text throws from the Split call itself.
			var parts = text.Split(':');
			if (parts.Length != 2)
				throw new FormatException("Fail parse duration: " + text);
			// Hours are parsed as long and multiplied by 60 before the minutes are added. Minutes
			// are not limited to 0-59 and may carry a sign, so "1:75" gives 135 and "2:-15" gives
			// 105.
			return Int64.Parse(parts[0], CultureInfo.InvariantCulture) * 60 + Int32.Parse(parts[1], CultureInfo.InvariantCulture);
		}
	}
}
