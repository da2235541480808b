/*
 * Read-only COM wrapper over a ListAsArray of IProfitTaking. Callers read the array or use
 * GetFirst and GetNext. Only code in this assembly can add items, through the internal array
 * field.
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
	/// COM callers see only the IProfitTakings members, under the fixed Guid given here.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2C9D9E69-A083-445d-B70C-6D15BFC8CBCC")]
	public class ProfitTakings : IProfitTakings
	{
		internal ListAsArray<IProfitTaking> array;

		public ProfitTakings()
		{
			array = new ListAsArray<IProfitTaking>();
		}

		public IProfitTaking[] ProfitTakingArray
		{
			get { return array.Values; }
		}

		public IProfitTaking GetFirstProfitTaking()
		{
			return array.GetFirst();
		}

		public IProfitTaking GetNextProfitTaking()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			// The as cast yields null for other types and for null, so both return false.
			var val = obj as ProfitTakings;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// The items must match one for one, in the same order.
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
			return null == array ? 0 : array.Values.Length;
		}
	}
}
