/*
 * Wraps a ListAsArray of IInventory for COM clients, who can replace, clear, append and step
 * through the items. Every member works on the one shared array field. Equality compares the items
 * in order.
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
	[Guid("BEA21093-54BB-4f61-A7E0-44DE56676786")]
	public class Inventories : IInventories
	{
		internal ListAsArray<IInventory> array;

		public Inventories()
		{
			array = new ListAsArray<IInventory>();
		}

		public IInventory[] InventoryArray
		{
			get { return array.Values; }
			set
			{
				// A null assignment empties the list instead of handing null to Set, so a COM
				// caller can clear the collection by setting the property to null.
				if (null != value)
				{
					array.Set(value);
				}
				else
				{
					array.Clear();
				}
			}
		}

		public void ClearInventoryArray()
		{
			array.Clear();
		}

		public void AddInventoryArray(IInventory item)
		{
			array.Add(item);
		}

		public IInventory GetFirstInventory()
		{
			return array.GetFirst();
		}

		public IInventory GetNextInventory()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as Inventories;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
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
			// Instances holding two items each hash to 2 whatever the items are, so only the count
			// spreads them across buckets.
			return null == array ? 0 : array.Values.Length;
		}
	}
}
