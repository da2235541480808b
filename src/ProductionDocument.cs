using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// A document that turns goods into other goods, read-only for COM callers: the goods that
	/// go out and the goods that come in, each list with its own walk.
	/// </summary>
	[ComVisible(false)]
	public abstract class ProductionDocument : DocumentHeader
	{
		internal readonly ListAsArray<IProductionItem> outcomeItems = new ListAsArray<IProductionItem>();

		internal readonly ListAsArray<IProductionItem> incomeItems = new ListAsArray<IProductionItem>();

		public IProductionItem[] OutcomeItems
		{
			get { return outcomeItems.Values; }
		}

		public IProductionItem[] IncomeItems
		{
			get { return incomeItems.Values; }
		}

		public IProductionItem GetFirstOutcomeItems()
		{
			return outcomeItems.GetFirst();
		}

		public IProductionItem GetNextOutcomeItems()
		{
			return outcomeItems.GetNext();
		}

		public IProductionItem GetFirstIncomeItems()
		{
			return incomeItems.GetFirst();
		}

		public IProductionItem GetNextIncomeItems()
		{
			return incomeItems.GetNext();
		}
	}
}
