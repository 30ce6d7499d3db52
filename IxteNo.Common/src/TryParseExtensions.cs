/*
 * Adds a string extension that parses dates in the exact form "yyyy-MM-dd HH:mm" with the
 * invariant culture, setting a nullable result.
 */
using System;
using System.Globalization;

namespace IxteNo.Common
{
    public static class TryParseExtensions
    {
        public static void TryParseNull(this string toConvert, out DateTime? result)
        {
            DateTime tmpDate;
          
            if (DateTime.TryParseExact(toConvert, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDate))
            {
                result= tmpDate;
            }
            else
            {
                // Any input that does not match, including null, yields null instead of throwing.
                result= null;
            }
        }
    }
}
