using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for a menu group, held in INomenclature.Groups. It is writable, so a COM
    /// client can fill it. Position has a read-only PositionHasValue flag, which tells an
    /// explicitly set 0 apart from an unset field. The Guid and the member order are part of the
    /// COM contract.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("4EE02D42-4C26-450A-B3A3-7BCE64A77FEC")]
    public interface IMenuGroup
    {
        // Идентификатор
        string Id { get; set; }
        // Название
        string Name { get; set; }
        // Тип группы
        int Type { get; set; }
        // Код
        string Article { get; set; }
        // Идентификатор родительского объекта - категории или элемента меню
        string ParentId { get; set; }
        // Код родительского объекта - категории или элемента меню
        string ParentArticle { get; set; }
        // Письменный код
        string FastCode { get; set; }
        // Элемент помечен для удаления
        bool Deleted { get; set; }
        // Позиция
        int Position { get; set; }
        // Возвращает true, если поле Position было задано пользователем
        bool PositionHasValue { get; }
    }
}
