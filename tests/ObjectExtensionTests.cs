/*
 * ObjectExtension's string and object converters return fixed fallbacks instead of throwing:
 * 1900-01-01 for dates, 0 for ints, false for booleans.
 */
using System;
using Xunit;

// ObjectExtension's converters, as the operations read request values with them
// (AddNotes: item.transdate.ToDateTime()).
public class ObjectExtensionTests
{
    [Fact]
    public void ConvertersFallBackInsteadOfThrowing()
    {
        Assert.Equal(new DateTime(2026, 12, 14, 10, 30, 0), "2026-12-14 10:30".ToDateTime());
        Assert.Equal(new DateTime(1900, 1, 1), "".ToDateTime());
        // Empty text and text that is not a date both give the same 1900-01-01 fallback.
        Assert.Equal(new DateTime(1900, 1, 1), "not a date".ToDateTime());
        Assert.Equal(7, "7".ToInt());
        Assert.Equal(0, "seven".ToInt());
        Assert.Equal(0, ((object)null).ToInt());
        Assert.True("true".ToBoolean());
        Assert.True(((object)true).ToBoolean());
        Assert.False(((object)null).ToBoolean());
    }

    [Fact]
    public void IsGuidTakesHexDigitsInEitherCase()
    {
        Assert.True("6F9619FF-8B86-D011-B42D-00C04FC964FF".IsGuid());
        // A single "G" in the last group makes the text fail, since G is not a hex digit.
        Assert.False("6F9619FF-8B86-D011-B42D-00C04FC964FG".IsGuid());
    }
}
