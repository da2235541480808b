/*
 * Gives a flat, read-only row that repeats a sales document's store, department and legal entity
 * on each line. It is built only through Convert. Each decimal value is kept internally and shown
 * twice: once as a double and once as a string from XmlHelper.SaveDecimal. Every number also has a
 * string form formatted with the invariant culture.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// Read-only flat row of a sales document's write-off line, for old COM clients. Store,
	/// department and legal entity repeat the document's header.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5B00A36C-BE53-4A01-90FE-45219BEFD19E")]
	[Obsolete("Используйте SaleDataItem")]
	public class WriteoffItem : IWriteoffItem
	{
		public int Operation { get; internal set; }

		/// <summary>
		/// The invariant culture keeps the string the same on every locale, so 1200 reads "1200"
		/// without group separators.
		/// </summary>
		public string Operation_Int32AsString { get { return Operation.ToString(CultureInfo.InvariantCulture); } }

		public string OperationName { get; internal set; }

		public string StoreCode { get; internal set; }

		public string StoreName { get; internal set; }

		public string AccountingCategory { get; internal set; }

		public string AccountingCategoryCode { get; internal set; }

		internal decimal AmountDecimal { get; set; }

		public double Amount { get { return Decimal.ToDouble(AmountDecimal); } }

		/// <summary>
		/// Only the amount passes 4 to SaveDecimal; the VAT and cost fields pass 2. Changing this
		/// argument alters only the amount's string form, not Amount.
		/// </summary>
		public string Amount_DecimalAsString { get { return XmlHelper.SaveDecimal(AmountDecimal, 4); } }

		public string Article { get; internal set; }

		public string Nomenclature { get; internal set; }

		public int NomenclatureType { get; internal set; }

		public string NomenclatureType_Int32AsString { get { return NomenclatureType.ToString(CultureInfo.InvariantCulture); } }

		public string NomenclatureTypeName { get; internal set; }

		public string MeasureUnitCode { get; internal set; }

		public string MeasureUnitName { get; internal set; }

		internal decimal NdsNomenclaturePercentDecimal { get; set; }

		public double NdsNomenclaturePercent { get { return Decimal.ToDouble(NdsNomenclaturePercentDecimal); } }

		public string NdsNomenclaturePercent_DecimalAsString { get { return XmlHelper.SaveDecimal(NdsNomenclaturePercentDecimal, 2); } }

		internal decimal CostPriceByUnitDecimal { get; set; }

		public double CostPriceByUnit { get { return Decimal.ToDouble(CostPriceByUnitDecimal); } }

		public string CostPriceByUnit_DecimalAsString { get { return XmlHelper.SaveDecimal(CostPriceByUnitDecimal, 2); } }

		internal decimal CostPriceDecimal { get; set; }

		public double CostPrice { get { return Decimal.ToDouble(CostPriceDecimal); } }

		public string CostPrice_DecimalAsString { get { return XmlHelper.SaveDecimal(CostPriceDecimal, 2); } }

		public string DepartmentCode { get; internal set; }

		public string DepartmentName { get; internal set; }

		public string JuristicPersonINN { get; internal set; }

		public string JuristicPersonName { get; internal set; }

		public string TargetDishName { get; internal set; }

		public string TargetDishCode { get; internal set; }

		/// <summary>
		/// Builds the row from a write-off line and its sales document, as SaleItem.Convert does
		/// for a sale line.
		/// </summary>
		internal static WriteoffItem Convert(SaleDataItem saleDataItem, SaleData saleData)
		{
			// Line values come from saleDataItem, and store, department and legal-entity values
			// come from saleData. Both arguments are dereferenced, so either one being null throws
			// NullReferenceException. The decimals are read from saleDataItem's decimal members
			// rather than from doubles, so no rounding happens here. Any property not assigned
			// below keeps its default of null or 0.
			return new WriteoffItem
			{
				Operation = saleDataItem.Operation,
				OperationName = saleDataItem.OperationName,
				StoreCode = saleData.StoreCode,
				StoreName = saleData.StoreName,
				AccountingCategory = saleDataItem.AccountingCategory,
				AccountingCategoryCode = saleDataItem.AccountingCategoryCode,
				AmountDecimal = saleDataItem.amountDecimal,
				Article = saleDataItem.Article,
				Nomenclature = saleDataItem.Nomenclature,
				NomenclatureType = saleDataItem.NomenclatureType,
				NomenclatureTypeName = saleDataItem.NomenclatureTypeName,
				MeasureUnitCode = saleDataItem.MeasureUnitCode,
				MeasureUnitName = saleDataItem.MeasureUnitName,
				NdsNomenclaturePercentDecimal = saleDataItem.ndsNomenclaturePercentDecimal,
				CostPriceByUnitDecimal = saleDataItem.costPriceByUnitDecimal,
				CostPriceDecimal = saleDataItem.costPriceDecimal,
				DepartmentCode = saleData.DepartmentCode,
				DepartmentName = saleData.DepartmentName,
				JuristicPersonINN = saleData.JuristicPersonINN,
				JuristicPersonName = saleData.JuristicPersonName,
				TargetDishName = saleDataItem.TargetDishName,
				TargetDishCode = saleDataItem.TargetDishCode,
			};
		}
	}
}
