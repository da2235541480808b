namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded outgoing invoices, as an array or walked with GetFirstOutgoingInvoice
	/// and GetNextOutgoingInvoice.
	/// </summary>
	[ComVisible(true)]
	[Guid("1C2B967F-C345-4D64-85C0-1DEF9524A5F9")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IOutgoingInvoices
	{
		IOutgoingInvoice[] OutgoingInvoiceArray { get; }
		IOutgoingInvoice GetFirstOutgoingInvoice();
		IOutgoingInvoice GetNextOutgoingInvoice();
	}
}
