using System.Collections.Generic;

namespace pritaLia.Internal
{
	/// <summary>
	/// A list that COM clients see as an array, or walk with GetFirst and then GetNext, which give
	/// the default value past the end.
	/// </summary>
	internal class ListAsArray<T>
	{
		private readonly List<T> items = new List<T>();
		private int position;

		public T[] Values
		{
			get { return items.ToArray(); }
		}

		/// <summary>Replaces the whole contents.</summary>
		public void Set(IEnumerable<T> values)
		{
			var copy = new List<T>(values);
			items.Clear();
			items.AddRange(copy);
			position = 0;
		}

		public void Clear()
		{
			items.Clear();
			position = 0;
		}

		public void Add(T item)
		{
			items.Add(item);
		}

		public T GetFirst()
		{
			position = 0;
			return GetNext();
		}

		public T GetNext()
		{
			return position < items.Count ? items[position++] : default(T);
		}
	}
}
