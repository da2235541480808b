using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for an incoming supplier document, read-only. IncomingDate, DueDate,
    /// PaymentDate, Timely and Correspond exist only as strings, with no typed counterpart. A
    /// client parses those itself. Its lines are IInvoiceItem.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("AEE8D614-4F9F-4F2F-A443-48C359AC2D18")]
    public interface IOutgoingServiceData
    {
        // Номер кассового аппарата
        int RegisterNumber { get; }
        // Номер кассовой смены
        int SessionNumber { get; }
        // Название счета учета расфасовки
        string AccountName { get; }
        // Код счета учета расфасовки
        string AccountCode { get; }
        // Номер документа
        string Number { get; }
        // Дата документа
        DateTime Date { get; }
        // Дата документа (строковое представление DateTime)
        string Date_DateTimeAsString { get; }
        // Признак проведения
        bool Processed { get; }
        // Признак проведения (строковое представление Boolean)
        string Processed_BooleanAsString { get; }
        // Входящий номер
        string IncomingNumber { get; }
        // Входящая дата (строковое представление DateTime)
        string IncomingDate_DateTimeAsString { get; }
        // ИНН поставщика
        string SupplierINN { get; }
        // Код поставщика
        string SupplierCode { get; }
        // Имя поставщика
        string SupplierName { get; }
        // Код ответственного
        string StaffCode { get; }
        // Имя ответственного
        string StaffName { get; }
        // Номер накладной
        string Invoice { get; }
        // Концепция заведения
        string ConceptionName { get; }
        // Код концепции
        string ConceptionCode { get; }
        // Склад поставщика
        string SupplierStoreName { get; }
        // Код склада поставщика
        string SupplierStoreCode { get; }
        // Id подразделения
        string DepartmentCode { get; }
        // Имя подразделения
        string DepartmentName { get; }
        // ИНН юр. лица
        string JuristicPersonINN { get; }
        // Имя юр. лица
        string JuristicPersonName { get; }
        // Комментарии
        string Comment { get; }
        // Сопроводительная накладная
        string TransportInvoiceNumber { get; }
        // Срок
        string DueDate_DateTimeAsString { get; }
        // Дата оплаты
        string PaymentDate_DateTimeAsString { get; }
        // Вовремя
        string Timely_BooleanAsString { get; }
        // Соответствует
        string Correspond_BooleanAsString { get; }
        // Массив строк с товаром\расфасовкой
        IInvoiceItem[] InvoiceItems { get; }

        /// <summary>
        /// Starts a walk over InvoiceItems; call it before GetNextInvoiceItem.
        /// </summary>
        IInvoiceItem GetFirstInvoiceItem();
        /// <summary>
        /// Continues the walk that GetFirstInvoiceItem started.
        /// </summary>
        IInvoiceItem GetNextInvoiceItem();
    }
}
