using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// An incoming returned invoice: goods a customer sent back, with the number and date of the
	/// outgoing invoice they left with.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("07E79821-8FA9-4FD6-BD08-5F9A03D4E07B")]
	public class IncomingReturnedInvoice : ReturnDocument, IIncomingReturnedInvoice
	{
		internal ListAsArray<IIncomingReturnedInvoiceItem> items = new ListAsArray<IIncomingReturnedInvoiceItem>();

		public string OutgoingInvoiceNumber { get; internal set; }

		internal DateTime? OutgoingInvoiceDate { get; set; }

		public string OutgoingInvoiceDate_DateTimeAsString { get { return OutgoingInvoiceDate != null ? OutgoingInvoiceDate.Value.ToString("dd.MM.yyyy HH.mm.ss") : null; } }

		public IIncomingReturnedInvoiceItem[] IncomingReturnedInvoiceItems
		{
			get { return items.Values; }
		}

		public IIncomingReturnedInvoiceItem GetFirstIncomingReturnedInvoiceItem()
		{
			return items.GetFirst();
		}

		public IIncomingReturnedInvoiceItem GetNextIncomingReturnedInvoiceItem()
		{
			return items.GetNext();
		}
	}
}
