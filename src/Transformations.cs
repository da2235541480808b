/*
 * Read-only COM wrapper over a ListAsArray of ITransformation. It exposes the items as an array or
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
	/// ClassInterfaceType.None limits COM access to the ITransformations members. The Guid fixes
	/// the class identity.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F1DDB834-4F4E-4bcf-9E60-25252CBA4541")]
	public class Transformations : ITransformations
	{
		internal ListAsArray<ITransformation> array;

		public Transformations()
		{
			array = new ListAsArray<ITransformation>();
		}

		public ITransformation[] TransformationArray
		{
			get { return array.Values; }
		}

		public ITransformation GetFirstTransformation()
		{
			return array.GetFirst();
		}

		public ITransformation GetNextTransformation()
		{
			return array.GetNext();
		}

		public override bool Equals(object obj)
		{
			// Subclasses pass the as cast too, so a derived instance holding the same items is
			// equal.
			var val = obj as Transformations;
			if (null == val)
				return false;

			if (null != array && null != val.array)
			{
				// Lengths and items must match position by position.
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
