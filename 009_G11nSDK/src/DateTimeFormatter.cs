/*
 * Date-and-time variant: without a custom pattern, the output uses the culture's short date plus
 * short time ("g").
 */
using System;

namespace G11nSDK
{
    class DateTimeFormatter : BaseTimeFormatter
    {
        internal DateTimeFormatter(System.Globalization.CultureInfo culture, System.TimeZoneInfo timezone, string customFormat) 
            : base(culture, timezone, customFormat)
        {
        }

        protected override string Convert(DateTime dt)
        {
            return dt.ToString("g", Culture);
        }
    }
}
