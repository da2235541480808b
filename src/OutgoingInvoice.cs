/*
 * Extends the shared document header with revenue and write-off accounts, the customer and its
 * store, and the user, all settable only inside the assembly. Its lines sit in one ListAsArray.
 * COM callers can read that list as an array or walk it with GetFirst/GetNext, but cannot change
 * it, since no setter or Add method is exposed.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// An outgoing invoice: goods sold to a customer.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5BFA624E-FA1D-4457-9904-4588881C76B0")]
	public class OutgoingInvoice : DocumentHeader, IOutgoingInvoice
	{
		/// <summary>
		/// Created with the object, so the members below have a list before any line is added.
		/// </summary>
		internal ListAsArray<IOutgoingInvoiceItem> items = new ListAsArray<IOutgoingInvoiceItem>();

		public string RevenueAccountCode { get; internal set; }

		public string RevenueAccountName { get; internal set; }

		public string WriteoffAccountCode { get; internal set; }

		public string WriteoffAccountName { get; internal set; }

		public string CustomerINN { get; internal set; }

		public string CustomerCode { get; internal set; }

		public string CustomerName { get; internal set; }

		public string CustomerStoreName { get; internal set; }

		public string CustomerStoreCode { get; internal set; }

		public string UserCode { get; internal set; }

		public string UserName { get; internal set; }

		public IOutgoingInvoiceItem[] OutgoingInvoiceItems
		{
			get { return items.Values; }
		}

		public IOutgoingInvoiceItem GetFirstOutgoingInvoiceItem()
		{
			return items.GetFirst();
		}

		public IOutgoingInvoiceItem GetNextOutgoingInvoiceItem()
		{
			return items.GetNext();
		}
	}
}
