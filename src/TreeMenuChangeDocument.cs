/*
 * Holds a price list's header values and its rows. Every row member goes through the one
 * ItemsInternal list: the Items array, clearing, adding and the first/next pair. A row added
 * through ItemsAddItem and an array set through Items therefore change the same state that
 * ItemsGetFirstElement and ItemsGetNextElement read from.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    /// <summary>
    /// A price list (menu change document), built by the client for import or read back on export.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B40F3288-6505-4810-AD76-A1F547FE8790")]
    [ComVisible(true)]
    public class TreeMenuChangeDocument : ITreeMenuChangeDocument
    {
        /// <summary>
        /// The list is created here so that Items and the row methods work on a new document before
        /// any array is set. If ItemsInternal were set to null, every row member would throw
        /// NullReferenceException.
        /// </summary>
        public TreeMenuChangeDocument()
        {
            ItemsInternal = new ListAsArray<ITreeMenuChangeDocumentItem>();
        }

        public string Number { get; set; }
        public DateTime Date { get; set; }
        public bool Deleted { get; set; }
        public bool Processed { get; set; }
        public bool DeletePreviousMenu { get; set; }
        public string ConceptionCode { get; set; }
        public string Comment { get; set; }
        public bool IncludeAllModifiers { get; set; }

        internal ListAsArray<ITreeMenuChangeDocumentItem> ItemsInternal { get; set; }
        /// <summary>
        /// The getter returns ListAsArray's Values and the setter passes the array to its Set, so
        /// what COM callers see depends on how ListAsArray keeps its array.
        /// </summary>
        public ITreeMenuChangeDocumentItem[] Items { get { return ItemsInternal.Values; } set { ItemsInternal.Set(value); } }
        public void ItemsClearArray() { ItemsInternal.Clear(); }
        public void ItemsAddItem(ITreeMenuChangeDocumentItem item) { ItemsInternal.Add(item); }
        public ITreeMenuChangeDocumentItem ItemsGetFirstElement() { return ItemsInternal.GetFirst(); }
        public ITreeMenuChangeDocumentItem ItemsGetNextElement() { return ItemsInternal.GetNext(); }
    }
}
