using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for a whole menu load, with groups and items kept in separate arrays. A
    /// child refers to its parent by ParentId or ParentArticle, not by position in the array. Each
    /// array has its own Clear, Add, First and Next methods, so walking Groups and walking Items
    /// are separate passes. Start each pass with its GetFirst call before calling GetNext.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("1FB98413-C81B-44D3-AF7B-C4CE4B0916C6")]
    public interface INomenclature
    {
        // Свойство, хранящее массив номенклатурных групп
        IMenuGroup[] Groups { get; set; }
        // Свойство, хранящее массив блюд
        IMenuItem[] Items { get; set; }
        // Устанавливает размерность массива свойства Groups в 0
        void GroupsClearArray();
        // Добавляет элемент типа IMenuGroup в свойство Groups
        void GroupsAddItem(IMenuGroup item);
        // Возвращает первый элемент массива свойства Groups
        IMenuGroup GroupsGetFirstElement();
        // Возвращает следующий элемент массива свойства Groups
        IMenuGroup GroupsGetNextElement();
        // Устанавливает размерность массива свойства Items в 0
        void ItemsClearArray();
        // Добавляет элемент типа IMenuItem в свойство Items
        void ItemsAddItem(IMenuItem item);
        // Возвращает первый элемент массива свойства Items
        IMenuItem ItemsGetFirstElement();
        // Возвращает следующий элемент массива свойства Items
        IMenuItem ItemsGetNextElement();
    }
}
