/*
 * Exposes a write-off document's accounts, session and cash register along with its lines. Its
 * setters are internal, so only library code fills it. The lines sit in the items list, and both
 * WriteoffItems and the first/next pair read from that list.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible write-off document, read-only for COM callers.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("98CB6B33-EE1F-429A-AF40-B09581FD3584")]
	public class Writeoff : DocumentHeader, IWriteoff
	{
		/// <summary>
		/// The list is readonly and internal, and no public member adds or removes lines.
		/// </summary>
		internal readonly ListAsArray<IWriteoffDocItem> items = new ListAsArray<IWriteoffDocItem>();

		public string WriteoffAccountName { get; internal set; }

		public string WriteoffAccountCode { get; internal set; }

		public string SessionNumber { get; internal set; }

		public string CashRegNumber { get; internal set; }

		public IWriteoffDocItem[] WriteoffItems
		{
			get { return items.Values; }
		}

		public IWriteoffDocItem GetFirstWriteoffDocItem()
		{
			return items.GetFirst();
		}

		public IWriteoffDocItem GetNextWriteoffDocItem()
		{
			return items.GetNext();
		}
	}
}
