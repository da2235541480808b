/*
 * Holds one nomenclature load as two separate ListAsArray lists, one of menu groups and one of
 * menu items. COM callers reach each list in two ways: as a whole array through Groups and Items,
 * or one element at a time through the GetFirst and GetNext pair. Each wrapper method only
 * forwards to its own list, so walking the groups does not touch the items list.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    /// <summary>
    /// A whole nomenclature load: groups and items in separate lists, each walked on its own.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("598F0D8C-89B8-42C5-9A86-8F463ABBE938")]
    [ComVisible(true)]
    public class Nomenclature : INomenclature
    {
        /// <summary>
        /// Both lists are created here, so a fresh instance can be filled or read right away.
        /// </summary>
        public Nomenclature()
        {
            GroupsInternal = new ListAsArray<IMenuGroup>();
            ItemsInternal = new ListAsArray<IMenuItem>();
        }

        internal ListAsArray<IMenuGroup> GroupsInternal { get; set; }
        public IMenuGroup[] Groups { get { return GroupsInternal.Values; } set { GroupsInternal.Set(value); } }

        internal ListAsArray<IMenuItem> ItemsInternal { get; set; }
        public IMenuItem[] Items { get { return ItemsInternal.Values; } set { ItemsInternal.Set(value); } }

        public void GroupsClearArray() { GroupsInternal.Clear(); }
        public void GroupsAddItem(IMenuGroup item) { GroupsInternal.Add(item); }
        public IMenuGroup GroupsGetFirstElement() { return GroupsInternal.GetFirst(); }
        public IMenuGroup GroupsGetNextElement() { return GroupsInternal.GetNext(); }

        public void ItemsClearArray() { ItemsInternal.Clear(); }
        public void ItemsAddItem(IMenuItem item) { ItemsInternal.Add(item); }
        public IMenuItem ItemsGetFirstElement() { return ItemsInternal.GetFirst(); }
        public IMenuItem ItemsGetNextElement() { return ItemsInternal.GetNext(); }
    }
}
