/*
 * Extends the return header with the number and date of the incoming invoice. The returned lines
 * sit in one ListAsArray, which COM callers read as an array or walk with GetFirst/GetNext.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// A returned invoice: goods sent back, with the number and date of the invoice they came with.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B42158AD-F397-498F-9F19-F4EB512FB46D")]
	public class ReturnedInvoice : ReturnDocument, IReturnedInvoice
	{
		internal ListAsArray<IReturnedInvoiceItem> items = new ListAsArray<IReturnedInvoiceItem>();

		public string IncomingInvoiceNumber { get; internal set; }

		internal DateTime? IncomingInvoiceDate { get; set; }

		/// <summary>
		/// The date is nullable, so an unset date comes out as null text rather than as a formatted
		/// default. A set date is written as dotted day.month.year with 24-hour time.
		/// </summary>
		public string IncomingInvoiceDate_DateTimeAsString { get { return IncomingInvoiceDate != null ? IncomingInvoiceDate.Value.ToString("dd.MM.yyyy HH.mm.ss") : null; } }

		public IReturnedInvoiceItem[] ReturnedInvoiceItems
		{
			get { return items.Values; }
		}

		public IReturnedInvoiceItem GetFirstReturnedInvoiceItem()
		{
			return items.GetFirst();
		}

		public IReturnedInvoiceItem GetNextReturnedInvoiceItem()
		{
			return items.GetNext();
		}
	}
}
