using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for an outgoing invoice. It is read-only, so a client reads it and never
    /// fills it. Items can be read as the whole OutgoingInvoiceItems array or one at a time,
    /// starting with GetFirstOutgoingInvoiceItem and continuing with GetNextOutgoingInvoiceItem.
    /// The document keeps its department and legal-entity fields. The matching members on the item
    /// are obsolete.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("F40AB108-C87A-4958-98FC-D8849134A1BE")]
    public interface IOutgoingInvoice
    {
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
        // ИД номер подразделения
        string DepartmentCode { get; }
        // Имя подразделения
        string DepartmentName { get; }
        // ИНН юр. лица
        string JuristicPersonINN { get; }
        // Имя юр. лица
        string JuristicPersonName { get; }
        // Код счета учета выручки
        string RevenueAccountCode { get; }
        // Название счета учета выручки
        string RevenueAccountName { get; }
        // Код счета учета списания
        string WriteoffAccountCode { get; }
        // Название счета учета списания
        string WriteoffAccountName { get; }
        // ИНН контрагента
        string CustomerINN { get; }
        // Код контрагента
        string CustomerCode { get; }
        // Имя контрагента
        string CustomerName { get; }
        // Имя концепции
        string ConceptionName { get; }
        // Код концепции
        string ConceptionCode { get; }
        // Название склада
        string CustomerStoreName { get; }
        // Код склада
        string CustomerStoreCode { get; }
        // Код пользователя
        string UserCode { get; }
        // Имя пользователя
        string UserName { get; }
        // Комментарии
        string Comment { get; }
        // Свойство, хранящее массив из OutgoingInvoiceItems
        IOutgoingInvoiceItem[] OutgoingInvoiceItems { get; }
        // Метод для возвращения первого элемента массива IOutgoingInvoiceItem
        IOutgoingInvoiceItem GetFirstOutgoingInvoiceItem();
        // Метод для возвращения следующего элемента массива IOutgoingInvoiceItem
        IOutgoingInvoiceItem GetNextOutgoingInvoiceItem();
    }
}
