/*
 * Extends the shared document header with the cash register number and serial and the session. Its
 * payment lines sit in one ListAsArray, which COM callers read as an array or walk with
 * GetFirst/GetNext. Every setter is internal and no Add method is exposed.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible cash receipt (profit taking) document with its payment lines, read-only.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("EC465F32-F20A-4743-91B2-DD77880BFB5A")]
	public class ProfitTaking : DocumentHeader, IProfitTaking
	{
		internal ListAsArray<IProfitTakingItem> items = new ListAsArray<IProfitTakingItem>();

		public int CashRegisterNumber { get; internal set; }

		/// <summary>
		/// Formats with the invariant culture, so the text is the same on every locale.
		/// </summary>
		public string CashRegisterNumber_Int32AsString { get { return CashRegisterNumber.ToString(CultureInfo.InvariantCulture); } }

		public string CashRegisterSerial { get; internal set; }

		public string SessionNumber { get; internal set; }

		public string CashRegNumber { get; internal set; }

		public IProfitTakingItem[] ProfitTakingItems { get { return items.Values; } }

		public IProfitTakingItem GetFirstProfitTakingItem()
		{
			return items.GetFirst();
		}

		public IProfitTakingItem GetNextProfitTakingItem()
		{
			return items.GetNext();
		}
	}
}
