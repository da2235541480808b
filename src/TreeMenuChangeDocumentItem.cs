/*
 * Holds one price-list row as plain settable values. NewPrice and Num are stored as nullables, so
 * a row can tell a value that was never given from a real zero. The public getters give 0 for an
 * unset value, and the HasValue properties tell the two cases apart.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
    /// <summary>
    /// One price-list row: a product's base price, or with Category set, its price for that
    /// category.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8A41DE4F-CE3E-4B7E-9356-57752A6DD7C4")]
    [ComVisible(true)]
    public class TreeMenuChangeDocumentItem : ITreeMenuChangeDocumentItem
    {
        public string ProductId { get; set; }
        public string ProductArticle { get; set; }
        public bool Including { get; set; }

        internal decimal? NullableNewPrice { get; set; }
        /// <summary>
        /// Reading gives 0 when no price was set. Writing goes through Convert.ToDecimal, so 12.5
        /// is stored as 12.5m, but a NaN or infinite double throws OverflowException.
        /// </summary>
        public double NewPrice { get { return (double)(NullableNewPrice ?? 0); } set { NullableNewPrice = Convert.ToDecimal(value); } }
        public bool NewPriceHasValue { get { return NullableNewPrice.HasValue; } }

        internal int? NullableNum { get; set; }
        public int Num { get { return NullableNum ?? 0; } set { NullableNum = value; } }
        public bool NumHasValue { get { return NullableNum.HasValue; } }

        public string DepartmentId { get; set; }
        public string Category { get; set; }
    }
}
