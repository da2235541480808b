using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// Product and cost values of a goods line, read-only for COM callers.
	/// </summary>
	[ComVisible(false)]
	public abstract class GoodsItem
	{
		public string Article { get; internal set; }

		public string Nomenclature { get; internal set; }

		public int NomenclatureType { get; internal set; }

		/// <summary>
		/// Invariant culture keeps the digits and the minus sign the same whatever the thread
		/// culture is.
		/// </summary>
		public string NomenclatureType_Int32AsString { get { return NomenclatureType.ToString(CultureInfo.InvariantCulture); } }

		public string NomenclatureTypeName { get; internal set; }

		public string NomenclatureOuterEanCode { get; internal set; }

		public string MeasureUnitCode { get; internal set; }

		public string MeasureUnitName { get; internal set; }

		public string AccountingCategory { get; internal set; }

		public string AccountingCategoryCode { get; internal set; }

		internal decimal AmountDecimal { get; set; }

		/// <summary>
		/// The double is the nearest binary value to the decimal, so a stored 0.1 comes out as a
		/// double that is only close to 0.1. The text twin is built from the decimal itself.
		/// </summary>
		public double Amount { get { return Decimal.ToDouble(AmountDecimal); } }

		/// <summary>
		/// Amount is the only value here that passes 4 to SaveDecimal; the other three pass 2.
		/// </summary>
		public string Amount_DecimalAsString { get { return XmlHelper.SaveDecimal(AmountDecimal, 4); } }

		internal decimal CostPriceByUnitDecimal { get; set; }

		public double CostPriceByUnit { get { return Decimal.ToDouble(CostPriceByUnitDecimal); } }

		public string CostPriceByUnit_DecimalAsString { get { return XmlHelper.SaveDecimal(CostPriceByUnitDecimal, 2); } }

		internal decimal CostPriceDecimal { get; set; }

		public double CostPrice { get { return Decimal.ToDouble(CostPriceDecimal); } }

		public string CostPrice_DecimalAsString { get { return XmlHelper.SaveDecimal(CostPriceDecimal, 2); } }

		internal decimal NdsProductPercentDecimal { get; set; }

		public double NdsProductPercent { get { return Decimal.ToDouble(NdsProductPercentDecimal); } }

		public string NdsProductPercent_DecimalAsString { get { return XmlHelper.SaveDecimal(NdsProductPercentDecimal, 2); } }
	}
}
