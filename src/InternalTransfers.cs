/*
 * Read-only COM wrapper over a ListAsArray of IInternalTransfer. Callers can read the array or
 * step through it with GetFirst and GetNext. Only code in this assembly can fill it, through the
 * internal array field.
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
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("928BB6D3-F630-46c5-AF81-3A151FB5CB07")]
	public class InternalTransfers : IInternalTransfers
	{
		internal ListAsArray<IInternalTransfer> array;

		public InternalTransfers()
		{
			array = new ListAsArray<IInternalTransfer>();
		}

		public IInternalTransfer[] InternalTransferArray
		{
			get { return array.Values; }
		}

		public IInternalTransfer GetFirstInternalTransfer()
		{
			return array.GetFirst();
		}

		public IInternalTransfer GetNextInternalTransfer()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			// The as cast also accepts subclasses, so a derived instance holding the same items
			// compares equal.
			var val = obj as InternalTransfers;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				return array.Values.SequenceEqual(val.array.Values);
			}
			else if (null == array && null == val.array)
			{
				// Two instances whose array field was set to null by internal code count as equal.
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
