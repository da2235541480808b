/*
 * Carries one line of a disassemble document for COM clients through IDisassembleItem. Quantities,
 * prices and percents are kept as decimal in internal properties and exposed as double, converting
 * on every get and set. Code inside the assembly can therefore read exact decimal values while COM
 * clients work in double.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C8A6BF74-20EA-4E0B-BEC7-498501AB41B6")]
	public class DisassembleItem : IDisassembleItem
	{
		#region Implementation of IDisassembleItem

		public int Operation { get; set; }

		public string OperationName { get; set; }

		public string StoreCode { get; set; }

		public string StoreName { get; set; }

		public string Article { get; set; }

		public string Nomenclature { get; set; }

		public int NomenclatureType { get; set; }

		public string NomenclatureTypeName { get; set; }

		public string NomenclatureOuterEanCode { get; set; }

		public string MeasureUnitCode { get; set; }

		public string MeasureUnitName { get; set; }

		public string AccountingCategory { get; set; }

		public string AccountingCategoryCode { get; set; }

		internal decimal AmountInternal { get; set; }

		/// <summary>
		/// Convert.ToDecimal keeps at most 15 significant digits of the double and throws
		/// OverflowException for NaN, infinities or values beyond decimal's range. For example, 0.1
		/// is stored as 0.1m and reads back as 0.1; the other double properties here convert the
		/// same way.
		/// </summary>
		public double Amount { get { return Decimal.ToDouble(AmountInternal); } set { AmountInternal = Convert.ToDecimal(value); } }

		internal decimal CostPriceByUnitInternal { get; set; }

		public double CostPriceByUnit { get { return Decimal.ToDouble(CostPriceByUnitInternal); } set { CostPriceByUnitInternal = Convert.ToDecimal(value); } }

		internal decimal CostPriceInternal { get; set; }

		public double CostPrice { get { return Decimal.ToDouble(CostPriceInternal); } set { CostPriceInternal = Convert.ToDecimal(value); } }

		internal decimal NdsProductPercentInternal { get; set; }

		public double NdsProductPercent { get { return Decimal.ToDouble(NdsProductPercentInternal); } set { NdsProductPercentInternal = Convert.ToDecimal(value); } }

		public string ContainerCode { get; set; }

		public string ContainerName { get; set; }

		/// <summary>
		/// Null means no container amount was given, and AmountInContainer then reads 0. Only
		/// AmountInContainerHasValue tells an unset value from a real zero, and setting
		/// AmountInContainer always makes it true.
		/// </summary>
		internal decimal? NullableAmountInContainer { get; set; }

		public double AmountInContainer { get { return Decimal.ToDouble(NullableAmountInContainer.GetValueOrDefault()); } set { NullableAmountInContainer = Convert.ToDecimal(value); } }

		public bool AmountInContainerHasValue { get { return NullableAmountInContainer.HasValue; } }

		internal decimal MainProductAmountPercentInternal { get; set; }

		public double MainProductAmountPercent { get { return Decimal.ToDouble(MainProductAmountPercentInternal); } set { MainProductAmountPercentInternal = Convert.ToDecimal(value); } }
		#endregion
	}
}
