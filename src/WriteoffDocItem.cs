/*
 * Adds write-off details to DocumentItem's line fields: the write-off type and operation as
 * numbers and names, and the dish the line went into or was sold with. Every setter is internal.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// COM-visible write-off line, read-only for COM callers.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("567B2CA7-39C1-4ADC-8B7C-DBDC04FB7C08")]
	public class WriteoffDocItem : DocumentItem, IWriteoffDocItem
	{
		public int WriteoffType { get; internal set; }

		/// <summary>
		/// The number is formatted with the invariant culture, so -3 reads "-3" whatever the
		/// caller's locale.
		/// </summary>
		public string WriteoffType_Int32AsString { get { return WriteoffType.ToString(CultureInfo.InvariantCulture); } }

		public string WriteoffTypeName { get; internal set; }

		public int Operation { get; internal set; }

		public string Operation_Int32AsString { get { return Operation.ToString(CultureInfo.InvariantCulture); } }

		public string OperationName { get; internal set; }

		public string TargetDishName { get; internal set; }

		public string TargetDishCode { get; internal set; }

		public string TargetDishOuterEanCode { get; internal set; }

		public string SoldWithDishCode { get; internal set; }

		public string SoldWithDishName { get; internal set; }

		public string SoldWithDishOuterEanCode { get; internal set; }

		public string SoldWithDishAccountingCategoryName { get; internal set; }

		public string SoldWithDishAccountingCategoryCode { get; internal set; }
	}
}
