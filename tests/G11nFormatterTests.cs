/*
 * Checks the template formatter, which replaces {{format value 'type' 'options' 'default:...'}}
 * placeholders inside a string. A fixed en-US culture and a fixed +2 hour zone keep the expected
 * text independent of the machine. The cases cover dates shifted into that zone, numbers,
 * percentages, booleans, shortened numbers using each culture's abbreviations, and user-preference
 * overrides. They also cover default text for bad input and placeholders left alone when they do
 * not parse.
 */
using System;
using System.Globalization;
using G11nSDK;
using Xunit;

public class G11nFormatterTests
{
    static readonly CultureInfo En = new CultureInfo("en-US");
    /// <summary>
    /// The custom zone has no daylight rule, so 03:04Z always shows as 5:04 AM.
    /// </summary>
    static readonly TimeZoneInfo Plus2 = TimeZoneInfo.CreateCustomTimeZone("Plus2", TimeSpan.FromHours(2), "Plus2", "Plus2");

    /// <summary>
    /// A null culture falls back to en-US; null preferences are passed through unchanged.
    /// </summary>
    static string F(string text, CultureInfo culture = null, G11nUserPreferences prefs = null)
        => G11nFormatter.FormatMAString(text, culture ?? En, Plus2, prefs);

    [Fact]
    public void FormatsSeveralPlaceholdersOfDifferentTypes()
    {
        var text = "On {{format '2020-01-02T03:04:05Z' 'date'}} we sold {{format 1234 'integer'}} items, {{format 0.25 'percentage'}} more, paid: {{format 1 'boolean'}}.";
        // The percentage is expected in the runtime's own "P0" form for the culture rather than as
        // a literal string.
        Assert.Equal("On 1/2/2020 we sold 1,234 items, " + 0.25.ToString("P0", En) + " more, paid: Yes.", F(text));
    }

    [Theory]
    [InlineData("{{format '2020-01-02T23:04:05Z' 'datetime'}}", "1/3/2020 1:04 AM")]
    [InlineData("{{format '2020-01-02T23:04:05Z' 'datetime' 'no-timezone'}}", "1/2/2020 11:04 PM")]
    [InlineData("{{format '2020-01-02T03:04:05Z' 'time'}}", "5:04 AM")]
    [InlineData("{{format 1234567.891 'decimal' '2'}}", "1,234,567.89")]
    [InlineData("{{format 1234567.891 'decimal' '2,shorten'}}", "1.23M")]
    [InlineData("{{format 1234.5 'decimal'}}", "1,234.50")]
    [InlineData("{{format 0 'boolean' '1-0'}}", "0")]
    [InlineData("{{format 'true' 'boolean' 'true-false'}}", "True")]
    public void FormatsEachType(string text, string expected)
    {
        Assert.Equal(expected, F(text));
    }

    [Fact]
    public void ShortensWithTheCultureAbbreviations()
    {
        // de-DE brings both its comma and its "Mio." suffix; 500 is not shortened and keeps its
        // two decimals.
        Assert.Equal("1,50 Mio.", F("{{format 1500000 'decimal' '2,shorten'}}", new CultureInfo("de-DE")));
        Assert.Equal("500.00", F("{{format 500 'decimal' '2,shorten'}}"));
    }

    [Fact]
    public void UserPreferencesReplaceDateTimeFormatsAndSeparators()
    {
        var prefs = new G11nUserPreferences { DateFormat = "DD.MM.YYYY", TimeFormat = "h:mm A", DecimalSeparator = ",", ThousandSeparator = " " };
        // Date tokens such as DD.MM.YYYY and the separators from the preferences replace the
        // culture's own patterns.
        Assert.Equal("02.01.2020 5:04 AM", F("{{format '2020-01-02T03:04:05Z' 'datetime'}}", null, prefs));
        Assert.Equal("1 234,50", F("{{format 1234.5 'decimal' '2'}}", null, prefs));
    }

    [Theory]
    [InlineData("{{format 'abc' 'integer' 'default:n/a'}}", "n/a")]
    [InlineData("{{format 'abc' 'date' '' 'default:none'}}", "none")]
    [InlineData("{{format 12 'unknown' 'default:?'}}", "?")]
    public void DefaultPlaceholderOnBadInput(string text, string expected)
    {
        Assert.Equal(expected, F(text));
    }

    [Theory]
    [InlineData("{{format 'abc' 'integer'}}", "abc")]
    [InlineData("{{format 12 'integer' 'x' 'y'}}", "12")]
    [InlineData("{{format 12}}", "12")]
    [InlineData("{{format 12 junk 'integer'}}", "12 junk 'integer'")]
    public void PlaceholderLeftWhenItDoesNotParse(string text, string expected)
    {
        Assert.Equal(expected, F(text));
    }
}
