/*
 * Wraps a ListAsArray of IOrdersDocument for COM clients, who can replace, clear, append and step
 * through the documents. The property, Clear, Add and the GetFirst and GetNext pair all work on
 * the one shared array field.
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
	[Guid("D2F2213F-32E2-452b-854F-A89F5CAD25A7")]
	public class OrdersDocuments : IOrdersDocuments
	{
		/// <summary>
		/// The one store behind every member. Internal code can reach it directly, even to set it
		/// to null, which Equals handles.
		/// </summary>
		internal ListAsArray<IOrdersDocument> array;

		public OrdersDocuments()
		{
			array = new ListAsArray<IOrdersDocument>();
		}

		public IOrdersDocument[] OrdersDocumentArray
		{
			get { return array.Values; }
			set { array.Set(value); }
		}

		public void ClearOrdersDocumentArray()
		{
			array.Clear();
		}

		public void AddOrdersDocumentArray(IOrdersDocument item)
		{
			array.Add(item);
		}

		public IOrdersDocument GetFirstOrdersDocument()
		{
			return array.GetFirst();
		}

		public IOrdersDocument GetNextOrdersDocument()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			var val = obj as OrdersDocuments;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// For example, lists A,B and A,B are equal, while A,B and B,A are not, because
				// SequenceEqual checks position by position.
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
