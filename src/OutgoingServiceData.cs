using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// An outgoing service document: an invoice with the cash register, session and account. COM
	/// clients get IOutgoingServiceData as the default interface, not the inherited IInvoiceData.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IOutgoingServiceData))]
	[Guid("91B9882A-C0E8-4AAA-A196-42573B778085")]
	public class OutgoingServiceData : InvoiceData, IOutgoingServiceData
	{
		public int RegisterNumber { get; internal set; }

		public int SessionNumber { get; internal set; }

		public string AccountName { get; internal set; }

		public string AccountCode { get; internal set; }
	}
}
