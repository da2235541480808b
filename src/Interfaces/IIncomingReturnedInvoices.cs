namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded incoming returned invoices, as an array or walked with
	/// GetFirstIncomingReturnedInvoice and GetNextIncomingReturnedInvoice.
	/// </summary>
	[ComVisible(true)]
	[Guid("085D1579-C2E9-4ED6-93C1-EC6AD8C69F6D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IIncomingReturnedInvoices
	{
		IIncomingReturnedInvoice[] IncomingReturnedInvoiceArray { get; }
		IIncomingReturnedInvoice GetFirstIncomingReturnedInvoice();
		IIncomingReturnedInvoice GetNextIncomingReturnedInvoice();
	}
}
