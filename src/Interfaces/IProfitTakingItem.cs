using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one receipt line, read-only. It covers the amount, the payment type,
    /// the card and its holder, and the advance product. The card holder's birthday is available
    /// only as a string.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("F89548BB-8704-4A86-A878-C32ED4FD1609")]
    public interface IProfitTakingItem
    {
        // Сумма
        double Sum { get; }
        // Сумма (строковое представление)
        string Sum_DecimalAsString { get; }
        // Номер карты
        string Card { get; }
        // Код вида оплаты
        string PaymentTypeId { get; }
        // Название вида оплаты
        string PaymentTypeName { get; }
        // ИНН юр. лица
        string CardHolderCompanyINN { get; }
        // Имя юр. лица
        string CardHolderCompanyName { get; }
        // Фамилия владельца карты
        string CardHolderLastName { get; }
        // Имя владельца карты
        string CardHolderFirstName { get; }
        // Отчество владельца карты
        string CardHolderMiddleName { get; }
        // День рождения владельца карты
        string CardHolderBirthday_DateTimeAsString { get; }
        // Код владельца карты
        string CardHolderCode { get; }
        // Название авансового блюда 
        string AdvanceProductName { get; }
        // Код авансового блюда
        string AdvanceProductCode { get; }
        // Код ТТ
        int TypeOfActivityCode { get; }
        // Код ТТ (строковое предстваление) 
        string TypeOfActivityCode_Int32AsString { get; }
        // Название ТТ
        string TypeOfActivityName { get; }

        #region Obsolete members

        /// <summary>
        /// Obsolete; kept so the positions of the members above stay fixed. Read DepartmentCode
        /// from IProfitTaking.
        /// </summary>
        [Obsolete()]
        string DepartmentCode { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read DepartmentName from IProfitTaking.
        /// </summary>
        [Obsolete()]
        string DepartmentName { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read JuristicPersonINN from IProfitTaking.
        /// </summary>
        [Obsolete()]
        string JuristicPersonINN { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read JuristicPersonName from IProfitTaking.
        /// </summary>
        [Obsolete()]
        string JuristicPersonName { get; }

        #endregion
    }
}
