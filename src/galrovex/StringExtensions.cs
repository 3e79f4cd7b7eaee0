/*
 * Uppercases the first character and lowercases the rest, e.g. "hELLO" gives "Hello"; null or
 * empty comes back unchanged.
 */
using System;
using System.Linq;

namespace galrovex
{
    public static class StringExtensions
    {
        public static string FirstCharToUpper(this string input)
        {
            if (!string.IsNullOrEmpty(input))
                input = input.First().ToString().ToUpper() + input.Substring(1).ToLower();
            return input;
        }
    }
}
