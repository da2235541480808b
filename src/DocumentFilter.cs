/*
 * Holds a date range, flags and optional store and department code sets that COM callers fill in,
 * then turns them into a DocumentExportFilter for one document type. A null code set means no
 * restriction. The Add methods create a set on first use, and the SetAll methods put it back to
 * null.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Resto.Common;
using Resto.Data;
using pritaLia.Interfaces;

#endregion

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E760D1B4-3FAF-4555-9758-0AD7DF62B8BC")]
	public class DocumentFilter : IDocumentFilter
	{
		public DateTime DateFrom { get; set; }

		public DateTime DateTo { get; set; }

		public bool IncludeUnprocessed { get; set; }

		public bool UseBusinessSettings { get; set; }

		/// <summary>
		/// Null until AddStoreCode runs. It is a HashSet, so adding the same code twice keeps one
		/// entry.
		/// </summary>
		internal HashSet<string> StoreCodesFilter { get; set; }

		internal HashSet<string> DepartmentCodesFilter { get; set; }

		public string[] StoresFilter
		{
			// Returns a fresh copy each call, so changing the result leaves the filter untouched.
			// An empty array here stands for the null set, that is, all stores.
			get { return StoreCodesFilter == null ? new string[0] : StoreCodesFilter.ToArray(); }
		}

		public string[] DepartmentsFilter
		{
			get { return DepartmentCodesFilter == null ? new string[0] : DepartmentCodesFilter.ToArray(); }
		}

		public bool UseOnlyDate { get; set; }

		public int AnalyticsByDate { get; set; }
		public int CutDownDishes { get; set; }

		public void AddStoreCode(string storeCode)
		{
			if (StoreCodesFilter == null)
			{
				StoreCodesFilter = new HashSet<string>();
			}
			StoreCodesFilter.Add(storeCode);
		}

		public void SetAllStores()
		{
			StoreCodesFilter = null;
		}

		public void AddDepartmentId(string departmentId)
		{
			if (DepartmentCodesFilter == null)
			{
				DepartmentCodesFilter = new HashSet<string>();
			}
			DepartmentCodesFilter.Add(departmentId);
		}

		public void SetAllDepartment()
		{
			DepartmentCodesFilter = null;
		}


		internal DocumentExportFilter ToExportFilter(ExternalDocumentType type)
		{
			// With UseOnlyDate the time parts are ignored: a DateFrom of 14:30 becomes 00:00 of
			// the same day, and DateTo is passed through EndOfDay.
			var result = new DocumentExportFilter(UseOnlyDate ? DateFrom.Date : DateFrom,
				UseOnlyDate ? DateTo.EndOfDay() : DateTo, IncludeUnprocessed);
			if (DepartmentCodesFilter != null)
			{
				// Copies the set into a new list, so codes added to this filter later do not reach
				// an export filter that is already built.
				result.DepartmentCodesFilter = DepartmentCodesFilter.ToList();
			}
			if (StoreCodesFilter != null)
			{
				result.StoreCodesFilter = StoreCodesFilter.ToList();
			}
			// Each export filter carries exactly one document type, so exporting several types
			// needs one call per type.
			result.Types = new List<ExternalDocumentType> {type};
			return result;
		}

		public override String ToString()
		{
			return string.Format(
				"dateFrom={0}, dateTo={1}, includeUnprocessed={2}, useBusinessSettings={3}, useOnlyDate={4}, storeCodesFilter={5}, departmentCodesFilter={6}",
				DateFrom, DateTo, IncludeUnprocessed, UseBusinessSettings, UseOnlyDate,
				StoreCodesFilter != null
					? string.Join(", ", StoreCodesFilter.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray())
					: "null",
				DepartmentCodesFilter != null
					? string.Join(", ", DepartmentCodesFilter.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray())
					: "null");
		}
	}
}
