namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded sales, as an array or walked with GetFirstSaleData and GetNextSaleData.
	/// </summary>
	[ComVisible(true)]
	[Guid("0887EB82-B290-4CCF-89F2-E9A1B84755C1")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISales
	{
		ISaleData[] SalesData { get; }
		ISaleData GetFirstSaleData();
		ISaleData GetNextSaleData();
	}
}
