namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded returned invoices, as an array or walked with GetFirstReturnedInvoice
	/// and GetNextReturnedInvoice.
	/// </summary>
	[ComVisible(true)]
	[Guid("01EBAC81-E898-4862-92DE-6AA3D4ADE0C1")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IReturnedInvoices
	{
		IReturnedInvoice[] ReturnedInvoiceArray { get; }
		IReturnedInvoice GetFirstReturnedInvoice();
		IReturnedInvoice GetNextReturnedInvoice();
	}
}
