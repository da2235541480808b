/*
 * Carries one timesheet's header strings and its rows for COM. Replacing the array, clearing,
 * adding and the first/next walk all act on the single items list, so each of them sees the
 * others' changes.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible timesheet of one department and legal entity. Its items can be read as an array
	/// or walked with first/next calls.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A6876879-9D41-4398-884E-A28E22051AB4")]
	public class EmloyeeTimeSheet : IEmloyeeTimeSheet
	{
		/// <summary>
		/// items is created here and not on first use, because every row member dereferences it
		/// with no null check.
		/// </summary>
		public EmloyeeTimeSheet()
		{
			items = new ListAsArray<IEmloyeeTimeSheetItem>();
		}

		public string DepartmentCode { get; set; }

		public string DepartmentName { get; set; }

		public string JuristicPersonINN { get; set; }

		public string JuristicPersonName { get; set; }

		public string Comment { get; set; }

		public IEmloyeeTimeSheetItem[] EmloyeeTimeSheetItems
		{
			get { return items.Values; }
			// Replacing the rows goes through Set on the same list, so the array getter and a new
			// walk both see the assigned rows.
			set { items.Set(value); }
		}

		public void ClearEmloyeeTimeSheetItems()
		{
			items.Clear();
		}

		public void AddEmloyeeTimeSheetItems(IEmloyeeTimeSheetItem item)
		{
			items.Add(item);
		}

		public IEmloyeeTimeSheetItem GetFirstEmloyeeTimeSheetItem()
		{
			return items.GetFirst();
		}

		public IEmloyeeTimeSheetItem GetNextEmloyeeTimeSheetItem()
		{
			return items.GetNext();
		}

		internal ListAsArray<IEmloyeeTimeSheetItem> items;
	}
}
