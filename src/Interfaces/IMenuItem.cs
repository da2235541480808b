using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for a menu item, writable by the client. Each optional value type has a
    /// read-only *HasValue flag, because COM cannot carry nullables. The flag separates a value set
    /// to 0 or false from one never set. Barcodes and ChoiceBindings can be set as whole arrays or
    /// built one element at a time with ClearArray and AddItem. They are read back through
    /// GetFirstElement and then repeated GetNextElement calls. The First call starts a pass that
    /// the Next calls continue. Keep the member order fixed for early-bound clients.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("B59936D6-5F19-415E-BBC1-BD182B509B73")]
    public interface IMenuItem
    {
        // Идентификатор
        string Id { get; set; }
        // Код
        string Article { get; set; }
        // Название
        string Name { get; set; }
        // Тип элемента меню
        int Type { get; set; }
        // Включать в меню
        bool IncludedInMenu { get; set; }
        // Возвращает true, если поле IncludedInMenu было задано пользователем
        bool IncludedInMenuHasValue { get; }
        // Элемент помечен для удаления
        bool Deleted { get; set; }
        // Идентификатор родительского объекта - категории или элемента меню
        string ParentId { get; set; }
        // Код родительского объекта - категории или элемента меню
        string ParentArticle { get; set; }
        // Письменный код
        string FastCode { get; set; }
        // Позиция
        int Position { get; set; }
        // Возвращает true, если поле Position было задано пользователем
        bool PositionHasValue { get; }
        // Цена
        double Price { get; set; }
        // Возвращает true, если поле Price было задано пользователем
        bool PriceHasValue { get; }
        // Ставка НДС
        double ValueAddedTax { get; set; }
        // Возвращает true, если поле ValueAddedTax было задано пользователем
        bool ValueAddedTaxHasValue { get; }
        // Печатать в чек
        bool PrintInCheque { get; set; }
        // Возвращает true, если поле PrintInCheque было задано пользователем
        bool PrintInChequeHasValue { get; }
        // Печатать в предварительном чеке
        bool PrintInPrecheque { get; set; }
        // Возвращает true, если поле PrintInPrecheque было задано пользователем
        bool PrintInPrechequeHasValue { get; }
        // Учитывать остаток для продажи
        bool UseBalanceForSell { get; set; }
        // Возвращает true, если поле UseBalanceForSell было задано пользователем
        bool UseBalanceForSellHasValue { get; }
        // Подавать с основным блюдом
        bool CookWithMainDish { get; set; }
        // Возвращает true, если поле CookWithMainDish было задано пользователем
        bool CookWithMainDishHasValue { get; }
        // Тип места обработки продукта
        string CookingPlaceType { get; set; }
        // Единица измерения (ссылка)
        string MeasureUnit { get; set; }
        // Ссылка на категорию учета
        string AccountingCategoryCode { get; set; }
        // Наружный номер ean
        string OuterEanCode { get; set; }
        // Список штрих-кодов, относящихся к позиции меню
        string[] Barcodes { get; set; }
        // Список атрибутов, связанных с добавлением к позиции меню
        IChoiceBinding[] ChoiceBindings { get; set; }
        // Устанавливает размерность массива свойства Barcodes в 0
        void BarcodesClearArray();
        // Добавляет штрих-код в свойство Barcodes
        void BarcodesAddItem(string item);
        // Возвращает первый штрих-код в свойстве Barcodes
        string BarcodesGetFirstElement();
        // Возвращает следующий штрих-код в массиве свойства Barcodes 
        string BarcodesGetNextElement();
        // Устанавливает размерность массива свойства ChoiceBindings в 0
        void ChoiceBindingsClearArray();
        // Добавляет элемент типа IChoiceBinding в свойство ChoiceBindings
        void ChoiceBindingsAddItem(IChoiceBinding item);
        // Возвращает первый элемент массива свойства ChoiceBindings
        IChoiceBinding ChoiceBindingsGetFirstElement();
        // Возвращает следующий элемент массива свойства ChoiceBindings
        IChoiceBinding ChoiceBindingsGetNextElement();
    }
}
