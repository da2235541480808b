using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for a cash receipt document, read-only. SessionNumber and CashRegNumber
    /// are strings here, unlike the int CashRegisterNumber and unlike the int SessionNumber in
    /// IOrdersDocument.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("35F25FF4-50C5-47CA-B466-7278C31E9F24")]
    public interface IProfitTaking
    {
        // Номер
        string Number { get; }
        // Дата
        DateTime Date { get; }
        // Дата (строковое представление)
        string Date_DateTimeAsString { get; }
        // Проведен
        bool Processed { get; }
        // Проведен (строковое представление)
        string Processed_BooleanAsString { get; }
        // Номер кассы
        int CashRegisterNumber { get; }
        // Номер кассы (строковое представление)
        string CashRegisterNumber_Int32AsString { get; }
        // Серийный номер кассы
        string CashRegisterSerial { get; }
        // Номер сессии кассы
        string SessionNumber { get; }
        // Номер кассового аппарата
        string CashRegNumber { get; }
        // Концепция заведения
        string ConceptionName { get; }
        // Код концепции
        string ConceptionCode { get; }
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
        // Свойство, хранящее массив строк содержащих информацию от продаже товаров
        IProfitTakingItem[] ProfitTakingItems { get; }

        /// <summary>
        /// Starts the walk over ProfitTakingItems; call it before GetNextProfitTakingItem.
        /// </summary>
        IProfitTakingItem GetFirstProfitTakingItem();
        /// <summary>
        /// Continues the walk that GetFirstProfitTakingItem started.
        /// </summary>
        IProfitTakingItem GetNextProfitTakingItem();
    }
}
