/*
 * Holds a list of IEmloyeeTimeSheetCut entries for COM clients. The array property and the clear,
 * add and first/next calls all delegate to one ListAsArray, and Equals compares instances by the
 * list's contents.
 */
using System.Linq;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A10D3C74-D73B-4bb6-937A-FAA457257115")]
	public class EmloyeeTimeSheetCuts : IEmloyeeTimeSheetCuts
	{
		public EmloyeeTimeSheetCuts()
		{
			array = new ListAsArray<IEmloyeeTimeSheetCut>();
		}

		#region Interface

		public IEmloyeeTimeSheetCut[] EmloyeeTimeSheetArray
		{
			get { return array.Values; }
			set { array.Set(value); }
		}

		public void ClearEmloyeeTimeSheetArray()
		{
			array.Clear();
		}

		public void AddEmloyeeTimeSheetArray(IEmloyeeTimeSheetCut item)
		{
			array.Add(item);
		}

		public IEmloyeeTimeSheetCut GetFirstEmloyeeTimeSheet()
		{
			return array.GetFirst();
		}

		public IEmloyeeTimeSheetCut GetNextEmloyeeTimeSheet()
		{
			return array.GetNext();
		}
		#endregion
		#region internal

		/// <summary>
		/// Internal and writable, so assembly code may set it to null. Equals then counts two null
		/// lists as equal and one null list as unequal.
		/// </summary>
		internal ListAsArray<IEmloyeeTimeSheetCut> array;
		
		#endregion

		#region operator

		public override bool Equals(object obj)
		{
			var item = obj as EmloyeeTimeSheetCuts;
			if (item == null) return false;

			if (array != null && item.array != null)
			{
				// SequenceEqual uses each entry's Equals in order, so the same entries in another
				// order compare unequal.
				return array.Values.SequenceEqual(item.array.Values);
			}
			else
			{
				if (array == null && item.array == null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Hashes the item count, so collections that Equals treats as equal hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return array == null ? 0 : array.Values.Length;
		}

		#endregion
	}
}
