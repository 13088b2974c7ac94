/*
 * Splits an enum value into the defined values whose bits it contains. The iterator converts the
 * value to a 64-bit mask and tests each defined value against it; the list overload runs it with
 * zero skipped, [Flags] required and combined values included.
 */
using System;
using System.Collections.Generic;

namespace selroRel.BLL
{
    public static class EnumExtensions
    {
        public static IEnumerable<TEnum> GetFlags<TEnum>(this TEnum input,
           bool checkZero = false, bool checkFlags = true,
           bool checkCombinators = true)
        {
            Type enumType = typeof(TEnum);
            // Non-enum type arguments yield an empty sequence.
            if (enumType.IsEnum)
            {

                ulong flagsMask = Convert.ToUInt64(input);
                if (!checkZero && (0UL == flagsMask))
                {
                    yield break;
                }
                // With checkFlags set, enums lacking [Flags] yield nothing.
                if (!checkFlags || input.GetType().IsDefined(typeof(FlagsAttribute), false))
                {
                    if (checkCombinators)
                    {
                        foreach (TEnum flag in Enum<TEnum>.GetValues())
                        {
                            ulong flagBits = Convert.ToUInt64(flag);
                            // A value matches when all its bits are in the mask; zero matches only
                            // a zero mask. Mask 5 with defined values 1, 4 and 5 yields all three.
                            if ((flagsMask & flagBits) == flagBits && (flagBits != 0 || flagsMask == 0))
                            {
                                yield return flag;
                            }
                        }
                    }
                    else
                    {
                        foreach (TEnum flag in Enum<TEnum>.GetValues())
                        {
                            ulong flagBits = Convert.ToUInt64(flag);
                            // flagBits & (flagBits - 1) is zero only for values with at most one
                            // bit set, so mask 5 yields only 1 and 4.
                            if ((flagsMask & flagBits) == flagBits && (flagBits & (flagBits - 1)) == 0
                                && (flagBits != 0 || flagsMask == 0))
                            {
                                yield return flag;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Return list of Flags
        /// </summary>
        public static List<TEnum> GetFlags<TEnum>(this TEnum input)
        {
            List<TEnum> lstEnums = new List<TEnum>();
            foreach (TEnum flag in input.GetFlags<TEnum>(false, true, true))
            {
                lstEnums.Add(flag);
            }
            return lstEnums;
        }
    }
}
