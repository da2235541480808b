using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible discount of an order. The double and the text property read and write the same
	/// exact decimal.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("6C4E175C-CB11-499E-B201-881A3E05A672")]
	public class OrderDiscountItem : IOrderDiscountItem
	{
		public string DiscountId { get; set; }

		public string DiscountName { get; set; }

		public double DiscountSum
		{
			get { return Decimal.ToDouble(discountSumDecimal); }
			set { discountSumDecimal = (decimal)value; }
		}

		public string DiscountSum_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(discountSumDecimal, 2); }
			set { discountSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		internal decimal discountSumDecimal;
	}
}
