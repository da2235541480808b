/*
 * Carries one cash-session order for COM callers. The header has scalar values, and each numeric
 * or date value is paired with a text property that converts into and out of it. The order also
 * keeps four separate ListAsArray lists, for sales, payments, discounts and write-offs. Callers
 * either swap a whole list through its array property or build it with the Clear and Add wrappers,
 * then read it back as an array or with the GetFirst/GetNext pair. Every wrapper only forwards to
 * the matching list.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible order of a cash session with its sales, payments, discounts and write-offs.
	/// Each list can be read as an array or walked with its own first/next calls.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4F0A5D61-3313-4D7D-971B-660D00203DC3")]
	public class Order : IOrder
	{
		public Order()
		{
			sales = new ListAsArray<IOrderSaleItem>();
			payments = new ListAsArray<IOrderPaymentItem>();
			discounts = new ListAsArray<IOrderDiscountItem>();
			writeoffs = new ListAsArray<IOrderWriteoffItem>();
		}

		#region properties

		public int OrderNumber { get; set; }

		public string OrderNumber_Int32AsString
		{
			get { return OrderNumber.ToString(CultureInfo.InvariantCulture); }
			// Parses with the invariant culture, so "42" and " -7 " both work on any machine
			// locale. Null throws ArgumentNullException, non-digits throw FormatException and
			// values beyond Int32 throw OverflowException.
			set { OrderNumber = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public string OrderId { get; set; }

		public string CheckNum { get; set; }

		public DateTime OrderClosed { get; set; }

		public string OrderClosed_DateTimeAsString
		{
			// The dots in this pattern are literal, so the text is day.month.four-digit-year
			// followed by 24-hour hours.minutes.seconds. The setter hands the same pattern to
			// XmlHelper.LoadDateTime.
			get { return OrderClosed.ToString("dd.MM.yyyy HH.mm.ss"); }
			set { OrderClosed = XmlHelper.LoadDateTime(value, "dd.MM.yyyy HH.mm.ss", "orderClosed"); }
		}

		public int TypeOfActivity { get; set; }

		public string TypeOfActivity_Int32AsString
		{
			get { return TypeOfActivity.ToString(CultureInfo.InvariantCulture); }
			// Uses the same invariant parse as OrderNumber_Int32AsString and throws the same
			// exceptions on null, non-numeric or out-of-range text.
			set { TypeOfActivity = Int32.Parse(value, CultureInfo.InvariantCulture); }
		}

		public IOrderSaleItem[] OrderSales
		{
			get { return sales.Values; }
			set { sales.Set(value); }
		}

		public IOrderPaymentItem[] OrderPayments
		{
			get { return payments.Values; }
			set { payments.Set(value); }
		}

		public IOrderDiscountItem[] OrderDiscounts
		{
			get { return discounts.Values; }
			set { discounts.Set(value); }
		}

		public IOrderWriteoffItem[] OrderWriteoffs
		{
			get { return writeoffs.Values; }
			set { writeoffs.Set(value); }
		}

		#endregion

		#region public Methods

		public void ClearOrderSales()
		{
			sales.Clear();
		}

		public void AddOrderSales(IOrderSaleItem item)
		{
			sales.Add(item);
		}

		public IOrderSaleItem GetFirstOrderSaleItem()
		{
			return sales.GetFirst();
		}

		public IOrderSaleItem GetNextOrderSaleItem()
		{
			return sales.GetNext();
		}

		public void ClearOrderPayments()
		{
			payments.Clear();
		}

		public void AddOrderPayments(IOrderPaymentItem item)
		{
			payments.Add(item);
		}

		public IOrderPaymentItem GetFirstOrderPaymentItem()
		{
			return payments.GetFirst();
		}

		public IOrderPaymentItem GetNextOrderPaymentItem()
		{
			return payments.GetNext();
		}

		public void ClearOrderDiscounts()
		{
			discounts.Clear();
		}

		public void AddOrderDiscounts(IOrderDiscountItem item)
		{
			discounts.Add(item);
		}

		public IOrderDiscountItem GetFirstOrderDiscountItem()
		{
			return discounts.GetFirst();
		}

		public IOrderDiscountItem GetNextOrderDiscountItem()
		{
			return discounts.GetNext();
		}

		public void ClearOrderWriteoffs()
		{
			writeoffs.Clear();
		}

		public void AddOrderWriteoffs(IOrderWriteoffItem item)
		{
			writeoffs.Add(item);
		}

		public IOrderWriteoffItem GetFirstOrderWriteoffItem()
		{
			return writeoffs.GetFirst();
		}

		public IOrderWriteoffItem GetNextOrderWriteoffItem()
		{
			return writeoffs.GetNext();
		}

		#endregion

		#region internal

		/// <summary>
		/// This class assigns these fields only in the constructor, so each list property and
		/// wrapper reaches the same list object for the life of the order.
		/// </summary>
		internal ListAsArray<IOrderSaleItem> sales;
		internal ListAsArray<IOrderPaymentItem> payments;
		internal ListAsArray<IOrderDiscountItem> discounts;
		internal ListAsArray<IOrderWriteoffItem> writeoffs;

		#endregion
	}
}
