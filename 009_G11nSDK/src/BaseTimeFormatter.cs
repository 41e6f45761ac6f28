/*
 * Turns a date-time string into culture-specific text in a target time zone. The text is parsed
 * with invariant rules and taken as UTC when it has no offset. It is then converted into the zone
 * given at construction, or into UTC for the "no-timezone" option. Finally it is rendered with the
 * custom pattern, or with the subclass's Convert when that pattern is empty.
 */
using System;
using System.Text;

namespace G11nSDK
{
    abstract class BaseTimeFormatter : Formatter
    {
        protected BaseTimeFormatter(System.Globalization.CultureInfo culture, System.TimeZoneInfo timezone, string format) : base(culture)
        {
            this.TimeZone = timezone;
            this.CustomFormat = format;

            // Some cultures have empty AM/PM markers, and patterns with "tt", such as those built
            // from user preferences, would then print nothing; the invariant "AM"/"PM" are used
            // instead.
            if (string.IsNullOrEmpty(Culture.DateTimeFormat.AMDesignator))
            {
                Culture.DateTimeFormat.AMDesignator = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.AMDesignator;
            }

            if (string.IsNullOrEmpty(Culture.DateTimeFormat.PMDesignator))
            {
                Culture.DateTimeFormat.PMDesignator = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.PMDesignator;
            }
        }

        internal override string Format(string datetime, string option)
        {
            // Only an empty option or "no-timezone" is accepted; anything else fails so the caller
            // can fall back to its placeholder.
            if (!string.IsNullOrEmpty(option) && option != "no-timezone")
            {
                throw new InvalidFormatException();
            }

            var timezone = this.TimeZone;

            if (option == "no-timezone")
            {
                timezone = System.TimeZoneInfo.Utc;
            }

            try
            {
                // AssumeUniversal makes a string with no offset mean UTC; ConvertTime then shifts
                // the parsed instant into the chosen zone.
                var dt = System.DateTime.Parse(datetime, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal);
                dt = System.TimeZoneInfo.ConvertTime(dt, timezone);

                if (string.IsNullOrEmpty(this.CustomFormat))
                {
                    return this.Convert(dt);
                }

                // A custom pattern such as "dd/MM/yyyy h:mm tt" comes from the normalized user
                // preferences.
                return dt.ToString(CustomFormat, Culture);
            }
            catch (FormatException)
            {
                throw new InvalidFormatException();
            }
        }

        protected abstract string Convert(System.DateTime dt);

        protected System.TimeZoneInfo TimeZone { get; }

        protected string CustomFormat { get; }
    }
}
