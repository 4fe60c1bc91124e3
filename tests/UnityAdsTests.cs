/*
 * Checks UnityAds by launching the example's entry point with chosen arguments and matching the
 * console lines it prints. Run first replaces managerdata's shared static store and sets the
 * stub's static Result, so counts start at zero and every ad ends as the test chose.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine.Advertisements;
using Xunit;

public class UnityAdsTests
{
    // Runs the start on a new managerdata, every ad ending as result, and returns the lines it printed.
    private static string[] Run(ShowResult result, params string[] args)
    {
        managerdata.manager = new managerdata();
        Advertisement.Result = result;
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // Runs the top-level program with args as its one string[] parameter, so the output must
        // already be redirected to be captured.
        typeof(UnityAds).Assembly.EntryPoint.Invoke(null, new object[] { args });
        Console.SetOut(console);
        // Splitting into lines lets Assert.Contains match each printed line whole.
        return output.ToString().Split(Environment.NewLine);
    }

    [Fact]
    public void FinishedCoinAdsAddCoins()
    {
        var lines = Run(ShowResult.Finished, "ShowRewardedAdSaveCoins", "ShowRewardedAdSaveCoins");

        // Two finished coin ads print 200, so each adds 100; keys print empty because that Text is
        // never written.
        Assert.Contains("ShowRewardedAdSaveCoins: coins 200, keys , popup Coungrulation you get 100 coins", lines);
    }

    [Fact]
    public void FinishedKeyAdsAddKeysUntilTheCap()
    {
        var lines = Run(ShowResult.Finished, Enumerable.Repeat("ShowRewardedAdSaveKey", 35).ToArray());

        // Thirty-five ads at 3 keys each would give 105, so reaching 102 means 34 were granted and
        // one was refused once the count passed 100.
        Assert.Equal(102, managerdata.manager.getkey());
        Assert.Contains("ShowRewardedAdSaveKey: coins , keys 102, popup Coungrulation you get 3 keys", lines);
        Assert.Contains("ShowRewardedAdSaveKey: coins , keys 102, popup if you key more than 100 you can't this fiture", lines);
    }

    [Fact]
    public void NormalAdIsShown()
    {
        Assert.Contains("Ad shown: video", Run(ShowResult.Finished, "ShowNormalAd"));
    }

    [Theory]
    [InlineData(ShowResult.Skipped, "Please dont skip ads to get keys", "Please dont skip ads to get coins")]
    [InlineData(ShowResult.Failed, "Please, chek your internet connections", "Please, chek your internet connections")]
    public void UnfinishedAdsGrantNothing(ShowResult result, string keyPopup, string coinPopup)
    {
        var lines = Run(result, "ShowRewardedAdSaveKey", "ShowRewardedAdSaveCoins");

        Assert.Contains("ShowRewardedAdSaveKey: coins , keys , popup " + keyPopup, lines);
        Assert.Contains("ShowRewardedAdSaveCoins: coins , keys , popup " + coinPopup, lines);
        // A sum of zero shows that neither coins nor keys were granted.
        Assert.Equal(0, managerdata.manager.getkey() + managerdata.manager.Getcoin());
    }

    [Fact]
    public void NoAdIsShownWhenNoneIsReady()
    {
        // Ready is static and shared by every test, so finally restores it or later tests would
        // find no ad ready.
        Advertisement.Ready = false;
        try
        {
            Assert.DoesNotContain("Ad shown: video", Run(ShowResult.Finished, "ShowNormalAd", "ShowRewardedAdSaveCoins"));
            Assert.Equal(0, managerdata.manager.Getcoin());
        }
        finally
        {
            Advertisement.Ready = true;
        }
    }
}
