namespace pritaLia.Interfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Export filter a COM client sets before loading documents. StoresFilter and DepartmentsFilter
	/// read empty both when every code is allowed and when none was added.
	/// </summary>
	[ComVisible(true)]
	[Guid("CF06A11C-A7A2-43B3-BEEE-E648667639EE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDocumentFilter
	{
		DateTime DateFrom { get; set; }
		DateTime DateTo { get; set; }
		bool IncludeUnprocessed { get; set; }
		bool UseBusinessSettings { get; set; }
		string[] StoresFilter { get; }
		string[] DepartmentsFilter { get; }
		bool UseOnlyDate { get; set; }
		int AnalyticsByDate { get; set; }
		int CutDownDishes { get; set; }
		void AddStoreCode(string storeCode);
		void SetAllStores();
		void AddDepartmentId(string departmentId);
		void SetAllDepartment();
	}
}
