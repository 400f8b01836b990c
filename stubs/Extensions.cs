// Stand-in for the shared infrastructure's extension methods, which are not in this repository;
// homed in the namespace their users import.
using System;
using System.Globalization;

namespace BeltaZo.Domain.Utilities
{
	public static class InfrastructureExtensions
	{
		public static long Clamp(this long value, long min, long max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		/// <summary>The number of digits after the decimal point, e.g. 0.05 gives 2.</summary>
		public static int GetNumDecimals(this double value)
		{
			string text = value.ToString("R", CultureInfo.InvariantCulture);
			if (text.Contains("E"))
			{
				text = ((decimal)value).ToString(CultureInfo.InvariantCulture);
			}
			int point = text.IndexOf('.');
			return point < 0 ? 0 : text.Length - point - 1;
		}

		public static int GetNumDecimals(this float value)
		{
			return double.Parse(value.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).GetNumDecimals();
		}

		/// <summary>This time less the other one.</summary>
		public static TimeSpan GetDifference(this DateTime value, DateTime other)
		{
			return value - other;
		}
	}
}
