/*
 * Expands every {{format ...}} tag in a text into a localized value. For each tag, the inner text
 * is split into quoted strings or bare numbers. The tokens must have nothing else between them,
 * and are read as value, type, an optional option and an optional "default:" placeholder.
 * GetFormattedString builds a new formatter for the type from the caller's culture, time zone and
 * normalized preferences. It returns the formatted text, or on failure the placeholder or the raw
 * value. Malformed tags are replaced by their bare inner text.
 */
using System;
using System.Linq;

namespace G11nSDK
{
    public class G11nFormatter
    {
        private G11nFormatter()
        {
        }

        /// <summary>
        /// Matches up to the first "}}"; in {{format 1234.5 'decimal' '2'}}, the value group is
        /// "1234.5 'decimal' '2'".
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex FORMAT_PATTERN = new System.Text.RegularExpressions.Regex("\\{\\{format(\\s+(?<value>.*?))?\\}\\}");
        /// <summary>
        /// A token is either text inside matching single or double quotes, or an unquoted number
        /// such as -12.5; both forms fill the same value group.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex FORMAT_CONTENT_PATTERN = new System.Text.RegularExpressions.Regex("((?<quot>['\"])(?<value>.*?)\\k<quot>)|(?<value>-?\\d+(?:\\.\\d+)?)");

        public static string FormatMAString(string content)
        {
            // These overloads fill in the current culture, the local time zone and no preferences.
            return FormatMAString(content, System.Globalization.CultureInfo.CurrentCulture, TimeZoneInfo.Local, null);
        }

        public static string FormatMAString(string content, System.Globalization.CultureInfo culture)
        {
            return FormatMAString(content, culture, TimeZoneInfo.Local, null);
        }

        public static string FormatMAString(string content, System.Globalization.CultureInfo culture, System.TimeZoneInfo timezone)
        {
            return FormatMAString(content, culture, timezone, null);
        }

        // public static method
        public static string FormatMAString(string content, System.Globalization.CultureInfo culture, System.TimeZoneInfo timezone, G11nUserPreferences preferences)
        {
            System.Text.RegularExpressions.MatchEvaluator evaluator = new System.Text.RegularExpressions.MatchEvaluator((m) =>
            {
                var groups = FORMAT_CONTENT_PATTERN.Matches(m.Groups["value"].Value);

                //  Group will have two, three, or four results
                //      - value
                //      - type
                //      - [option]
                //      - [placeholder if option is not applicable]
                if (groups.Count < 2 || groups.Count > 4)
                {
                    // The tag, braces included, is replaced by its inner text, so {{format 'x'}}
                    // becomes 'x'.
                    return m.Groups["value"].Value;
                }

                // Rejects stray text that the token pattern skipped, e.g. the x in {{format 1 x
                // 'integer'}}.
                if (!ValidateRegexResults(m.Groups["value"].Value, groups))
                {
                    return m.Groups["value"].Value;
                }

                var value = groups[0].Groups["value"].Value;
                var type = groups[1].Groups["value"].Value;
                var option = string.Empty;
                var placeholder = string.Empty;

                if (groups.Count > 2)
                {
                    option = groups[2].Groups["value"].Value;
                }

                if (groups.Count > 3)
                {
                    placeholder = groups[3].Groups["value"].Value;
                }

                // A fourth token only counts as a placeholder with the "default:" prefix. A third
                // token with that prefix is a placeholder with no option. An unprefixed fourth
                // token makes the tag print the raw value unformatted.
                if (placeholder.StartsWith("default:"))
                {
                    placeholder = placeholder.Substring("default:".Length);
                }
                else if (option.StartsWith("default:"))
                {
                    placeholder = option.Substring("default:".Length);
                    option = string.Empty;
                }
                else if (!string.IsNullOrEmpty(placeholder))
                {
                    return value;
                }

                // Preferences are normalized for each tag, so a null preferences object is
                // allowed.
                return GetFormattedString(type, value, option, placeholder, culture, timezone, TransformPreference(preferences));
            });

            // Text without tags is returned unchanged.
            return FORMAT_PATTERN.Replace(content, evaluator);
        }

        private static bool ValidateRegexResults(string text, System.Text.RegularExpressions.MatchCollection groups)
        {
            // Each gap between consecutive tokens must be empty or whitespace.
            for (var i = 1; i < groups.Count; i++)
            {
                var between = text.Substring(
                    groups[i - 1].Index + groups[i - 1].Length,
                    groups[i].Index - groups[i - 1].Index - groups[i - 1].Length
                );

                if (!string.IsNullOrWhiteSpace(between))
                {
                    return false;
                }
            }

            // Text before the first token must also be blank.
            if (!string.IsNullOrWhiteSpace(text.Substring(0, groups[0].Index)))
            {
                return false;
            }

            // Text after the last token must also be blank.
            if (!string.IsNullOrWhiteSpace(text.Substring(groups[groups.Count - 1].Index + groups[groups.Count - 1].Length)))
            {
                return false;
            }

            return true;
        }

        // private static method
        private static string GetFormattedString(string type, string value, string option, string placeholder, System.Globalization.CultureInfo culture, System.TimeZoneInfo timezone, G11nUserPreferences preferences)
        {
            Formatter formatter = null;
            var formattedString = value;

            switch (type)
            {
                case "datetime":
                    // A custom pattern is used only when both date and time preferences are set;
                    // otherwise the culture's "g" pattern applies.
                    if (string.IsNullOrEmpty(preferences.DateFormat) || string.IsNullOrEmpty(preferences.TimeFormat))
                    {
                        formatter = new DateTimeFormatter(culture, timezone, string.Empty);
                    }
                    else
                    {
                        formatter = new DateTimeFormatter(culture, timezone, preferences.DateFormat + " " + preferences.TimeFormat);
                    }
                    break;
                case "date":
                    // An empty DateFormat or TimeFormat leaves the base class to use the
                    // subclass's default pattern.
                    formatter = new DateFormatter(culture, timezone, preferences.DateFormat);
                    break;
                case "time":
                    formatter = new TimeFormatter(culture, timezone, preferences.TimeFormat);
                    break;
                case "integer":
                    formatter = new IntegerFormatter(culture, preferences.DecimalSeparator, preferences.ThousandSeparator);
                    break;
                case "decimal":
                    formatter = new DecimalFormatter(culture, preferences.DecimalSeparator, preferences.ThousandSeparator);
                    break;
                case "percentage":
                    formatter = new PercentageFormatter(culture, preferences.DecimalSeparator, preferences.ThousandSeparator);
                    break;
                case "boolean":
                    formatter = new BooleanFormatter(culture);
                    break;
                // An unknown type such as "money" leaves formatter null, which throws below and
                // takes the fallback path.
                default:
                    break;
            }

            try
            {
                if (formatter != null)
                {
                    formattedString = formatter.Format(value, option);
                }
                else
                {
                    throw new InvalidFormatException();
                }
            } 
            catch (Exception)
            {
                if (!string.IsNullOrEmpty(placeholder))
                {
                    formattedString = placeholder;
                }
            }

            return formattedString;
        }

        private static G11nUserPreferences TransformPreference(G11nUserPreferences current)
        {
            // Works on a copy with null members replaced by empty strings, so the caller's object
            // is never modified.
            var preferences = new G11nUserPreferences { 
                DateFormat = current?.DateFormat ?? string.Empty, 
                TimeFormat = current?.TimeFormat ?? string.Empty, 
                DecimalSeparator = current?.DecimalSeparator ?? string.Empty, 
                ThousandSeparator = current?.ThousandSeparator ?? string.Empty 
            };

            // Maps the "A" AM/PM token to .NET's "tt", so "h:mm A" renders like "3:05 PM";
            // unlisted values are used as .NET patterns as they are.
            switch (preferences.TimeFormat)
            {
                case "h:mmA":
                    preferences.TimeFormat = "h:mmtt";
                    break;
                case "h:mm A":
                    preferences.TimeFormat = "h:mm tt";
                    break;
                case "A h:mm":
                    preferences.TimeFormat = "tt h:mm";
                    break;
            }

            // Upper-case day and year tokens become .NET's lower-case ones; any other string is
            // used as a .NET pattern unchanged.
            switch (preferences.DateFormat)
            {
                case "DD-MM-YYYY":
                    preferences.DateFormat = "dd-MM-yyyy";
                    break;
                case "DD/MM/YYYY":
                    preferences.DateFormat = "dd/MM/yyyy";
                    break;
                case "DD.MM.YYYY":
                    preferences.DateFormat = "dd.MM.yyyy";
                    break;
                case "D/M/YYYY":
                    preferences.DateFormat = "d/M/yyyy";
                    break;
                case "D.MM.YYYY":
                    preferences.DateFormat = "d.MM.yyyy";
                    break;
                case "MM/DD/YYYY":
                    preferences.DateFormat = "MM/dd/yyyy";
                    break;
                case "MM/D/YYYY":
                    preferences.DateFormat = "MM/d/yyyy";
                    break;
                case "YYYY/MM/DD":
                    preferences.DateFormat = "yyyy/MM/dd";
                    break;
                case "YYYY-MM-DD":
                    preferences.DateFormat = "yyyy-MM-dd";
                    break;
                case "YYYY.MM.DD.":
                    preferences.DateFormat = "yyyy.MM.dd.";
                    break;
                default:
                    break;
            }

            return preferences;
        }
    }
}
