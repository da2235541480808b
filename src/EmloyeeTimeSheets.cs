/*
 * Wraps a ListAsArray of IEmloyeeTimeSheet for COM clients, who can replace, clear, append and
 * step through the sheets. Every member works on the one shared array field.
 */
#region

using System;
using System.Linq;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

#endregion

namespace pritaLia
{
	/// <summary>
	/// With no class interface, COM callers reach this object only through IEmloyeeTimeSheets,
	/// under the fixed Guid.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E10D3C74-D73B-4bb6-937E-FAE457257115")]
	public class EmloyeeTimeSheets : IEmloyeeTimeSheets
	{
		internal ListAsArray<IEmloyeeTimeSheet> array;

		public EmloyeeTimeSheets()
		{
			array = new ListAsArray<IEmloyeeTimeSheet>();
		}

		public IEmloyeeTimeSheet[] EmloyeeTimeSheetArray
		{
			get { return array.Values; }
			set { array.Set(value); }
		}

		public void ClearEmloyeeTimeSheetArray()
		{
			array.Clear();
		}

		public void AddEmloyeeTimeSheetArray(IEmloyeeTimeSheet item)
		{
			array.Add(item);
		}

		public IEmloyeeTimeSheet GetFirstEmloyeeTimeSheet()
		{
			return array.GetFirst();
		}

		public IEmloyeeTimeSheet GetNextEmloyeeTimeSheet()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as EmloyeeTimeSheets;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// SequenceEqual needs equal counts and, position by position, items equal under
				// their own Equals. The same sheets in a different order compare unequal.
				return array.Values.SequenceEqual(val.array.Values);
			}
			else if (null == array && null == val.array)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Hashes the item count, so collections that Equals treats as equal hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			// For example, two instances holding three different sheets each both hash to 3, and
			// Equals then separates them.
			return null == array ? 0 : array.Values.Length;
		}
	}
}
