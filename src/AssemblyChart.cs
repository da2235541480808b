/*
 * Describes one assembly chart for COM callers: product identity, an amount, a validity period and
 * a list of IAssemblyChartItem lines. Typed values sit in internal properties behind COM-friendly
 * public ones, and Items and the Items* methods all work on the one ItemsInternal list.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D568295C-351C-45EF-BBCE-53845E3E1EEB")]
    [ComVisible(true)]
    public class AssemblyChart : IAssemblyChart
    {
        public AssemblyChart()
        {
            ItemsInternal = new ListAsArray<IAssemblyChartItem>();
        }

        public string ProductId { get; set; }
        public string ProductArticle { get; set; }

        internal decimal AmountInternal { get; set; }
        /// <summary>
        /// Convert.ToDecimal throws OverflowException for NaN, infinity or values beyond the
        /// decimal range, so a bad Amount fails at assignment.
        /// </summary>
        public double Amount { get { return (double)AmountInternal; } set { AmountInternal = Convert.ToDecimal(value); } }

        public DateTime DateFrom { get; set; }
        internal DateTime? NullableDateTo { get; set; }
        /// <summary>
        /// Reads DateTime.MinValue while unset; check DateToHasValue to tell that apart from a
        /// stored MinValue, since assigning always sets a value.
        /// </summary>
        public DateTime DateTo { get { return NullableDateTo ?? DateTime.MinValue; } set { NullableDateTo = value; } }
        public bool DateToHasValue { get { return NullableDateTo.HasValue; } }

        public int WriteoffStrategy { get; set; }
        public string Technology { get; set; }
        public string Description { get; set; }
        public string Appearance { get; set; }
        public string Organoleptic { get; set; }
        public string OutputComment { get; set; }

        internal ListAsArray<IAssemblyChartItem> ItemsInternal { get; set; }
        public IAssemblyChartItem[] Items { get { return ItemsInternal.Values; } set { ItemsInternal.Set(value); } }
        public void ItemsClearArray() { ItemsInternal.Clear(); }
        public void ItemsAddItem(IAssemblyChartItem item) { ItemsInternal.Add(item); }
        public IAssemblyChartItem ItemsGetFirstElement() { return ItemsInternal.GetFirst(); }
        public IAssemblyChartItem ItemsGetNextElement() { return ItemsInternal.GetNext(); }
    }
}
