using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one payment of an order, held in IOrder.OrderPayments. Its fields
    /// match the payment part of IOrderDocumentItem. PaymentSum and IsPaymentFiscal have string
    /// pairs that carry the same value as text.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("4DBCD222-C2D4-4845-A81B-829524DA42F4")]
    public interface IOrderPaymentItem
    {
        // Код вида оплаты
        string PaymentTypeId { get; set; }
        // Название вида оплаты
        string PaymentTypeName { get; set; }
        // Сумма оплаты
        double PaymentSum { get; set; }
        // Сумма оплаты (строковое представление Decimal)
        string PaymentSum_DecimalAsString { get; set; }
        // Является ли платеж фискальным
        bool IsPaymentFiscal { get; set; }
        // Является ли платеж фискальным (строковое представление Boolean)
        string IsPaymentFiscal_BooleanAsString { get; set; }
        // Код контрагента
        string CounteragentCode { get; set; }
        // Название контрагента
        string CounteragentName { get; set; }
        // Категория карточки
        string CardTypeName { get; set; }
    }
}
