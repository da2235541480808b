/*
 * Holds an orders document header with two lists, its IOrderDocumentItem lines and its IOrder
 * entries, for COM clients through IOrdersDocument. Each list has its own array property and its
 * own clear, add and first/next methods, which delegate to separate ListAsArray instances made in
 * the constructor. Several header values have a string twin that formats and parses the same
 * property. Equals compares the header values and then both lists by content and order.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F516D2CF-0E11-4974-A262-234E8D76E54C")]
	public class OrdersDocument : IOrdersDocument
	{
		public OrdersDocument()
		{
			items = new ListAsArray<IOrderDocumentItem>();
			orders = new ListAsArray<IOrder>();
		}

		#region properties

		public string Number { get; set; }

		public System.DateTime Date { get; set; }

		public string Date_DateTimeAsString
		{
			get { return Date.ToString("dd.MM.yyyy HH.mm.ss"); }
			// The setter uses the same whole-second format as the getter, so sub-second parts of
			// Date do not appear in the text. Equals compares Date itself, not the text.
			set { Date = XmlHelper.LoadDateTime(value, "dd.MM.yyyy HH.mm.ss", "date"); }
		}

		public bool Processed { get; set; }

		public string Processed_BooleanAsString
		{
			get { return Processed.ToString(); }
			// Boolean.Parse accepts "True" or "False" in any case and throws on null or other
			// text.
			set { Processed = Boolean.Parse(value); }
		}

		public string DepartmentCode { get; set; }

		public string DepartmentName { get; set; }

		public string JuristicPersonINN { get; set; }

		public string JuristicPersonName { get; set; }

		public string ConceptionName { get; set; }

		public string ConceptionCode { get; set; }

		public int SessionNumber { get; set; }

		public string SessionNumber_Int32AsString
		{
			get { return SessionNumber.ToString(); }
			// Int32.Parse uses the current culture. Null, empty or non-numeric text throws, as it
			// does for CashRegisterNumber_Int32AsString.
			set { SessionNumber = Int32.Parse(value); }
		}

		public string SessionFiscalNumber { get; set; }

		public int CashRegisterNumber { get; set; }

		public string CashRegisterNumber_Int32AsString
		{
			get { return CashRegisterNumber.ToString(); }
			set { CashRegisterNumber = Int32.Parse(value); }
		}

		public string CashRegisterSerialNumber { get; set; }

		public string Comment { get; set; }

		public IOrderDocumentItem[] OrderDocumentItems
		{
			get { return items.Values; }
			set { items.Set(value); }
		}

		public IOrder[] Orders
		{
			get { return orders.Values; }
			set { orders.Set(value); }
		}

		#endregion

		#region public Methods

		public void ClearOrderDocumentItems()
		{
			items.Clear();
		}

		public void AddOrderDocumentItems(IOrderDocumentItem item)
		{
			items.Add(item);
		}

		public IOrderDocumentItem GetFirstOrderDocumentItem()
		{
			return items.GetFirst();
		}

		public IOrderDocumentItem GetNextOrderDocumentItem()
		{
			return items.GetNext();
		}

		public void ClearOrders()
		{
			orders.Clear();
		}

		public void AddOrders(IOrder item)
		{
			orders.Add(item);
		}

		public IOrder GetFirstOrder()
		{
			return orders.GetFirst();
		}

		public IOrder GetNextOrder()
		{
			return orders.GetNext();
		}
		#endregion

		#region internal

		/// <summary>
		/// These are internal and writable, so assembly code can replace them or set them to null.
		/// Equals handles a null list on either side.
		/// </summary>
		internal ListAsArray<IOrderDocumentItem> items;
		internal ListAsArray<IOrder> orders;
		#endregion
		#region operator

		public override bool Equals(object obj)
		{
			var item = obj as OrdersDocument;
			if (item == null) return false;
			if (item.Number != Number) return false;
			if (item.Date != Date) return false;
			if (item.Processed != Processed) return false;
			if (item.DepartmentCode != DepartmentCode) return false;
			if (item.DepartmentName != DepartmentName) return false;
			if (item.JuristicPersonINN != JuristicPersonINN) return false;
			if (item.JuristicPersonName != JuristicPersonName) return false;
			if (item.ConceptionName != ConceptionName) return false;
			if (item.ConceptionCode != ConceptionCode) return false;
			if (item.SessionNumber != SessionNumber) return false;
			if (item.SessionFiscalNumber != SessionFiscalNumber) return false;
			if (item.CashRegisterNumber != CashRegisterNumber) return false;
			if (item.CashRegisterSerialNumber != CashRegisterSerialNumber) return false;
			if (item.Comment != Comment) return false;
			// The lines are compared first. A difference in content or order returns false at
			// once, and if exactly one side is null the documents differ. Only then are the orders
			// compared the same way, with two null lists counting as equal.
			if (items != null && item.items != null)
			{
				if (!items.Values.SequenceEqual(item.items.Values)) return false;
			}
			else
			if (items != null || item.items != null) return false;
			if (orders != null && item.orders != null)
				return orders.Values.SequenceEqual(item.orders.Values);
			return orders == null && item.orders == null;
		}

		/// <summary>
		/// Hashes Number, which Equals compares, so items that Equals treats as equal hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return Number == null ? 0 : Number.GetHashCode();
		}

		#endregion
	}
}
