using Xunit;

public class UnicodeToKrutidevTests
{
    [Fact]
    public void ConvertsByTheTableReordersShortIAndRephAndLeavesOtherTextAlone()
    {
        // Table: consonants, a vowel-bar letter, a matra, a half form and the ra-stroke.
        Assert.Equal("dk[k", UnicodeToKrutidev.UnicodeToKrutiDev("काख"));
        Assert.Equal("izdk'k", UnicodeToKrutidev.UnicodeToKrutiDev("प्रकाश"));
        // The short i-matra goes before its whole consonant cluster.
        Assert.Equal("fgUnh", UnicodeToKrutidev.UnicodeToKrutiDev("हिन्दी"));
        Assert.Equal("fLFkj", UnicodeToKrutidev.UnicodeToKrutiDev("स्थिर"));
        // The reph goes after its syllable, matras included.
        Assert.Equal("deZ", UnicodeToKrutidev.UnicodeToKrutiDev("कर्म"));
        Assert.Equal("dk;Z", UnicodeToKrutidev.UnicodeToKrutiDev("कार्य"));
        // Text already in a legacy font encoding, and Latin text, come out as they went in.
        Assert.Equal("ç¹ÜæÇ¸è 2", UnicodeToKrutidev.UnicodeToKrutiDev("ç¹ÜæÇ¸è 2"));
        Assert.Equal("Player 1 - ₹ 600", UnicodeToKrutidev.UnicodeToKrutiDev("Player 1 - ₹ 600"));
    }
}
