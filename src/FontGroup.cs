using System;
using System.Collections.Generic;
using DallaVo.Legacy.Linq;
using UnityEngine;

namespace DallaVo.Ui
{
	[Serializable]
	public class FontGroup : UnityScriptableObject
	{
		[SerializeField]
		private Font[] fontsBySize;


		/// <summary>
		/// Algorithm used for binary search of font array
		/// </summary>
		private static int FontSizeComparer(int fontSize, Font font)
		{
			// Positive when the requested size is above the font's size, so the array must stay
			// ordered by ascending font size for the search to work.
			return fontSize - font.fontSize;
		}

		public Font smallestFont
		{
			// Throws on an empty array; the group needs at least one font.
			get { return fontsBySize[0]; }
		}

		public Font largestFont
		{
			get
			{
				return fontsBySize[fontsBySize.Length - 1];
			}
		}

		public IEnumerable<Font> fonts
		{
			get { return fontsBySize; }
		}

		/// <summary>
		/// Exact match wins; otherwise the next larger font, clamped to the largest. With sizes 12,
		/// 18, 24, asking for 20 gives 24 and 30 gives 24.
		/// </summary>
		public Font GetBestFontForSize(int fontSize)
		{
			// Optimisation - dont enumerate if we know the result
			if (fontSize <= smallestFont.fontSize) return smallestFont;

			// Values rarely get as large as this we should be fine to use legacy linq
			int idx = fontsBySize.BinarySearch(fontSize, FontSizeComparer);

			// A negative result is the bitwise complement of the insertion point.
			if (idx < 0)
			{
				// If no font is found the below condition states that the provided font size is larger than any of our sizes
				// in such cases we just return the largest font we have
				if (~idx >= fontsBySize.Length)
				{
					return largestFont;
				}

				// Otherwise get the first font with a larger size
				return fontsBySize[~idx];
			}

			return fontsBySize[idx];
		}
	}
}
