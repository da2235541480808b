/*
 * Keeps one modifier binding for COM callers: the amounts go in and out as doubles but are stored
 * as decimals, and the group flag keeps a third, unset state behind a plain bool.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
    /// <summary>
    /// One modifier bound to a product. The amounts are COM doubles over decimal storage.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("458DA580-B662-4E16-AF30-EE508A1E748A")]
    [ComVisible(true)]
    public class ChoiceBinding : IChoiceBinding
    {
        public string Id { get; set; }
        public string Article { get; set; }

        /// <summary>
        /// Null means the flag was never set. Any write through IsGroupModifier, even false, makes
        /// it non-null, and no COM member can set it back to null.
        /// </summary>
        internal bool? NullableIsGroupModifier { get; set; }
        public bool IsGroupModifier { get { return NullableIsGroupModifier ?? false; } set { NullableIsGroupModifier = value; } }
        public bool IsGroupModifierHasValue { get { return NullableIsGroupModifier.HasValue; } }

        internal decimal MinAmountInternal { get; set; }
        /// <summary>
        /// Convert.ToDecimal throws OverflowException for NaN, for infinities and for values
        /// outside decimal's range, so a bad amount leaves the old value in place.
        /// </summary>
        public double MinAmount { get { return (double)MinAmountInternal; } set { MinAmountInternal = Convert.ToDecimal(value); } }

        internal decimal MaxAmountInternal { get; set; }
        public double MaxAmount { get { return (double)MaxAmountInternal; } set { MaxAmountInternal = Convert.ToDecimal(value); } }
    }
}
