using System.Runtime.InteropServices;

namespace pritaLia
{
	/// <summary>
	/// Header values of a return, read-only for COM callers: the accounts, the customer and the
	/// invoice text.
	/// </summary>
	[ComVisible(false)]
	public abstract class ReturnDocument : DocumentHeader
	{
		public string RevenueAccountCode { get; internal set; }

		public string RevenueAccountName { get; internal set; }

		public string WriteoffAccountCode { get; internal set; }

		public string WriteoffAccountName { get; internal set; }

		public string CustomerINN { get; internal set; }

		public string CustomerCode { get; internal set; }

		public string CustomerName { get; internal set; }

		public string Invoice { get; internal set; }
	}
}
