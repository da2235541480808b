/*
 * Declares the dual COM view of a recipe card: the product's identity, the validity dates, the
 * write-off strategy and the text fields, plus an ingredient list that can be replaced as an
 * array, cleared, added to or walked with first/next.
 */
namespace pritaLia.Interfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Recipe card of a product. DateTo reads DateTime.MinValue for an open-ended card; check
	/// DateToHasValue first.
	/// </summary>
	[ComVisible(true)]
	[Guid("AE90A16B-D99A-430D-B9B4-AC7A2581A05B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAssemblyChart
	{
		string ProductId { get; set; }
		string ProductArticle { get; set; }
		double Amount { get; set; }
		/// <summary>
		/// DateFrom has no HasValue twin, unlike DateTo, so it has no separate unset state.
		/// </summary>
		DateTime DateFrom { get; set; }
		DateTime DateTo { get; set; }
		bool DateToHasValue { get; }
		int WriteoffStrategy { get; set; }
		string Technology { get; set; }
		string Description { get; set; }
		string Appearance { get; set; }
		string Organoleptic { get; set; }
		string OutputComment { get; set; }
		IAssemblyChartItem[] Items { get; set; }
		void ItemsClearArray();
		void ItemsAddItem(IAssemblyChartItem item);
		IAssemblyChartItem ItemsGetFirstElement();
		IAssemblyChartItem ItemsGetNextElement();
	}
}
