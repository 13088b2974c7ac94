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
            ulong flagsMask;
            TEnum currentFlag;
            ulong currentFlagBits;
            TEnum currentCombinator;
            ulong currentCombinatorBits;

            Type enumType = typeof(TEnum);
            if (enumType.IsEnum)
            {

                flagsMask = Convert.ToUInt64(input);
                if (!checkZero && (0UL == flagsMask))
                {
                    yield break;
                }
                if (!checkFlags || input.GetType().IsDefined(typeof(FlagsAttribute), false))
                {
                    if (checkCombinators)
                    {
                        foreach (TEnum flag in Enum<TEnum>.GetValues())
                        {
                            currentFlag = flag;
                            currentFlagBits = Convert.ToUInt64(currentFlag);
                            if ((flagsMask & currentFlagBits) == currentFlagBits && (currentFlagBits != 0 || flagsMask == 0))
                            {
                                yield return currentFlag;
                            }
                        }
                    }
                    else
                    {
                        foreach (TEnum combinator in Enum<TEnum>.GetValues())
                        {
                            currentCombinator = combinator;
                            currentCombinatorBits = Convert.ToUInt64(currentCombinator);
                            if ((flagsMask & currentCombinatorBits) == currentCombinatorBits && (currentCombinatorBits & (currentCombinatorBits - 1)) == 0
                                && (currentCombinatorBits != 0 || flagsMask == 0))
                            {
                                yield return currentCombinator;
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
            TEnum item = default(TEnum);
            foreach (TEnum flag in input.GetFlags<TEnum>(false, true, true))
            {
                item = flag;
                lstEnums.Add(item);
            }
            return lstEnums;
        }
    }
}
