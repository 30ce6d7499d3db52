/*
 * Provides true/false checks for a dial prefix, a phone number and a PIN string.
 */
using IxteNo.Model;
using System;

namespace IxteNo.Common.Validations
{
    public static class ParamValidation
    {
        public static bool Prefix(string prefix)
        {
            if (string.IsNullOrEmpty(prefix) )
                return false;

            if(!prefix.StartsWith("+"))
                return false;

            // Prefixes of six or more characters, such as "+12345", are rejected, while "+351"
            // passes.
            if (prefix.Length >= 6 || prefix[0] >= '6')
                return false;

            return true;
        }

        public static bool PhoneNumber(string number)
        {
            // Only null or empty input is rejected, and any other text passes.
            if (string.IsNullOrEmpty(number))
                return false;


            return true;
        }

        public static bool Pin(string pin)
        {
            if (string.IsNullOrEmpty(pin))
                return false;

            // Accepts 4 to 9 characters of any kind, so "1234" passes and "123" fails.
            if (pin.Length > 9 || pin.Length < 4)
                return false;


            return true;
        }
    }
}
