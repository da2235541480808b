/*
 * Wraps a list of IAssemblyChart objects so COM callers can pass many charts at once; Integration
 * casts to this class to read ItemsInternal and builds one to return exported charts.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B12FA3B7-40C9-40A3-8F4F-496B50CF00E7")]
    [ComVisible(true)]
    public class AssemblyChartList : IAssemblyChartList
    {
        /// <summary>
        /// The list is created here, so ItemsInternal is non-null on every new instance, which
        /// Integration relies on when it reads the count.
        /// </summary>
        public AssemblyChartList()
        {
            ItemsInternal = new ListAsArray<IAssemblyChart>();
        }

        internal ListAsArray<IAssemblyChart> ItemsInternal { get; set; }
        public IAssemblyChart[] Items { get { return ItemsInternal.Values; } set { ItemsInternal.Set(value); } }
        public void ItemsClearArray() { ItemsInternal.Clear(); }
        public void ItemsAddItem(IAssemblyChart item) { ItemsInternal.Add(item); }
        public IAssemblyChart ItemsGetFirstElement() { return ItemsInternal.GetFirst(); }
        public IAssemblyChart ItemsGetNextElement() { return ItemsInternal.GetNext(); }
    }
}
