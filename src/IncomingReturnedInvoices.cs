/*
 * Lets COM clients read incoming returned invoices as one array or with a first/next walk. Both
 * read the same list, and since no public member changes it, only this assembly adds to it.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// Read-only COM collection of incoming returned invoices, filled only through the internal array
	/// field.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("6CF37047-4800-4344-BE45-E3CB4764A10D")]
	public class IncomingReturnedInvoices : IIncomingReturnedInvoices
	{
		internal ListAsArray<IIncomingReturnedInvoice> array;

		/// <summary>
		/// The list is created at construction, so the getters of an unfilled collection read a
		/// list object and never a null field.
		/// </summary>
		public IncomingReturnedInvoices()
		{
			array = new ListAsArray<IIncomingReturnedInvoice>();
		}

		public IIncomingReturnedInvoice[] IncomingReturnedInvoiceArray
		{
			get { return array.Values; }
		}

		public IIncomingReturnedInvoice GetFirstIncomingReturnedInvoice()
		{
			return array.GetFirst();
		}

		public IIncomingReturnedInvoice GetNextIncomingReturnedInvoice()
		{
			return array.GetNext();
		}
	}
}
