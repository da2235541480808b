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
	/// Read-only COM wrapper over a ListAsArray of IWriteoff. Callers read the array or step
	/// through it with GetFirst and GetNext. Only code in this assembly can fill it, through the
	/// internal array field.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("03F2DFF3-D1BB-4d38-90B8-9824B1FEB2F5")]
	public class Writeoffs : IWriteoffs
	{
		internal ListAsArray<IWriteoff> array;

		public Writeoffs()
		{
			array = new ListAsArray<IWriteoff>();
		}

		/// <summary>
		/// There is no setter, so COM clients cannot replace or clear the write-offs.
		/// </summary>
		public IWriteoff[] WriteoffArray
		{
			get { return array.Values; }
		}

		public IWriteoff GetFirstWriteoff()
		{
			return array.GetFirst();
		}

		public IWriteoff GetNextWriteoff()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as Writeoffs;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// Item order counts: the same write-offs in a different order compare unequal.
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
			// For example, an empty instance hashes to 0, the same as one whose array field is
			// null.
			return null == array ? 0 : array.Values.Length;
		}
	}
}
