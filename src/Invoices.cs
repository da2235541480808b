/*
 * Read-only COM wrapper over a ListAsArray of IInvoiceData. It exposes the items as an array or
 * through GetFirst and GetNext, and internal code fills it through the array field.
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
	/// With ClassInterfaceType.None, COM callers see only the IInvoices members, under this fixed
	/// Guid.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("6EFDA05B-2DE6-4afd-B0AC-5E5BBC67CDA5")]
	public class Invoices : IInvoices
	{
		internal ListAsArray<IInvoiceData> array;

		public Invoices()
		{
			array = new ListAsArray<IInvoiceData>();
		}

		public IInvoiceData[] InvoiceData
		{
			get { return array.Values; }
		}

		public IInvoiceData GetFirstInvoiceData()
		{
			return array.GetFirst();
		}

		public IInvoiceData GetNextInvoiceData()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as Invoices;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// The items are compared in order with their own Equals. The same invoices listed
				// in another order make the instances unequal.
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
