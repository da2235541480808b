using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
	/// <summary>
	/// Dual COM interface for one discount of an order, held in IOrder.OrderDiscounts. Its fields
	/// match the discount part of IOrderDocumentItem. Member order is part of the COM layout.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("4732DA6F-25A9-425A-A47B-0F3E9553E2A3")]
	public interface IOrderDiscountItem
	{
		// Код скидки
		string DiscountId { get; set; }
		// Название скидки
		string DiscountName { get; set; }
		// Сумма скидки
		double DiscountSum { get; set; }
		// Сумма скидки (строковое представление Decimal)
		string DiscountSum_DecimalAsString { get; set; }
	}
}
