/*
 * Holds one production line on top of the DocumentItem cost values. It has an operation code, also
 * readable as invariant-culture text, the operation's name, and the target dish with its
 * accounting category. Every setter is internal, so COM callers can only read.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// COM-visible line of a production or transformation, read-only for COM callers.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A964244A-900A-4F3C-B28F-21BDFCEF4EFF")]
	public class ProductionItem : DocumentItem, IProductionItem
	{
		public int Operation { get; internal set; }

		public string Operation_Int32AsString { get { return Operation.ToString(CultureInfo.InvariantCulture); } }

		public string OperationName { get; internal set; }

		public string TargetDishName { get; internal set; }

		public string TargetDishCode { get; internal set; }

		public string TargetDishOuterEanCode { get; internal set; }

		public string TargetDishAccountingCategoryName { get; internal set; }

		public string TargetDishAccountingCategoryCode { get; internal set; }
	}
}
