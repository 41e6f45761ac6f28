/*
 * Formats a number with a chosen count of decimals and can shorten large values with a localized
 * magnitude suffix. Convert reads the option as "digits" or "digits,shorten", builds an
 * "N<digits>" pattern and either formats the number directly or hands it to Shorten. Shorten picks
 * a suffix table through the culture's parent chain, divides the number by the scale that fits its
 * magnitude and appends the matching suffix.
 */
using System;
using System.Collections.Generic;

namespace G11nSDK
{
    class DecimalFormatter : BaseNumberFormatter
    {
        private const string SHORTEN = "shorten";
        /// <summary>
        /// Suffixes are indexed 0 to 3 by the scale Shorten chooses; an empty entry is never
        /// reached for cultures whose branch skips that index.
        /// </summary>
        private static readonly Dictionary<System.Globalization.CultureInfo, string[]> abbreviations = new Dictionary<System.Globalization.CultureInfo, string[]>
        {
            { System.Globalization.CultureInfo.InvariantCulture, new string[] {"K","M","B","T"} },
            { System.Globalization.CultureInfo.GetCultureInfo("en"), new string[] {"K","M","B","T"} },
            { System.Globalization.CultureInfo.GetCultureInfo("fr"), new string[] {" k"," M"," Md"," Bn"} },
            { System.Globalization.CultureInfo.GetCultureInfo("es"), new string[] {" mil"," M"," mil M"," B"} },
            { System.Globalization.CultureInfo.GetCultureInfo("nl"), new string[] {"K"," mln."," mld."," bln."} },
            { System.Globalization.CultureInfo.GetCultureInfo("pt"), new string[] {" mil"," mi"," bi"," tri"} },
            { System.Globalization.CultureInfo.GetCultureInfo("de"), new string[] {" Tsd."," Mio."," Mrd."," Bio."} },
            { System.Globalization.CultureInfo.GetCultureInfo("it"), new string[] {""," Mio"," Mrd"," Bln"} },
            { System.Globalization.CultureInfo.GetCultureInfo("ja"), new string[] {"","万","億","兆"} },
            { System.Globalization.CultureInfo.GetCultureInfo("zh-Hans"), new string[] {"","万","亿","万亿"} },
            { System.Globalization.CultureInfo.GetCultureInfo("zh-Hant"), new string[] {"","萬","億","兆"} },
            };

        internal DecimalFormatter(System.Globalization.CultureInfo culture, string decimalSeparator, string groupSeparator) 
            : base(culture, decimalSeparator, groupSeparator)
        {
        }

        protected override string Convert(double number, string option)
        {
            // A missing option is treated like an empty one, which ends in the plain "N" pattern
            // below.
            if (option is null)
            {
                option = string.Empty;
            }

            // "2,shorten" splits into ["2","shorten"]; empty pieces, as in "2,,shorten", are
            // dropped.
            var options = option.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            if (options.Length > 0)
            {
                int decimals;

                try
                {
                    decimals = Int32.Parse(options[0]);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    // A non-numeric digit count such as "x" silently becomes 0, giving "N0".
                    decimals = 0;
                }

                // With 2, the pattern is "N2", so 1234.567 becomes "1,234.57" in en.
                var fmt = string.Format("N{0}", decimals);

                if (options.Length == 1)
                {
                    return number.ToString(fmt, Culture);
                }

                // Two entries whose second is not exactly "shorten", or three or more entries,
                // fall through to plain "N".
                if (options.Length == 2)
                {
                    if (SHORTEN.Equals(options[1]))
                    {
                        return this.Shorten(number, fmt);
                    }
                }
            }

            // "N" uses the culture's default count of decimal digits.
            return number.ToString("N", Culture);
        }

        private string Shorten(double number, string fmt)
        {
            string[] texts;

            var culture = Culture;
            // The parent walk works as in BooleanFormatter: zh-CN resolves to zh-Hans and zh-TW to
            // zh-Hant, and anything unlisted ends at InvariantCulture.
            while (!abbreviations.TryGetValue(culture, out texts))
            {
                culture = culture.Parent;
            }

            // The scale is chosen from the floored absolute value while the sign stays in number,
            // so -1500 with "N1" becomes "-1.5K" in en.
            var abs_number = System.Math.Floor(System.Math.Abs(number));
            var index = -1;
            
            // The comparison uses the table key found above, so es-MX takes this Spanish branch.
            // From 10^6 up to just under 10^10 the number stays in millions: 5,000,000,000 divides
            // to 5000, giving "5.000 M" with N0 under the culture's default group separator.
            if (culture.Equals(System.Globalization.CultureInfo.GetCultureInfo("es")))
            {
                if (abs_number >= System.Math.Pow(10, 12))
                {
                    number = number / System.Math.Pow(10, 12);
                    index = 3;
                }
                else if (abs_number < System.Math.Pow(10, 12) && abs_number >= System.Math.Pow(10, 10))
                {
                    number = number / System.Math.Pow(10, 9);
                    index = 2;
                }
                else if (abs_number < System.Math.Pow(10, 10) && abs_number >= System.Math.Pow(10, 6))
                {
                    number = number / System.Math.Pow(10, 6);
                    index = 1;
                }
                else if (abs_number < System.Math.Pow(10, 6) && abs_number >= System.Math.Pow(10, 3))
                {
                    number = number / System.Math.Pow(10, 3);
                    index = 0;
                }
            }
            else if (culture.Equals(System.Globalization.CultureInfo.GetCultureInfo("ja")) || culture.Equals(System.Globalization.CultureInfo.GetCultureInfo("zh-Hans")) || culture.Equals(System.Globalization.CultureInfo.GetCultureInfo("zh-Hant")))
            {
                if (abs_number >= System.Math.Pow(10, 12))
                {
                    number = number / System.Math.Pow(10, 12);
                    index = 3;
                }
                else if (abs_number < System.Math.Pow(10, 12) && abs_number >= System.Math.Pow(10, 8))
                {
                    number = number / System.Math.Pow(10, 8);
                    index = 2;
                }
                else if (abs_number < System.Math.Pow(10, 8) && abs_number >= System.Math.Pow(10, 4))
                {
                    number = number / System.Math.Pow(10, 4);
                    index = 1;
                }
            }
            else if (culture.Equals(System.Globalization.CultureInfo.GetCultureInfo("it")))
            {
                if (abs_number >= System.Math.Pow(10, 12))
                {
                    number = number / System.Math.Pow(10, 12);
                    index = 3;
                }
                else if (abs_number < System.Math.Pow(10, 12) && abs_number >= System.Math.Pow(10, 9))
                {
                    number = number / System.Math.Pow(10, 9);
                    index = 2;
                }
                else if (abs_number < System.Math.Pow(10, 9) && abs_number >= System.Math.Pow(10, 6))
                {
                    number = number / System.Math.Pow(10, 6);
                    index = 1;
                }
            }
            else
            {
                // The default scales are 10^3, 10^6, 10^9 and 10^12; 2,500,000 with "N1" becomes
                // "2.5M" in en.
                if (abs_number >= System.Math.Pow(10, 12))
                {
                    number = number / System.Math.Pow(10, 12);
                    index = 3;
                }
                else if (abs_number < System.Math.Pow(10, 12) && abs_number >= System.Math.Pow(10, 9))
                {
                    number = number / System.Math.Pow(10, 9);
                    index = 2;
                }
                else if (abs_number < System.Math.Pow(10, 9) && abs_number >= System.Math.Pow(10, 6))
                {
                    number = number / System.Math.Pow(10, 6);
                    index = 1;
                }
                else if (abs_number < System.Math.Pow(10, 6) && abs_number >= System.Math.Pow(10, 3))
                {
                    number = number / System.Math.Pow(10, 3);
                    index = 0;
                }
            }

            // An index of -1 means no scale applied, e.g. 999 prints as "999" with "N0".
            return number.ToString(fmt, Culture) + (index < 0 ? string.Empty : texts[index]);
        }
    }
}
