/*
 * Holds one nomenclature product for COM callers. Each optional value has an internal nullable
 * property behind it, a public view that reads it with a default, and a HasValue flag. The
 * barcodes and the choice bindings each live in their own ListAsArray. Callers reach each list as
 * a whole array, or by clear, add and a first/next walk over that same list.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    /// <summary>
    /// A product of the nomenclature. Each optional value is nullable inside: unset, it reads as 0
    /// or false and its ...HasValue twin is false.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1DDEEB6C-78D0-49FD-BEC0-8A2DEA91E869")]
    [ComVisible(true)]
    public class MenuItem : IMenuItem
    {
        /// <summary>
        /// Both lists are created here, and only code inside the assembly can swap them through the
        /// internal setters. So the array views and walk methods always find a list unless such
        /// code assigns null.
        /// </summary>
        public MenuItem()
        {
            BarcodesInternal = new ListAsArray<string>();
            ChoiceBindingsInternal = new ListAsArray<IChoiceBinding>();
        }

        public string Id { get; set; }
        public string Article { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }

        internal bool? NullableIncludedInMenu { get; set; }
        public bool IncludedInMenu { get { return NullableIncludedInMenu ?? false; } set { NullableIncludedInMenu = value; } }
        public bool IncludedInMenuHasValue { get { return NullableIncludedInMenu.HasValue; } }

        public bool Deleted { get; set; }
        public string ParentId { get; set; }
        public string ParentArticle { get; set; }
        public string FastCode { get; set; }

        internal int? NullablePosition { get; set; }
        /// <summary>
        /// Setting 0 differs from never setting: Position reads 0 either way, but PositionHasValue
        /// is true only after a set.
        /// </summary>
        public int Position { get { return NullablePosition ?? 0; } set { NullablePosition = value; } }
        public bool PositionHasValue { get { return NullablePosition.HasValue; } }

        internal decimal? NullablePrice { get; set; }
        /// <summary>
        /// The setter goes through Convert.ToDecimal, so setting 12.5 stores 12.5m and makes
        /// PriceHasValue true; NaN, the infinities or a value beyond the decimal range throw
        /// OverflowException. The getter casts back to double, so an unset price reads 0.0.
        /// </summary>
        public double Price { get { return (double)(NullablePrice ?? 0); } set { NullablePrice = Convert.ToDecimal(value); } }
        public bool PriceHasValue { get { return NullablePrice.HasValue; } }

        internal decimal? NullableValueAddedTax { get; set; }
        /// <summary>
        /// Follows the same pattern as Price: stored as a nullable decimal, read as 0.0 when unset.
        /// </summary>
        public double ValueAddedTax { get { return (double)(NullableValueAddedTax ?? 0); } set { NullableValueAddedTax = Convert.ToDecimal(value); } }
        public bool ValueAddedTaxHasValue { get { return NullableValueAddedTax.HasValue; } }

        /// <summary>
        /// This flag and the three below read false when unset; their HasValue twins tell an unset
        /// flag from a stored false.
        /// </summary>
        internal bool? NullablePrintInCheque { get; set; }
        public bool PrintInCheque { get { return NullablePrintInCheque ?? false; } set { NullablePrintInCheque = value; } }
        public bool PrintInChequeHasValue { get { return NullablePrintInCheque.HasValue; } }

        internal bool? NullablePrintInPrecheque { get; set; }
        public bool PrintInPrecheque { get { return NullablePrintInPrecheque ?? false; } set { NullablePrintInPrecheque = value; } }
        public bool PrintInPrechequeHasValue { get { return NullablePrintInPrecheque.HasValue; } }

        internal bool? NullableUseBalanceForSell { get; set; }
        public bool UseBalanceForSell { get { return NullableUseBalanceForSell ?? false; } set { NullableUseBalanceForSell = value; } }
        public bool UseBalanceForSellHasValue { get { return NullableUseBalanceForSell.HasValue; } }

        internal bool? NullableCookWithMainDish { get; set; }
        public bool CookWithMainDish { get { return NullableCookWithMainDish ?? false; } set { NullableCookWithMainDish = value; } }
        public bool CookWithMainDishHasValue { get { return NullableCookWithMainDish.HasValue; } }

        public string CookingPlaceType { get; set; }
        public string MeasureUnit { get; set; }
        public string AccountingCategoryCode { get; set; }
        public string OuterEanCode { get; set; }

        internal ListAsArray<string> BarcodesInternal { get; set; }
        /// <summary>
        /// Each read returns a new array. The setter copies the given array into the list and
        /// resets the walk cursor; a null array throws ArgumentNullException from the List
        /// constructor.
        /// </summary>
        public string[] Barcodes { get { return BarcodesInternal.Values; } set { BarcodesInternal.Set(value); } }

        internal ListAsArray<IChoiceBinding> ChoiceBindingsInternal { get; set; }
        public IChoiceBinding[] ChoiceBindings { get { return ChoiceBindingsInternal.Values; } set { ChoiceBindingsInternal.Set(value); } }

        /// <summary>
        /// Walk example: after BarcodesClearArray, BarcodesAddItem("a") and BarcodesAddItem("b"),
        /// GetFirstElement gives "a", GetNextElement gives "b", and the next call gives null.
        /// Adding does not move the cursor; clearing resets it.
        /// </summary>
        public void BarcodesClearArray() { BarcodesInternal.Clear(); }
        public void BarcodesAddItem(string item) { BarcodesInternal.Add(item); }
        public string BarcodesGetFirstElement() { return BarcodesInternal.GetFirst(); }
        public string BarcodesGetNextElement() { return BarcodesInternal.GetNext(); }

        /// <summary>
        /// Choice bindings have their own list and cursor, so walking them does not disturb a
        /// barcode walk.
        /// </summary>
        public void ChoiceBindingsClearArray() { ChoiceBindingsInternal.Clear(); }
        public void ChoiceBindingsAddItem(IChoiceBinding item) { ChoiceBindingsInternal.Add(item); }
        public IChoiceBinding ChoiceBindingsGetFirstElement() { return ChoiceBindingsInternal.GetFirst(); }
        public IChoiceBinding ChoiceBindingsGetNextElement() { return ChoiceBindingsInternal.GetNext(); }
    }
}
