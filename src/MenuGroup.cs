/*
 * Holds one nomenclature group whose position may be left unset.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
    /// <summary>
    /// A nomenclature group. Its parent is named by ParentId or ParentArticle.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1D07725F-D202-45B9-ACB7-21F2F826C988")]
    [ComVisible(true)]
    public class MenuGroup : IMenuGroup
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string Article { get; set; }
        public string ParentId { get; set; }
        public string ParentArticle { get; set; }
        public string FastCode { get; set; }
        public bool Deleted { get; set; }

        /// <summary>
        /// Position reads 0 when unset, and only PositionHasValue tells that apart from a stored 0.
        /// Setting Position always gives it a value; only code inside the assembly can clear it
        /// again, through NullablePosition.
        /// </summary>
        internal int? NullablePosition { get; set; }
        public int Position { get { return NullablePosition ?? 0; } set { NullablePosition = value; } }
        public bool PositionHasValue { get { return NullablePosition.HasValue; } }
    }
}
