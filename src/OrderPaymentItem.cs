/*
 * Holds one order payment. The sum is stored once in paymentSumDecimal, which both its double and
 * text properties read and write, and the fiscal flag also has a text form.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible payment of an order. Each value and its text property share one backing value.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("1646ACEE-88FA-480E-99F5-F3F82BC7D6DE")]
	public class OrderPaymentItem : IOrderPaymentItem
	{
		public string PaymentTypeId { get; set; }

		public string PaymentTypeName { get; set; }

		public double PaymentSum
		{
			get { return Decimal.ToDouble(paymentSumDecimal); }
			// The double-to-decimal cast keeps at most 15 significant digits, so 0.1 is stored as
			// exactly 0.1. NaN or infinity throws OverflowException.
			set { paymentSumDecimal = (decimal)value; }
		}

		public string PaymentSum_DecimalAsString
		{
			get { return XmlHelper.SaveDecimal(paymentSumDecimal, 2); }
			set { paymentSumDecimal = XmlHelper.LoadDecimal(value); }
		}

		public bool IsPaymentFiscal { get; set; }

		public string IsPaymentFiscal_BooleanAsString
		{
			get { return IsPaymentFiscal.ToString(); }
			// Boolean.Parse accepts only "True" or "False" in any case, with surrounding spaces
			// allowed. "1" throws FormatException and null throws ArgumentNullException.
			set { IsPaymentFiscal = Boolean.Parse(value); }
		}

		public string CounteragentCode { get; set; }

		public string CounteragentName { get; set; }

		public string CardTypeName { get; set; }

		internal decimal paymentSumDecimal;
	}
}
