using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// Product values and amount of an order's sold or written-off line; COM callers may set them.
	/// The amount and its text property share one backing value.
	/// </summary>
	[ComVisible(false)]
	public abstract class OrderProductItem
	{
		public string Article { get; set; }

		public string Nomenclature { get; set; }

		public int NomenclatureType { get; set; }

		public string NomenclatureType_Int32AsString
		{
			get { return NomenclatureType.ToString(CultureInfo.InvariantCulture); }
			set { NomenclatureType = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string NomenclatureTypeName { get; set; }

		public string NomenclatureOuterEanCode { get; set; }

		public string MeasureUnitCode { get; set; }

		public string MeasureUnitName { get; set; }

		public string AccountingCategory { get; set; }

		public string AccountingCategoryCode { get; set; }

		public double NomenclatureAmount
		{
			get { return Decimal.ToDouble(nomenclatureAmountDecimal); }
			set { nomenclatureAmountDecimal = (decimal)value; }
		}

		public string NomenclatureAmount_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(nomenclatureAmountDecimal, 4); }
			set { nomenclatureAmountDecimal = XmlHelper.LoadDecimal(value); }
		}

		internal decimal nomenclatureAmountDecimal;
	}
}
