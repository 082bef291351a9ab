using System.Globalization;
using System.Threading;
using DXFReader;
using Xunit;

public class StringExtensionTests
{
    [Fact]
    public void GoodTextIsConverted()
    {
        Assert.Equal(42, "42".ToInt());
        Assert.Equal(1.5f, "1.5".ToFloat());
        Assert.Equal(-2.25, "-2.25".ToDouble());
    }

    [Fact]
    public void NumbersWithADecimalPointReadAlikeUnderACommaCulture()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        // de-DE uses a comma as its decimal separator, so a parse that followed the current
        // culture would misread "1.5".
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(1.5f, "1.5".ToFloat());
            Assert.Equal(-2.25, "-2.25".ToDouble());
        }
        finally
        {
            // The thread's culture is put back even when an assert fails, so later tests on the
            // thread are unaffected.
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void BadTextGivesZero()
    {
        Assert.Equal(0, "4x".ToInt());
        Assert.Equal(0f, ((string)null).ToFloat());
        Assert.Equal(0d, "".ToDouble());
    }
}
