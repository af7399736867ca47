using System;
using App.Menus;
using VideoLogoRemover;
using Xunit;

public class LicenceTests
{
    [Fact]
    public void EditDistanceOfKnownPairs()
    {
        Levenshtein lev = new Levenshtein();
        Assert.Equal(3, lev.iLD("kitten", "sitting"));
        Assert.Equal(0, lev.iLD("same", "same"));
        Assert.Equal(4, lev.iLD("", "abcd"));
    }
}
