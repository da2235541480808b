/*
 * Holds one line of an orders document for COM clients, covering the ordered item, its sums and
 * tax, payment, discount and removal data. Most typed properties have a string twin, named with an
 * _Int32AsString, _DecimalAsString, _DateTimeAsString or _BooleanAsString suffix, that formats and
 * parses the same stored value. A value can therefore be set through either form. Money, amounts
 * and percents are stored in internal decimal fields and offered as double, while Equals compares
 * those decimal fields and the plain properties directly.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("92900303-87F2-4f13-A32A-3DB3816B81B6")]
	public class OrderDocumentItem : IOrderDocumentItem
	{
		#region properties
		public string ItemTypeName { get; set; }

		public int ItemTypeCode { get; set; }

		/// <summary>
		/// Int32.Parse uses the current culture and throws on null, non-numeric or out-of-range
		/// text. For example, "42" sets ItemTypeCode to 42, while "" throws FormatException; the
		/// other _Int32AsString setters behave the same.
		/// </summary>
		public string ItemTypeCode_Int32AsString
		{
			get { return ItemTypeCode.ToString(); }
			set { ItemTypeCode = Int32.Parse(value); }
		}

		public int OrderNumber { get; set; }

		public string OrderNumber_Int32AsString
		{
			get { return OrderNumber.ToString(); }
			set { OrderNumber = Int32.Parse(value); }
		}

		public string OrderId { get; set; }

		public string CheckNumber { get; set; }

		public DateTime OrderClosed { get; set; }

		/// <summary>
		/// The getter uses the same format string that the setter passes to XmlHelper.LoadDateTime.
		/// That format holds whole seconds, so any fraction of a second in OrderClosed does not
		/// appear in the text.
		/// </summary>
		public string OrderClosed_DateTimeAsString
		{
			get { return OrderClosed.ToString("dd.MM.yyyy HH.mm.ss"); }
			set { OrderClosed = XmlHelper.LoadDateTime(value, "dd.MM.yyyy HH.mm.ss", "orderClosed"); }
		}

		public int TypeOfActivity { get; set; }

		public string TypeOfActivity_Int32AsString
		{
			get { return TypeOfActivity.ToString(); }
			set { TypeOfActivity = Int32.Parse(value); }
		}

		/// <summary>
		/// A null backing field reads as -1, so -1 here stands for no service type. A -1 set
		/// explicitly reads the same but is not null, and Equals, which compares the nullable
		/// field, tells the two apart.
		/// </summary>
		public int OrderServiceType
		{
			get { return orderServiceType == null ? -1 : (int)orderServiceType; }
			set { orderServiceType = value; }
		}

		/// <summary>
		/// Null or empty text clears the value to null, and any other text must parse as an
		/// integer. An unset value reads back as "-1", and writing that text back stores -1 rather
		/// than null.
		/// </summary>
		public string OrderServiceType_Int32AsString
		{
			get { return OrderServiceType.ToString(); }
			set
			{
				orderServiceType = string.IsNullOrEmpty(value) ? (int?)null : Int32.Parse(value);
			}
		}

		public string Article { get; set; }

		public string Nomenclature { get; set; }

		public int NomenclatureType { get; set; }

		public string NomenclatureType_Int32AsString
		{
			get { return NomenclatureType.ToString(); }
			set { NomenclatureType = Int32.Parse(value); }
		}

		public string NomenclatureTypeName { get; set; }

		public string NomenclatureOuterEanCode { get; set; }

		public string MeasureUnitCode { get; set; }

		public string MeasureUnitName { get; set; }

		public string AccountingCategory { get; set; }

		public string AccountingCategoryCode { get; set; }

		public string SoldWithDishCode { get; set; }

		public string SoldWithDishName { get; set; }

		public string SoldWithDishOuterEanCode { get; set; }

		/// <summary>
		/// The double goes through its invariant-culture string before Decimal.Parse, so 12.5
		/// becomes "12.5" and then 12.5m whatever the current culture.
		/// </summary>
		public double NomenclaturePrice
		{
			get { return Decimal.ToDouble(nomenclaturePriceDecimal); }
			set { nomenclaturePriceDecimal = Decimal.Parse(value.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture); }
		}

		public string NomenclaturePrice_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(nomenclaturePriceDecimal, 2); }
			set { nomenclaturePriceDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double NomenclatureAmount
		{
			get { return Decimal.ToDouble(nomenclatureAmountDecimal); }
			// Unlike NomenclaturePrice, this setter formats and parses with the current culture,
			// so the decimal separator matches on both sides. The double must print without
			// exponent notation, because Decimal.Parse's default style rejects text such as 1E-05.
			// The setters of SumWithNds, NomenclatureDiscountSum, Nds, NdsPercent, PaymentSum and
			// DiscountSum work the same way.
			set { nomenclatureAmountDecimal = Decimal.Parse(value.ToString()); }
		}

		public string NomenclatureAmount_DecimalAsString
		{
			// This is the only SaveDecimal call here that is given 4; the price, sums and percents
			// all pass 2.
			get { return XmlHelper.SaveDecimal(nomenclatureAmountDecimal, 4); }
			set { nomenclatureAmountDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double SumWithNds
		{
			get { return Decimal.ToDouble(sumWithNdsDecimal); }
			set { sumWithNdsDecimal = Decimal.Parse(value.ToString()); }
		}

		public string SumWithNds_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(sumWithNdsDecimal, 2); }
			set { sumWithNdsDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double NomenclatureDiscountSum
		{
			get { return Decimal.ToDouble(nomenclatureDiscountSumDecimal); }
			set { nomenclatureDiscountSumDecimal = Decimal.Parse(value.ToString()); }
		}

		public string NomenclatureDiscountSum_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(nomenclatureDiscountSumDecimal, 2); }
			set { nomenclatureDiscountSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		/// <summary>
		/// A second text form of nomenclatureDiscountSumDecimal, identical to
		/// NomenclatureDiscountSum_DecimalAsString; setting either one overwrites the value both
		/// read.
		/// </summary>
		public string NomenclatureDiscountSumXML
		{
			get { return XmlHelper.SaveDecimal(nomenclatureDiscountSumDecimal, 2); }
			set { nomenclatureDiscountSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double Nds
		{
			get { return Decimal.ToDouble(ndsSumDecimal); }
			set { ndsSumDecimal = Decimal.Parse(value.ToString()); }
		}

		public string Nds_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(ndsSumDecimal, 2); }
			set { ndsSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double NdsPercent
		{
			get { return Decimal.ToDouble(ndsPercentDecimal); }
			set { ndsPercentDecimal = Decimal.Parse(value.ToString()); }
		}

		public string NdsPercent_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(ndsPercentDecimal, 2); }
			set { ndsPercentDecimal = XmlHelper.LoadDecimal(value); }
		}

		/// <summary>
		/// Shares ndsPercentDecimal with NdsPercent and NdsPercent_DecimalAsString, so all three
		/// show one value.
		/// </summary>
		public string NdsPercentXML
		{
			get { return XmlHelper.SaveDecimal(ndsPercentDecimal, 2); }
			set { ndsPercentDecimal = XmlHelper.LoadDecimal(value); }
		}

		public string PaymentTypeId { get; set; }

		public string PaymentTypeName { get; set; }

		public double PaymentSum
		{
			get { return Decimal.ToDouble(paymentSumDecimal); }
			set { paymentSumDecimal = Decimal.Parse(value.ToString()); }
		}

		public string PaymentSum_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(paymentSumDecimal, 2); }
			set { paymentSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		public bool IsPaymentFiscal { get; set; }

		/// <summary>
		/// bool.ToString gives "True" or "False". Boolean.Parse ignores case and surrounding
		/// whitespace but throws on null, empty text or forms such as "1".
		/// </summary>
		public string IsPaymentFiscal_BooleanAsString
		{
			get { return IsPaymentFiscal.ToString(); }
			set { IsPaymentFiscal = Boolean.Parse(value); }
		}

		public string CounteragentCode { get; set; }

		public string CounteragentName { get; set; }

		public string CardTypeName { get; set; }

		public string DiscountId { get; set; }

		public string DiscountName { get; set; }

		public double DiscountSum
		{
			get { return Decimal.ToDouble(discountSumDecimal); }
			set { discountSumDecimal = Decimal.Parse(value.ToString()); }
		}

		public string DiscountSum_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(discountSumDecimal, 2); }
			set { discountSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		public string RemovalTypeId { get; set; }

		public string RemovalTypeName { get; set; }
		#endregion

		#region internal

		/// <summary>
		/// These back the decimal properties above. They are internal so assembly code can read and
		/// write exact values without the double conversion, and each starts at 0.
		/// </summary>
		internal decimal discountSumDecimal = 0;
		internal decimal ndsPercentDecimal = 0;
		internal decimal ndsSumDecimal = 0;
		internal decimal nomenclatureAmountDecimal = 0;
		internal decimal nomenclatureDiscountSumDecimal = 0;
		internal decimal nomenclaturePriceDecimal = 0;
		internal decimal paymentSumDecimal = 0;
		internal decimal sumWithNdsDecimal = 0;
		internal int? orderServiceType = null;

		#endregion
		#region operator

		/// <summary>
		/// Checks each stored value and returns false at the first difference. Strings compare with
		/// ordinal, case-sensitive ==, and the decimal fields compare by value, so 1.0m equals
		/// 1.00m; anything that is not an OrderDocumentItem, including null, gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			var item = obj as OrderDocumentItem;
			if (item == null) return false;
			if (item.ItemTypeName != ItemTypeName) return false;
			if (item.ItemTypeCode != ItemTypeCode) return false;
			if (item.OrderNumber != OrderNumber) return false;
			if (item.OrderId != OrderId) return false;
			if (item.CheckNumber != CheckNumber) return false;
			if (item.OrderClosed != OrderClosed) return false;
			if (item.TypeOfActivity != TypeOfActivity) return false;
			if (item.orderServiceType != orderServiceType) return false;
			if (item.Article != Article) return false;
			if (item.Nomenclature != Nomenclature) return false;
			if (item.NomenclatureType != NomenclatureType) return false;
			if (item.NomenclatureTypeName != NomenclatureTypeName) return false;
			if (item.NomenclatureOuterEanCode != NomenclatureOuterEanCode) return false;
			if (item.MeasureUnitCode != MeasureUnitCode) return false;
			if (item.MeasureUnitName != MeasureUnitName) return false;
			if (item.AccountingCategory != AccountingCategory) return false;
			if (item.AccountingCategoryCode != AccountingCategoryCode) return false;
			if (item.SoldWithDishCode != SoldWithDishCode) return false;
			if (item.SoldWithDishName != SoldWithDishName) return false;
			if (item.SoldWithDishOuterEanCode != SoldWithDishOuterEanCode) return false;
			if (item.nomenclaturePriceDecimal != nomenclaturePriceDecimal) return false;
			if (item.nomenclatureAmountDecimal != nomenclatureAmountDecimal) return false;
			if (item.sumWithNdsDecimal != sumWithNdsDecimal) return false;
			if (item.nomenclatureDiscountSumDecimal != nomenclatureDiscountSumDecimal) return false;
			if (item.ndsSumDecimal != ndsSumDecimal) return false;
			if (item.ndsPercentDecimal != ndsPercentDecimal) return false;
			if (item.PaymentTypeId != PaymentTypeId) return false;
			if (item.PaymentTypeName != PaymentTypeName) return false;
			if (item.paymentSumDecimal != paymentSumDecimal) return false;
			if (item.IsPaymentFiscal != IsPaymentFiscal) return false;
			if (item.CounteragentCode != CounteragentCode) return false;
			if (item.CounteragentName != CounteragentName) return false;
			if (item.CardTypeName != CardTypeName) return false;
			if (item.DiscountId != DiscountId) return false;
			if (item.DiscountName != DiscountName) return false;
			if (item.discountSumDecimal != discountSumDecimal) return false;
			if (item.RemovalTypeId != RemovalTypeId) return false;
			if (item.RemovalTypeName != RemovalTypeName) return false;
			return true;
		}

		/// <summary>
		/// Hashes OrderId, which Equals compares, so items that Equals treats as equal hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return OrderId == null ? 0 : OrderId.GetHashCode();
		}

		#endregion
	}
}
