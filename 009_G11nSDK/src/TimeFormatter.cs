/*
 * Formats a DateTime as the culture's short time, like DateFormatter but with a time-only pattern.
 */
using System;

namespace G11nSDK
{
    class TimeFormatter : BaseTimeFormatter
    {
        internal TimeFormatter(System.Globalization.CultureInfo culture, System.TimeZoneInfo timezone, string customFormat)
            : base(culture, timezone, customFormat)
        {
        }

        protected override string Convert(DateTime dt)
        {
            // Standard "t" pattern, so Culture decides between a 12-hour and a 24-hour clock.
            return dt.ToString("t", Culture);
        }
    }
}
