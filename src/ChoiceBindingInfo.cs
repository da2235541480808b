/*
 * Carries one product, by ProductId and ProductArticle, with its list of IChoiceBinding entries;
 * Integration.ImportChoiceBindings casts each element of a list to this class and passes it to
 * Adapter.Convert.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("799EDDBC-3480-4db2-9002-73F4600CC590")]
    [ComVisible(true)]
    public class ChoiceBindingInfo : IChoiceBindingInfo
    {
        public ChoiceBindingInfo()
        {
            // Created in the constructor so Items and the Items* methods have a list to delegate
            // to from the start.
            ItemsInternal = new ListAsArray<IChoiceBinding>();
        }

        public string ProductId { get; set; }
        public string ProductArticle { get; set; }

        internal ListAsArray<IChoiceBinding> ItemsInternal { get; set; }
        public IChoiceBinding[] Items { get { return ItemsInternal.Values; } set { ItemsInternal.Set(value); } }
        public void ItemsClearArray() { ItemsInternal.Clear(); }
        public void ItemsAddItem(IChoiceBinding item) { ItemsInternal.Add(item); }
        public IChoiceBinding ItemsGetFirstElement() { return ItemsInternal.GetFirst(); }
        public IChoiceBinding ItemsGetNextElement() { return ItemsInternal.GetNext(); }
    }
}
