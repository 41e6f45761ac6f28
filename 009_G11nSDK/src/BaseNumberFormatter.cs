/*
 * Parses numeric text into a double and passes it to the subclass's Convert, after the constructor
 * has put any given decimal and group separators into both the number and percent patterns of the
 * culture copy. Parse errors and overflow become InvalidFormatException, which GetFormattedString
 * turns into the placeholder or the raw value.
 */
using System;

namespace G11nSDK
{
    abstract class BaseNumberFormatter : Formatter
    {
        protected BaseNumberFormatter(System.Globalization.CultureInfo culture, string decimalSeparator, string groupSeparator) 
            : base(culture)
        {
            if (!string.IsNullOrEmpty(decimalSeparator))
            {
                // These writes go to the culture copy made in Formatter, so the caller's
                // CultureInfo keeps its own separators.
                this.Culture.NumberFormat.NumberDecimalSeparator = decimalSeparator;
                this.Culture.NumberFormat.PercentDecimalSeparator = decimalSeparator;
            }

            if (!string.IsNullOrEmpty(groupSeparator))
            {
                this.Culture.NumberFormat.NumberGroupSeparator = groupSeparator;
                this.Culture.NumberFormat.PercentGroupSeparator = groupSeparator;
            }
        }

        internal override string Format(string text, string option)
        {
            try
            {
                // Input is always read with a dot as decimal separator, e.g. "1234.5"; the culture
                // only shapes the output.
                var number = Double.Parse(text, System.Globalization.CultureInfo.InvariantCulture);

                return Convert(number, option);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                throw new InvalidFormatException();
            }
        }

        protected abstract string Convert(double number, string option);
    }
}
