/*
 * Adds a sold line's price, sums, discount and Nds values to the product values inherited from
 * OrderProductItem. Each of the five amounts is stored once as a decimal field. Its double
 * property casts to and from that field, and its text property converts through XmlHelper with 2
 * places, where the inherited amount uses 4.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible sold line of an order. Each value and its text property share one backing
	/// value; money and percents keep 2 places in their text.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("228091D5-9999-43C6-92ED-58A8E4948EE4")]
	public class OrderSaleItem : OrderProductItem, IOrderSaleItem
	{
		public string SoldWithDishCode { get; set; }

		public string SoldWithDishName { get; set; }

		public string SoldWithDishOuterEanCode { get; set; }

		public double NomenclaturePrice
		{
			get { return Decimal.ToDouble(nomenclaturePriceDecimal); }
			set { nomenclaturePriceDecimal = (decimal)value; }
		}

		public string NomenclaturePrice_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(nomenclaturePriceDecimal, 2); }
			set { nomenclaturePriceDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double SumWithNds
		{
			get { return Decimal.ToDouble(sumWithNdsDecimal); }
			set { sumWithNdsDecimal = (decimal)value; }
		}

		public string SumWithNds_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(sumWithNdsDecimal, 2); }
			set { sumWithNdsDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double NomenclatureDiscountSum
		{
			get { return Decimal.ToDouble(nomenclatureDiscountSumDecimal); }
			set { nomenclatureDiscountSumDecimal = (decimal)value; }
		}

		public string NomenclatureDiscountSum_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(nomenclatureDiscountSumDecimal, 2); }
			set { nomenclatureDiscountSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double Nds
		{
			get { return Decimal.ToDouble(ndsSumDecimal); }
			set { ndsSumDecimal = (decimal)value; }
		}

		public string Nds_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(ndsSumDecimal, 2); }
			set { ndsSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		public double NdsPercent
		{
			get { return Decimal.ToDouble(ndsPercentDecimal); }
			set { ndsPercentDecimal = (decimal)value; }
		}

		public string NdsPercent_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(ndsPercentDecimal, 2); }
			set { ndsPercentDecimal = XmlHelper.LoadDecimal(value); }
		}

		/// <summary>
		/// These fields are internal, so other code in the assembly may fill them directly without
		/// going through the double or text setters.
		/// </summary>
		internal decimal nomenclaturePriceDecimal;
		internal decimal sumWithNdsDecimal;
		internal decimal nomenclatureDiscountSumDecimal;
		internal decimal ndsSumDecimal;
		internal decimal ndsPercentDecimal;
	}
}
