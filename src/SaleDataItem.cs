/*
 * Holds one line of a sales document: operation and write-off type codes, the accounting category,
 * the product and its unit, the amount, Nds and cost values, and the sold-with and target dishes.
 * Each amount lives in a public decimal field. Its double and text properties only read that
 * field, so nothing converts back from a double or from text. Money, Nds and cost values are
 * written as text with 2 places, and the amount with 4.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible sales document line, read-only. The decimal backing values are public fields,
	/// as in SaleItem, which copies them when it builds the obsolete row.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4BD69953-7789-466F-A469-2B3513D43227")]
	public class SaleDataItem : ISaleDataItem
	{
		/// <summary>
		/// SaleData.SetItems sends a line with Operation 0 to the obsolete SalesItems rows. Any
		/// other value, such as 1 or -1, sends the line to the obsolete WriteoffItems rows.
		/// </summary>
		public int Operation { get; internal set; }

		public string Operation_Int32AsString { get { return Operation.ToString(CultureInfo.InvariantCulture); } }

		public string OperationName { get; internal set; }

		public int WriteoffType { get; internal set; }

		public string WriteoffType_Int32AsString { get { return WriteoffType.ToString(CultureInfo.InvariantCulture); } }

		public string WriteoffTypeName { get; internal set; }

		public string AccountingCategory { get; internal set; }

		public string AccountingCategoryCode { get; internal set; }

		/// <summary>
		/// COM clients do not reach these public fields, since with ClassInterfaceType.None they
		/// see only the implemented interfaces. .NET code can still read and write the fields
		/// directly.
		/// </summary>
		public decimal amountDecimal;

		public double Amount { get { return (double) amountDecimal; } }

		public string Amount_DecimalAsString { get { return XmlHelper.SaveDecimal(amountDecimal, 4); } }

		public string Article { get; internal set; }

		public string Nomenclature { get; internal set; }

		public int NomenclatureType { get; internal set; }

		public string NomenclatureType_Int32AsString { get { return NomenclatureType.ToString(CultureInfo.InvariantCulture); } }

		public string NomenclatureTypeName { get; internal set; }

		public string NomenclatureOuterEanCode { get; internal set; }

		public string MeasureUnitCode { get; internal set; }

		public string MeasureUnitName { get; internal set; }

		public decimal priceWithNdsDecimal;

		public double PriceWithNds { get { return (double) priceWithNdsDecimal; } }

		public string PriceWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(priceWithNdsDecimal, 2); } }

		public decimal sumWithNdsDecimal;

		public double SumWithNds { get { return (double) sumWithNdsDecimal; } }

		public string SumWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(sumWithNdsDecimal, 2); } }

		public decimal ndsDecimal;

		public double Nds { get { return (double) ndsDecimal; } }

		public string Nds_DecimalAsString { get { return XmlHelper.SaveDecimal(ndsDecimal, 2); } }

		public decimal ndsPercentDecimal;

		public double NdsPercent { get { return (double) ndsPercentDecimal; } }

		public string NdsPercent_DecimalAsString { get { return XmlHelper.SaveDecimal(ndsPercentDecimal, 2); } }

		/// <summary>
		/// Kept apart from ndsPercentDecimal, so a line can carry two different percents, each in
		/// its own field and text form.
		/// </summary>
		public decimal ndsNomenclaturePercentDecimal;

		public double NdsNomenclaturePercent { get { return (double) ndsNomenclaturePercentDecimal; } }

		public string NdsNomenclaturePercent_DecimalAsString { get { return XmlHelper.SaveDecimal(ndsNomenclaturePercentDecimal, 2); } }

		public decimal costPriceByUnitDecimal;

		public double CostPriceByUnit { get { return (double) costPriceByUnitDecimal; } }

		public string CostPriceByUnit_DecimalAsString { get { return XmlHelper.SaveDecimal(costPriceByUnitDecimal, 2); } }

		public decimal costPriceDecimal;

		public double CostPrice { get { return (double) costPriceDecimal; } }

		public string CostPrice_DecimalAsString { get { return XmlHelper.SaveDecimal(costPriceDecimal, 2); } }

		public string SoldWithDishCode { get; internal set; }

		public string SoldWithDishName { get; internal set; }

		public string SoldWithDishOuterEanCode { get; internal set; }

		public string TargetDishName { get; internal set; }

		public string TargetDishCode { get; internal set; }

		public string TargetDishOuterEanCode { get; internal set; }

		public string TargetDishAccountingCategoryName { get; internal set; }

		public string TargetDishAccountingCategoryCode { get; internal set; }
	}
}
