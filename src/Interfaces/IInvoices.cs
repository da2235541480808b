namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded invoices, as an array or walked with GetFirstInvoiceData and
	/// GetNextInvoiceData.
	/// </summary>
	[ComVisible(true)]
	[Guid("CF27A3F8-6609-4BDF-B4BB-14329F474488")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IInvoices
	{
		IInvoiceData[] InvoiceData { get; }
		IInvoiceData GetFirstInvoiceData();
		IInvoiceData GetNextInvoiceData();
	}
}
