/*
 * Read-only COM wrapper over a ListAsArray of IReturnedInvoice. It exposes the items as an array
 * or through GetFirst and GetNext. Internal code fills it through the array field.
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
	/// With no class interface, the object is reachable from COM only through IReturnedInvoices,
	/// under this fixed Guid.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C27AE442-0301-4d6a-8ED4-381AB690D9EA")]
	public class ReturnedInvoices : IReturnedInvoices
	{
		internal ListAsArray<IReturnedInvoice> array;

		public ReturnedInvoices()
		{
			array = new ListAsArray<IReturnedInvoice>();
		}

		public IReturnedInvoice[] ReturnedInvoiceArray
		{
			get { return array.Values; }
		}

		public IReturnedInvoice GetFirstReturnedInvoice()
		{
			return array.GetFirst();
		}

		public IReturnedInvoice GetNextReturnedInvoice()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as ReturnedInvoices;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// Equal only with the same count and equal items at every position.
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
			// Two returned-invoice lists of length 4 both hash to 4, and Equals then tells them
			// apart.
			return null == array ? 0 : array.Values.Length;
		}
	}
}
