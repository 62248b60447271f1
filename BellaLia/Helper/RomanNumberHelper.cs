using System.Text;

namespace BellaLia.Helper
{
    internal class RomanNumberHelper
    {
        private static readonly int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        /// <summary>
        /// 1 gives I, 4 gives IV, 9 gives IX. Zero and negative numbers have no numeral and give
        /// their digits.
        /// </summary>
        public static string ToRoman(int number)
        {
            if (number <= 0)
            {
                return number.ToString();
            }
            var roman = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                while (number >= values[i])
                {
                    roman.Append(numerals[i]);
                    number -= values[i];
                }
            }
            return roman.ToString();
        }
    }
}
