using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible sales document, read-only. Its lines come as SaleItems and, for older clients,
	/// split into the sale rows SalesItems and the write-off rows WriteoffItems.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("219C885F-995A-410C-8FEB-FC0D910CCA12")]
	public class SaleData : DocumentHeader, ISaleData
	{
		/// <summary>
		/// Operation code of a line that sells goods. Any other code marks a line that writes goods
		/// off (such as the ingredients of a sold dish).
		/// </summary>
		internal const int SaleOperation = 0;

		private readonly ListAsArray<ISaleDataItem> saleItems = new ListAsArray<ISaleDataItem>();
#pragma warning disable 612, 618
		private readonly ListAsArray<ISaleItem> salesItems = new ListAsArray<ISaleItem>();
		private readonly ListAsArray<IWriteoffItem> writeoffItems = new ListAsArray<IWriteoffItem>();
#pragma warning restore 612, 618

		public string RevenueAccountCode { get; internal set; }

		public string RevenueAccountName { get; internal set; }

		public string WriteoffAccountCode { get; internal set; }

		public string WriteoffAccountName { get; internal set; }

		public string SessionNumber { get; internal set; }

		public string CashRegNumber { get; internal set; }

		public string StoreCode { get; internal set; }

		public string StoreName { get; internal set; }

		public ISaleDataItem[] SaleItems { get { return saleItems.Values; } }

		[Obsolete]
		public ISaleItem[] SalesItems { get { return salesItems.Values; } }

		[Obsolete]
		public IWriteoffItem[] WriteoffItems { get { return writeoffItems.Values; } }

		public ISaleDataItem GetFirstSaleDataItem()
		{
			return saleItems.GetFirst();
		}

		public ISaleDataItem GetNextSaleDataItem()
		{
			return saleItems.GetNext();
		}

		[Obsolete]
		public ISaleItem GetFirstSaleItem()
		{
			return salesItems.GetFirst();
		}

		[Obsolete]
		public ISaleItem GetNextSaleItem()
		{
			return salesItems.GetNext();
		}

		[Obsolete]
		public IWriteoffItem GetFirstWriteoffItem()
		{
			return writeoffItems.GetFirst();
		}

		[Obsolete]
		public IWriteoffItem GetNextWriteoffItem()
		{
			return writeoffItems.GetNext();
		}

		/// <summary>
		/// Sets the lines and their obsolete split. The obsolete rows copy store, department and
		/// legal entity from the header, so fill the header first.
		/// </summary>
#pragma warning disable 612, 618
		internal void SetItems(List<SaleDataItem> lines)
		{
			saleItems.Set(lines);
			salesItems.Set(lines.Where(l => l.Operation == SaleOperation).Select(l => SaleItem.Convert(l, this)));
			writeoffItems.Set(lines.Where(l => l.Operation != SaleOperation).Select(l => WriteoffItem.Convert(l, this)));
		}
#pragma warning restore 612, 618
	}
}
