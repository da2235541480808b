/*
 * Read-only COM wrapper over a ListAsArray of IProduction. It exposes the items as an array or
 * through GetFirst and GetNext. Internal code fills it through the array field.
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
	/// With ClassInterfaceType.None, only the IProductions members are visible to COM, under this
	/// fixed Guid.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("1FDCDB58-8822-4327-97EC-9316898324E3")]
	public class Productions : IProductions
	{
		internal ListAsArray<IProduction> array;

		public Productions()
		{
			array = new ListAsArray<IProduction>();
		}

		public IProduction[] ProductionArray
		{
			get { return array.Values; }
		}

		public IProduction GetFirstProduction()
		{
			return array.GetFirst();
		}

		public IProduction GetNextProduction()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as Productions;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// Order matters: the same productions in a different sequence compare unequal.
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
			// Three productions give a hash of 3, whatever they hold.
			return null == array ? 0 : array.Values.Length;
		}
	}
}
