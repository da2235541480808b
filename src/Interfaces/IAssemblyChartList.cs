namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// List of recipe cards, used for both import and export.
	/// </summary>
	[ComVisible(true)]
	[Guid("7D72FCF2-ACB5-4AE1-BA01-006377B25524")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAssemblyChartList
	{
		IAssemblyChart[] Items { get; set; }
		void ItemsClearArray();
		void ItemsAddItem(IAssemblyChart item);
		IAssemblyChart ItemsGetFirstElement();
		IAssemblyChart ItemsGetNextElement();
	}
}
