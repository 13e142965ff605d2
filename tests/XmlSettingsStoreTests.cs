using DataStorage;
using Xunit;

// The settings store (GlbLibSrv.GetSystemIni builds it at start-up) and its cipher.
public class XmlSettingsStoreTests
{
    [Fact]
    public void CipherRoundTripsUnderTheSameKey()
    {
        string stored = StringCrypEnCryp.Encrypt("Pwd=ş3cret", "key");
        Assert.DoesNotContain("3cret", stored);
        Assert.Equal("Pwd=ş3cret", StringCrypEnCryp.Decrypt(stored, "key"));
    }

    // The settings store's file, table and column names are hidden strings: the start-up read
    // stops at the first row filter built from them, at the ':' of the marker "hidden:66".
    [Fact]
    public void SettingsReadStopsAtTheHiddenNames()
    {
        var error = Assert.Throws<System.Data.SyntaxErrorException>(() => new GlbLibSrv().GetSystemIni());
        Assert.Contains("':' at position 7", error.Message);
    }
}
