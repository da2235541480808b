using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one order inside IOrdersDocument.Orders. It carries four separate
    /// arrays: sales, payments, discounts and write-offs. Each array has its own Clear, Add,
    /// GetFirst and GetNext methods, so the four walks are independent. Each walk starts with its
    /// GetFirst call. Int32 and DateTime values also have string pairs, so a client can pass the
    /// value as text. When a client fills the order, the value and its string pair should agree.
    /// Member order is part of the COM layout.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("5969F615-BE6E-40AA-A2C5-F79D227C6760")]
    public interface IOrder
    {
        // Номер заказа
        int OrderNumber { get; set; }
        // Номер заказа (строковое представление Int32)
        string OrderNumber_Int32AsString { get; set; }
        // Ид заказа
        string OrderId { get; set; }
        // Номер чека
        string CheckNum { get; set; }
        // Время закрытия заказа
        DateTime OrderClosed { get; set; }
        // Время закрытия заказа (строковое представление DateTime)
        string OrderClosed_DateTimeAsString { get; set; }
        // Код ТТ
        int TypeOfActivity { get; set; }
        // Код ТТ (строковое предстваление Int32)
        string TypeOfActivity_Int32AsString { get; set; }
        // Свойство, хранящее массив продаж
        IOrderSaleItem[] OrderSales { get; set; }
        // Свойство, хранящее массив оплат
        IOrderPaymentItem[] OrderPayments { get; set; }
        // Свойство, хранящее массив скидок
        IOrderDiscountItem[] OrderDiscounts { get; set; }
        // Свойство, хранящее массив списаний
        IOrderWriteoffItem[] OrderWriteoffs { get; set; }
        // Метод для обнуления массива продаж
        void ClearOrderSales();
        // Метод для добавления в массив типа IOrderSaleItem
        void AddOrderSales(IOrderSaleItem item);
        // Метод для возвращения первого элемента массива IOrderSaleItem
        IOrderSaleItem GetFirstOrderSaleItem();
        // Метод для возвращения следующего элемента массива IOrderSaleItem
        IOrderSaleItem GetNextOrderSaleItem();
        // Метод для обнуления массива оплат
        void ClearOrderPayments();
        // Метод для добавления в массив типа IOrderPaymentItem
        void AddOrderPayments(IOrderPaymentItem item);
        // Метод для возвращения первого элемента массива IOrderPaymentItem
        IOrderPaymentItem GetFirstOrderPaymentItem();
        // Метод для возвращения следующего элемента массива IOrderPaymentItem
        IOrderPaymentItem GetNextOrderPaymentItem();
        // Метод для обнуления массива скидок
        void ClearOrderDiscounts();
        // Метод для добавления в массив типа IOrderDiscountItem
        void AddOrderDiscounts(IOrderDiscountItem item);
        // Метод для возвращения первого элемента массива IOrderDiscountItem
        IOrderDiscountItem GetFirstOrderDiscountItem();
        // Метод для возвращения следующего элемента массива IOrderDiscountItem
        IOrderDiscountItem GetNextOrderDiscountItem();
        // Метод для обнуления массива списаний
        void ClearOrderWriteoffs();
        // Метод для добавления в массив типа IOrderWriteoffItem
        void AddOrderWriteoffs(IOrderWriteoffItem item);
        // Метод для возвращения первого элемента массива IOrderWriteoffItem
        IOrderWriteoffItem GetFirstOrderWriteoffItem();
        // Метод для возвращения следующего элемента массива IOrderWriteoffItem
        IOrderWriteoffItem GetNextOrderWriteoffItem();
    }
}
