using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for the orders document of one cash session. It holds the same data in
    /// two shapes: the flat OrderDocumentItems rows and the nested Orders with their own arrays.
    /// Each array has its own Clear, Add, First and Next methods, and a walk starts with its
    /// GetFirst call. Int32, bool and DateTime header values have string pairs, which should agree
    /// when the client fills them. Member order is part of the COM layout.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("CC549E12-073B-4A33-8598-311098D05FE4")]
    public interface IOrdersDocument
    {
        // Номер документа
        string Number { get; set; }
        // Дата документа
        DateTime Date { get; set; }
        // Дата документа (строковое представление DateTime)
        string Date_DateTimeAsString { get; set; }
        // Признак проведения
        bool Processed { get; set; }
        // Признак проведения (строковое представление Boolean)
        string Processed_BooleanAsString { get; set; }
        // ИД номер подразделения
        string DepartmentCode { get; set; }
        // Имя подразделения
        string DepartmentName { get; set; }
        // ИНН юр. лица
        string JuristicPersonINN { get; set; }
        // Имя юр. лица
        string JuristicPersonName { get; set; }
        // Имя концепции заказа 
        string ConceptionName { get; set; }
        // Код концепции заказа 
        string ConceptionCode { get; set; }
        // Номер сессии кассы
        int SessionNumber { get; set; }
        // Номер сессии кассы (строковое представление Int32)
        string SessionNumber_Int32AsString { get; set; }
        // Фискальный номер сессии
        string SessionFiscalNumber { get; set; }
        // Номер кассы
        int CashRegisterNumber { get; set; }
        // Номер кассы (строковое представление Int32)
        string CashRegisterNumber_Int32AsString { get; set; }
        // Серийный номер кассы
        string CashRegisterSerialNumber { get; set; }
        // Комментарии
        string Comment { get; set; }
        // Свойство, хранящее массив из продаж, оплат, скидок и списаний товаров
        IOrderDocumentItem[] OrderDocumentItems { get; set; }
        // Свойство, хранящее массив заказов
        IOrder[] Orders { get; set; }
        // Метод для обнуления массива OrderDocumentItems
        void ClearOrderDocumentItems();
        // Метод для добавления в массив OrderDocumentItems типа IOrderDocumentItem
        void AddOrderDocumentItems(IOrderDocumentItem item);
        // Метод для возвращения первого элемента массива IOrderDocumentItem
        IOrderDocumentItem GetFirstOrderDocumentItem();
        // Метод для возвращения следующего элемента массива IOrderDocumentItem
        IOrderDocumentItem GetNextOrderDocumentItem();
        // Метод для обнуления массива Orders
        void ClearOrders();
        // Метод для добавления в массив типа IOrder
        void AddOrders(IOrder item);
        // Метод для возвращения первого элемента массива IOrder
        IOrder GetFirstOrder();
        // Метод для возвращения следующего элемента массива IOrder
        IOrder GetNextOrder();
    }
}
