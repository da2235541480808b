/*
 * Holds the per-product binding list that import reads. Every member works on the one ListAsArray
 * made in the constructor, whether the caller replaces the whole array, clears it, adds items or
 * walks them with first/next.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    /// <summary>
    /// Top-level container for per-product modifier bindings, used by import.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F7516C2D-7C3C-46EC-AFA5-6749878BB07E")]
    [ComVisible(true)]
    public class ChoiceBindingInfoList : IChoiceBindingInfoList
    {
        /// <summary>
        /// The list must exist before any member runs, because each member calls into ItemsInternal
        /// directly.
        /// </summary>
        public ChoiceBindingInfoList()
        {
            ItemsInternal = new ListAsArray<IChoiceBindingInfo>();
        }

        internal ListAsArray<IChoiceBindingInfo> ItemsInternal { get; set; }
        public IChoiceBindingInfo[] Items { get { return ItemsInternal.Values; } set { ItemsInternal.Set(value); } }
        public void ItemsClearArray() { ItemsInternal.Clear(); }
        public void ItemsAddItem(IChoiceBindingInfo item) { ItemsInternal.Add(item); }
        public IChoiceBindingInfo ItemsGetFirstElement() { return ItemsInternal.GetFirst(); }
        public IChoiceBindingInfo ItemsGetNextElement() { return ItemsInternal.GetNext(); }
    }
}
