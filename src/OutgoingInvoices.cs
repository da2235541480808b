/*
 * Read-only COM wrapper over a ListAsArray of IOutgoingInvoice. Callers read the array or step
 * through it with GetFirst and GetNext. Only assembly code fills it, through the internal array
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
	/// COM clients reach this class only through IOutgoingInvoices. The Guid gives it a fixed class
	/// identity.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("1F775BA8-BD0A-434a-B3A9-9BF4B8711665")]
	public class OutgoingInvoices : IOutgoingInvoices
	{
		internal ListAsArray<IOutgoingInvoice> array;

		public OutgoingInvoices()
		{
			array = new ListAsArray<IOutgoingInvoice>();
		}

		public IOutgoingInvoice[] OutgoingInvoiceArray
		{
			get { return array.Values; }
		}

		public IOutgoingInvoice GetFirstOutgoingInvoice()
		{
			return array.GetFirst();
		}

		public IOutgoingInvoice GetNextOutgoingInvoice()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as OutgoingInvoices;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// Both lists must match in length and in order, item by item.
				return array.Values.SequenceEqual(val.array.Values);
			}
			else if (null == array && null == val.array)
			{
				// Two null lists are equal, while one null list and one present list are not.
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
