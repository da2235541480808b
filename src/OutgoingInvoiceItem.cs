/*
 * Adds sale-side values to the cost values inherited from DocumentItem: operation and write-off
 * type codes with their names, PriceWithNds, SumWithNds, Nds, NdsPercent and the target dish. Each
 * amount lives in an internal decimal property that only assembly code sets. COM callers read each
 * amount either as a double or as text written with 2 places.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// A line of an outgoing invoice, with its sale values beside the cost values of DocumentItem.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2BFC9D8A-DFD6-4AFB-82D2-EA9B54904B8F")]
	public class OutgoingInvoiceItem : DocumentItem, IOutgoingInvoiceItem
	{
		public int Operation { get; internal set; }

		/// <summary>
		/// Uses the invariant culture, so a negative code prints as "-3" whatever the locale's
		/// minus sign.
		/// </summary>
		public string Operation_Int32AsString { get { return Operation.ToString(CultureInfo.InvariantCulture); } }

		public string OperationName { get; internal set; }

		public int WriteoffType { get; internal set; }

		public string WriteoffType_Int32AsString { get { return WriteoffType.ToString(CultureInfo.InvariantCulture); } }

		public string WriteoffTypeName { get; internal set; }

		internal decimal PriceWithNdsDecimal { get; set; }

		public double PriceWithNds { get { return Decimal.ToDouble(PriceWithNdsDecimal); } }

		public string PriceWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(PriceWithNdsDecimal, 2); } }

		internal decimal SumWithNdsDecimal { get; set; }

		public double SumWithNds { get { return Decimal.ToDouble(SumWithNdsDecimal); } }

		public string SumWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(SumWithNdsDecimal, 2); } }

		internal decimal NdsDecimal { get; set; }

		public double Nds { get { return Decimal.ToDouble(NdsDecimal); } }

		public string Nds_DecimalAsString { get { return XmlHelper.SaveDecimal(NdsDecimal, 2); } }

		internal decimal NdsPercentDecimal { get; set; }

		public double NdsPercent { get { return Decimal.ToDouble(NdsPercentDecimal); } }

		public string NdsPercent_DecimalAsString { get { return XmlHelper.SaveDecimal(NdsPercentDecimal, 2); } }

		public string TargetDishName { get; internal set; }

		public string TargetDishCode { get; internal set; }

		public string TargetDishOuterEanCode { get; internal set; }

		public string TargetDishAccountingCategoryName { get; internal set; }

		public string TargetDishAccountingCategoryCode { get; internal set; }
	}
}
