/*
 * Read-only COM wrapper over a ListAsArray of ISaleData. Callers read SalesData or step through it
 * with GetFirst and GetNext. Only assembly code fills it, through the internal array field.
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
	/// COM sees only the ISales members, under this fixed Guid.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("56CB9FD7-F15B-4ec5-AA05-5D0F46499656")]
	public class Sales : ISales
	{
		internal ListAsArray<ISaleData> array;

		public Sales()
		{
			array = new ListAsArray<ISaleData>();
		}

		public ISaleData[] SalesData
		{
			get { return array.Values; }
		}

		public ISaleData GetFirstSaleData()
		{
			return array.GetFirst();
		}

		public ISaleData GetNextSaleData()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as Sales;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// Sales are compared in order with their own Equals, so a reordered list is
				// unequal.
				return array.Values.SequenceEqual(val.array.Values);
			}
			else if (null == array && null == val.array)
			{
				// Two instances with a null array field count as equal.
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
