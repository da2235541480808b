using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// An incoming service document: an invoice with the service account. COM clients get
	/// IIncomingServiceData as the default interface, not the inherited IInvoiceData.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IIncomingServiceData))]
	[Guid("BCE0ACF9-1495-4C39-A7DC-06335CF72949")]
	public class IncomingServiceData : InvoiceData, IIncomingServiceData
	{
		public string AccountName { get; internal set; }

		public string AccountCode { get; internal set; }
	}
}
