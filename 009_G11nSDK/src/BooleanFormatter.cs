/*
 * Renders any text as a localized Yes/No, True/False or 1/0. Format finds the culture's word set
 * by walking up its parent chain in a fixed table. Convert turns the trimmed content into a bool,
 * and the option then picks which pair of words is returned.
 */
using System;
using System.Collections.Generic;

namespace G11nSDK
{
    class BooleanFormatter : Formatter
    {
        // translation
        private static readonly Dictionary<System.Globalization.CultureInfo, string[]> translation = new Dictionary<System.Globalization.CultureInfo, string[]>
        {
            { System.Globalization.CultureInfo.InvariantCulture, new string[] {"Yes","No", "True", "False"} },
            { System.Globalization.CultureInfo.GetCultureInfo("en"), new string[] {"Yes", "No", "True", "False"} },
            { System.Globalization.CultureInfo.GetCultureInfo("fr"), new string[] {"Oui", "Non", "Vrai", "Faux"} },
            { System.Globalization.CultureInfo.GetCultureInfo("es"), new string[] {"Sí", "No", "Verdadero", "Falso"} },
            { System.Globalization.CultureInfo.GetCultureInfo("nl"), new string[] {"Ja", "Nee", "Waar", "Onwaar"} },
            { System.Globalization.CultureInfo.GetCultureInfo("pt"), new string[] {"Sim", "Não", "Verdadeiro", "Falso"} },
            { System.Globalization.CultureInfo.GetCultureInfo("de"), new string[] {"Ja", "Nein", "Wahr", "Falsch"} },
            { System.Globalization.CultureInfo.GetCultureInfo("it"), new string[] {"Sì", "No", "Vero", "Falso"} },
            { System.Globalization.CultureInfo.GetCultureInfo("ja"), new string[] {"はい", "いいえ", "真", "偽"} },
            { System.Globalization.CultureInfo.GetCultureInfo("zh"), new string[] {"是", "否", "真", "假"} },
        };

        // Constructor
        internal BooleanFormatter(System.Globalization.CultureInfo culture) : base(culture)
        {
        }

        // Usage:
        // - No options: Yes / No
        // - 1-0: 1 / 0
        // - true-false: true / false
        internal override string Format(string content, string option)
        {
            string[] texts;

            var culture = Culture;
            // For example, fr-CA falls back to fr; a culture with no listed ancestor ends at
            // InvariantCulture, which is in the table, so the loop stops.
            while (!translation.TryGetValue(culture, out texts))
            {
                culture = culture.Parent;
            }

            // Null, empty or whitespace-only content counts as false without calling Convert.
            var value = string.IsNullOrWhiteSpace(content) ? false : Convert(content.Trim());

            switch (option)
            {
                case "1-0": return value ? "1" : "0";
                case "true-false": return value ? texts[2] : texts[3];
                // Any other option, including empty, gives the Yes/No pair, e.g. "Oui"/"Non" for
                // fr.
                default: return value ? texts[0] : texts[1];
            }
        }

        /// <summary>
        /// 數值轉換成 boolean
        /// </summary>
        private bool Convert(string value)
        {
            decimal i;

            // Without a culture argument, this parses with the current thread culture; "0" and
            // "0.00" give false, while "2" or "-1" give true.
            if (decimal.TryParse(value, out i))
            {
                return !i.Equals(decimal.Zero);
            }
            else
            {
                bool b;

                // Accepts "true" or "false" in any letter case.
                if (bool.TryParse(value, out b))
                {
                    return b;
                }
                else
                {
                    // Any other non-empty text, such as "abc", counts as true.
                    return true;
                }
            }
        }
    }
}
