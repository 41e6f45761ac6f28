/*
 * Abstract base that holds its own copy of a culture and declares a string Format operation.
 */
namespace G11nSDK
{
    abstract class Formatter
    {
        protected Formatter(System.Globalization.CultureInfo culture)
        {
            // Cloning keeps later caller changes out; a null culture throws here.
            this.Culture = culture.Clone() as System.Globalization.CultureInfo;
        }

        internal abstract string Format(string content, string option);

        protected System.Globalization.CultureInfo Culture { get; }
    }
}
