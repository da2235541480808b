namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// One ingredient line of a recipe card. OutWeight reads 0 when unset; OutWeightHasValue tells an
	/// unset weight from a real 0.
	/// </summary>
	[ComVisible(true)]
	[Guid("7EC907E8-445C-4D54-A43A-70F4DE217475")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAssemblyChartItem
	{
		string ProductId { get; set; }
		string ProductArticle { get; set; }
		double GrossWeight { get; set; }
		double NetWeight { get; set; }
		double OutWeight { get; set; }
		bool OutWeightHasValue { get; }
		int StoreSpecification { get; set; }
		string[] Departments { get; set; }
		void DepartmentsClearArray();
		void DepartmentsAddItem(string item);
		string DepartmentsGetFirstElement();
		string DepartmentsGetNextElement();
	}
}
