/*
 * Formats a number as a whole number with group separators ("N0"), so 1234.6 becomes "1,235" in
 * en; any non-empty option throws InvalidFormatException.
 */
using System;

namespace G11nSDK
{
    class IntegerFormatter : BaseNumberFormatter
    {
        internal IntegerFormatter(System.Globalization.CultureInfo culture, string decimalSeparator, string groupSeparator) 
            : base(culture, decimalSeparator, groupSeparator)
        {
        }

        protected override string Convert(double number, string option)
        {
            if (!string.IsNullOrEmpty(option))
            {
                throw new InvalidFormatException();
            }

            return number.ToString("N0", Culture);
        }
    }
}
