/*
 * Wraps the non-generic Enum parse and value listing so callers get results already cast to TEnum.
 */
using System;
using System.Collections.Generic;
namespace selroRel.BLL
{
	public static class Enum<TEnum>
	{
        public static TEnum Parse(string value)
        {
            // Throws if value matches no member name.
            return (TEnum)Enum.Parse(typeof(TEnum), value);
        }
		public static IEnumerable<TEnum> GetValues()
		{
			foreach (var value in Enum.GetValues(typeof(TEnum)))
			{
				yield return (TEnum)value;
			}
		}
	}
}
