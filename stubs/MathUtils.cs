// Stand-in for the shared infrastructure's math helpers (CalvaDex.Shared.Infrastructure.Utilities),
// which are not in this repository.
using System;
using System.Collections.Generic;

namespace CalvaDex.Shared.Infrastructure.Utilities
{
	public static class MathUtils
	{
		/// <summary>value wrapped into [0, modulus), also for negative values (reel indexes).</summary>
		public static int ModdedIntValue(int value, int modulus)
		{
			int ret = value % modulus;
			return ret < 0 ? ret + modulus : ret;
		}

		/// <summary>A random int from min to max, both included.</summary>
		public static int IntRange(int min, int max, Random random)
		{
			return random.Next(min, max + 1);
		}

		/// <summary>Every subset of n items, each in the list's order; null when n is out of range.</summary>
		public static List<List<T>> GetSubsetsOfSizeN<T>(List<T> list, int n)
		{
			if (list == null || n < 1 || n > list.Count)
			{
				return null;
			}
			List<List<T>> ret = new List<List<T>>();
			AddSubsets(list, n, 0, new List<T>(), ret);
			return ret;
		}

		private static void AddSubsets<T>(List<T> list, int n, int start, List<T> current, List<List<T>> ret)
		{
			if (current.Count == n)
			{
				ret.Add(new List<T>(current));
				return;
			}
			for (int i = start; i <= list.Count - (n - current.Count); i++)
			{
				current.Add(list[i]);
				AddSubsets(list, n, i + 1, current, ret);
				current.RemoveAt(current.Count - 1);
			}
		}
	}
}
