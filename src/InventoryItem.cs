using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible inventory line; COM callers may set its values. Each number is kept as an exact
	/// decimal that both its double and its text form read and write.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("9C9139D0-74E7-41C5-A2D9-BC35F7440FFE")]
	public class InventoryItem : IInventoryItem
	{
		public string StoreCode { get; set; }

		public string StoreName { get; set; }

		public string Article { get; set; }

		public string Nomenclature { get; set; }

		public int NomenclatureType { get; set; }

		public string NomenclatureType_Int32AsString
		{
			get { return NomenclatureType.ToString(CultureInfo.InvariantCulture); }
			// Parsed with the invariant culture, so "-5" gives -5 under any locale, while a group
			// separator, as in "1,000", throws FormatException.
			set { NomenclatureType = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string NomenclatureTypeName { get; set; }

		public string NomenclatureOuterEanCode { get; set; }

		public string MeasureUnitCode { get; set; }

		public string MeasureUnitName { get; set; }

		public string AccountingCategory { get; set; }

		public string AccountingCategoryCode { get; set; }

		/// <summary>
		/// Convert.ToDecimal keeps at most 15 significant digits of the double, so setting Amount
		/// to 0.1 stores exactly 0.1m. NaN, the infinities and values beyond the decimal range
		/// throw OverflowException.
		/// </summary>
		internal decimal AmountDecimal { get; set; }

		public double Amount { get { return Decimal.ToDouble(AmountDecimal); } set { AmountDecimal = Convert.ToDecimal(value); } }

		public string Amount_DecimalAsString
		{
			// The second argument to SaveDecimal is 4 for the two amount values, Amount and
			// DiffAmount. It is 2 for the unit cost, cost, tax percent and cost difference.
			get { return XmlHelper.SaveDecimal(AmountDecimal, 4); }
			set { AmountDecimal = XmlHelper.LoadDecimal(value); }
		}

		internal decimal CostPriceByUnitDecimal { get; set; }

		public double CostPriceByUnit { get { return Decimal.ToDouble(CostPriceByUnitDecimal); } set { CostPriceByUnitDecimal = Convert.ToDecimal(value); } }

		public string CostPriceByUnit_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(CostPriceByUnitDecimal, 2); }
			set { CostPriceByUnitDecimal = XmlHelper.LoadDecimal(value); }
		}

		internal decimal CostPriceDecimal { get; set; }

		public double CostPrice { get { return Decimal.ToDouble(CostPriceDecimal); } set { CostPriceDecimal = Convert.ToDecimal(value); } }

		public string CostPrice_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(CostPriceDecimal, 2); }
			set { CostPriceDecimal = XmlHelper.LoadDecimal(value); }
		}

		internal decimal NdsProductPercentDecimal { get; set; }

		public double NdsProductPercent { get { return Decimal.ToDouble(NdsProductPercentDecimal); } set { NdsProductPercentDecimal = Convert.ToDecimal(value); } }

		public string NdsProductPercent_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(NdsProductPercentDecimal, 2); }
			set { NdsProductPercentDecimal = XmlHelper.LoadDecimal(value); }
		}

		/// <summary>
		/// DiffAmount and DiffCost follow the same pattern as Amount and CostPrice, with the same
		/// second arguments, 4 and 2.
		/// </summary>
		internal decimal DiffAmountDecimal { get; set; }

		public double DiffAmount { get { return Decimal.ToDouble(DiffAmountDecimal); } set { DiffAmountDecimal = Convert.ToDecimal(value); } }

		public string DiffAmount_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(DiffAmountDecimal, 4); }
			set { DiffAmountDecimal = XmlHelper.LoadDecimal(value); }
		}

		internal decimal DiffCostDecimal { get; set; }

		public double DiffCost { get { return Decimal.ToDouble(DiffCostDecimal); } set { DiffCostDecimal = Convert.ToDecimal(value); } }

		public string DiffCost_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(DiffCostDecimal, 2); }
			set { DiffCostDecimal = XmlHelper.LoadDecimal(value); }
		}

		/// <summary>
		/// These four obsolete members are plain stored strings; nothing in this class links them
		/// to any other value.
		/// </summary>
		[Obsolete]
		public string DepartmentCode { get; set; }

		[Obsolete]
		public string DepartmentName { get; set; }

		[Obsolete]
		public string JuristicPersonINN { get; set; }

		[Obsolete]
		public string JuristicPersonName { get; set; }
	}
}
