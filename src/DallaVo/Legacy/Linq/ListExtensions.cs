using System;
using System.Collections.Generic;

namespace DallaVo.Legacy.Linq
{
	/// <summary>
	/// Searches on lists without LINQ.
	/// </summary>
	public static class ListExtensions
	{
		/// <summary>
		/// Binary search of a list ordered for the comparer, which is positive when the key lies
		/// after the item. Gives the index of a match, else the bitwise complement of the index at
		/// which the key would be inserted.
		/// </summary>
		public static int BinarySearch<TItem, TKey>(this IList<TItem> list, TKey key, Func<TKey, TItem, int> comparer)
		{
			int low = 0;
			int high = list.Count - 1;

			while (low <= high)
			{
				int middle = low + (high - low) / 2;
				int comparison = comparer(key, list[middle]);

				if (comparison == 0)
				{
					return middle;
				}

				if (comparison > 0)
				{
					low = middle + 1;
				}
				else
				{
					high = middle - 1;
				}
			}

			return ~low;
		}
	}
}
