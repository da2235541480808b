/*
 * Wraps a ListAsArray of ICashFlow for COM clients, who can replace, clear, append and step
 * through the items. Every member works on the one shared array field. Equality compares the items
 * in order, and the hash uses only their count.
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
	/// ClassInterfaceType.None exposes the class to COM only through ICashFlows, and the fixed Guid
	/// keeps its COM class identity the same from build to build.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("023D4261-94B6-45f7-A695-3CD5EC504EB3")]
	public class CashFlows : ICashFlows
	{
		internal ListAsArray<ICashFlow> array;

		public CashFlows()
		{
			array = new ListAsArray<ICashFlow>();
		}

		public ICashFlow[] CashFlowArray
		{
			get { return array.Values; }
			set { array.Set(value); }
		}

		public void ClearCashFlowArray()
		{
			array.Clear();
		}

		public void AddCashFlowArray(ICashFlow item)
		{
			array.Add(item);
		}

		public ICashFlow GetFirstCashFlow()
		{
			return array.GetFirst();
		}

		public ICashFlow GetNextCashFlow()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as CashFlows;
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
			return null == array ? 0 : array.Values.Length;
		}
	}
}
