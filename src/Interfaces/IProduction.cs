using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for a production document, read-only. OutcomeItems and IncomeItems are
    /// separate arrays of the same line type, each with its own first/next walk.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("F3F4E61D-973C-48AE-AB96-9E16556BFE77")]
    public interface IProduction
    {
        // Номер
        string Number { get; }
        // Дата
        DateTime Date { get; }
        // Дата (строковое представление DateTime)
        string Date_DateTimeAsString { get; }
        // Проведен
        bool Processed { get; }
        // Проведен (строковое представление Boolean)
        string Processed_BooleanAsString { get; }
        // Имя концепции
        string ConceptionName { get; }
        // Код концепции
        string ConceptionCode { get; }
        // Код подразделения
        string DepartmentCode { get; }
        // Имя подразделения
        string DepartmentName { get; }
        // ИНН юр. лица
        string JuristicPersonINN { get; }
        // Имя юр. лица
        string JuristicPersonName { get; }
        // Комментарии
        string Comment { get; }
        // Свойство, хранящее исходящие
        IProductionItem[] OutcomeItems { get; }
        // Свойство, хранящее входящие
        IProductionItem[] IncomeItems { get; }

        /// <summary>
        /// Starts the walk over OutcomeItems; call it before GetNextOutcomeItems.
        /// </summary>
        IProductionItem GetFirstOutcomeItems();
        /// <summary>
        /// Continues the OutcomeItems walk, independent of the IncomeItems walk.
        /// </summary>
        IProductionItem GetNextOutcomeItems();
        /// <summary>
        /// Starts the walk over IncomeItems; call it before GetNextIncomeItems.
        /// </summary>
        IProductionItem GetFirstIncomeItems();
        /// <summary>
        /// Continues the IncomeItems walk.
        /// </summary>
        IProductionItem GetNextIncomeItems();
    }
}
