/*
 * Caller-set formatting choices; empty or null values leave the culture's own patterns and
 * separators in effect.
 */
namespace G11nSDK
{
    public class G11nUserPreferences
    {
        public string DateFormat { get; set; }

        public string TimeFormat { get; set; }

        public string DecimalSeparator { get; set; }

        public string ThousandSeparator { get; set; }
    }
}
