/*
 * Checks text typed or pasted into numeric fields.
 */
using System.Text.RegularExpressions;

namespace Galvovo
{
    public class ClsValidate
    {
        /// <summary>
        /// True for an optionally signed decimal number such as "7", "-12" or "22.5".
        /// </summary>
        public static bool ValidateNumber(string s)
        {
            return s != null && Regex.IsMatch(s, @"^[+-]?\d+(\.\d+)?$");
        }
    }
}
