/*
 * Exercises the shop and main-menu scene that a new game opens in, so most tests click at once
 * without a load. Purchases spend PT (player tokens) or CT (country tokens) and save a flag per
 * item. Choices save a marker, and the clear buttons reset flags and choices but not balances. The
 * costs and the panels shown for short balances are fixed by the worked balances below.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The shop scene: characters, destinations, the main menu and the character stepper.</summary>
public class ShopTests
{
    [Fact]
    public void BuyingBugsSpendsNinetyTokensAndIsKeptAfterReload()
    {
        // Bugs costs 90, so 100 leaves 10, and the purchase is saved as "pb".
        NewGame(("PT", 100));
        Do("click UnlockChar.UnlockBugsFun");
        Assert.Equal("10", Text("UnlockChar.PlayerTokenText"));
        Assert.True(Shown("UnlockChar.BugS"));
        Assert.Equal(10, Saved<int>("PT"));
        Assert.True(Saved<bool>("pb"));
        // After Back, both the balance and the bought marker still show.
        Do("click UnlockChar.Back");
        Assert.Equal("10", Text("UnlockChar.PlayerTokenText"));
        Assert.True(Shown("UnlockChar.BugS"));
    }

    [Fact]
    public void AnExactBalancePaysAndABoughtCharacterIsNotChargedAgain()
    {
        NewGame(("PT", 90));
        // Tweety costs 25 (90 - 65). The second click charges nothing because Tweety is already
        // bought.
        Do("click UnlockChar.UnlockTweetyFun");
        Do("click UnlockChar.UnlockTweetyFun");
        Assert.Equal("65", Text("UnlockChar.PlayerTokenText"));
        // Taz costs 65, and the 65 left pays it exactly, leaving 0, so an exact balance is enough.
        Do("click UnlockChar.UnlockTazFun");
        Assert.Equal("0", Text("UnlockChar.PlayerTokenText"));
        Assert.True(Saved<bool>("pta"));
        Assert.True(Saved<bool>("ptw"));
    }

    [Fact]
    public void AShortBalanceBuysNothingAndOnlyBugsAndTweetyOpenThePanel()
    {
        NewGame(("PT", 64));
        // 64 is one short of Taz's 65. The purchase is refused silently, without the
        // DontHavePlayerToken panel.
        Do("click UnlockChar.UnlockTazFun");
        Assert.False(Shown("UnlockChar.DontHavePlayerToken"));
        // Bugs at 90 is also refused, but this time the panel opens. The balance stays 64 and
        // neither flag is saved.
        Do("click UnlockChar.UnlockBugsFun");
        Assert.True(Shown("UnlockChar.DontHavePlayerToken"));
        Assert.Equal("64", Text("UnlockChar.PlayerTokenText"));
        Assert.False(Saved<bool>("pta"));
        Assert.False(Saved<bool>("pb"));
        // A second new game checks Tweety: 24 is one short of 25, and its refusal opens the panel
        // too.
        NewGame(("PT", 24));
        Do("click UnlockChar.UnlockTweetyFun");
        Assert.True(Shown("UnlockChar.DontHavePlayerToken"));
        Assert.False(Saved<bool>("ptw"));
    }

    [Fact]
    public void ChoosingACharacterShowsItWithItsMarkerAndWallsAndIsKeptAfterReload()
    {
        NewGame();
        Do("click UnlockChar.SeclectTaz");
        Do("click UnlockChar.Back");
        // Choosing Taz saves 1 under "taz" and shows its character and marker. Lola, shown
        // otherwise, is hidden.
        Assert.Equal(1, Saved<int>("taz"));
        Assert.True(Shown("UnlockChar.TazChar"));
        Assert.True(Shown("UnlockChar.TazSel"));
        Assert.False(Shown("UnlockChar.LolaChar"));
        // Sixteen walls each carry the chosen character's picture, and all sixteen switch
        // together.
        foreach (var i in Enumerable.Range(0, 16))
        {
            Assert.True(Shown("UnlockChar.TazWall[" + i + "]"));
            Assert.False(Shown("UnlockChar.BugsWall[" + i + "]"));
        }
        // ResetStartButton keeps the chosen character shown.
        Do("click UnlockChar.ResetStartButton");
        Assert.True(Shown("UnlockChar.TazChar"));
    }

    [Fact]
    public void ClearAllLocksEveryCharacterAndChoosesLolaButKeepsTheTokens()
    {
        NewGame(("PT", 100));
        Do("click UnlockChar.UnlockBugsFun");
        Do("click UnlockChar.SeclectBugs");
        // ClearAll relocks the bought Bugs, makes Lola the choice with 1 saved under "lola", and
        // leaves the token balance at 10.
        Do("click UnlockChar.ClearAll");
        Assert.False(Shown("UnlockChar.BugS"));
        Assert.True(Shown("UnlockChar.LolaChar"));
        Assert.False(Shown("UnlockChar.BugsChar"));
        Assert.False(Saved<bool>("pb"));
        Assert.Equal(1, Saved<int>("lola"));
        Assert.Equal("10", Text("UnlockChar.PlayerTokenText"));
    }

    [Fact]
    public void ShopPanelsOpenAndClose()
    {
        NewGame();
        Do("click UnlockChar.CountryButton");
        Assert.True(Shown("UnlockChar.CountryMenu"));
        Do("click UnlockChar.CountryMenuBack");
        Assert.False(Shown("UnlockChar.CountryMenu"));
        Do("click UnlockChar.PlayersButton");
        // Opening the players view hides the shop menu, and BackToShopButton brings it back.
        Assert.False(Shown("UnlockChar.ShopMenu"));
        Do("click UnlockChar.BackToShopButton");
        Assert.True(Shown("UnlockChar.ShopMenu"));
    }

    [Fact]
    public void BuyingADestinationSpendsCountryTokensWonBefore()
    {
        NewGame(("CT", 100));
        // India costs 80 country tokens, so 100 leaves 20, and it is saved as "unin".
        Do("click UnlockCountry.UnlockIndiaFun");
        Assert.Equal("20", Text("UnlockCountry.CountryText"));
        Assert.True(Shown("UnlockCountry.INSBUTT"));
        Assert.Equal(20, Saved<int>("CT"));
        Assert.True(Saved<bool>("unin"));
    }

    [Fact]
    public void AShortCountryBalanceBuysNothingAndOnlyJapanOpensNoPanel()
    {
        NewGame(("CT", 60));
        // Japan is refused at 60 without any panel.
        Do("click UnlockCountry.UnlockJapanFun");
        Assert.False(Shown("UnlockCountry.DontHaveCountryToken"));
        // Las Vegas is refused with the DontHaveCountryToken panel, and its button stays hidden.
        Do("click UnlockCountry.UnlockLasVegasFun");
        Assert.True(Shown("UnlockCountry.DontHaveCountryToken"));
        Assert.False(Shown("UnlockCountry.LASBUTT"));
        Do("click UnlockCountry.UnlockAmesterdamFun");
        // Amsterdam costs 50: 60 leaves 10, and the second click charges nothing more.
        Do("click UnlockCountry.UnlockAmesterdamFun");
        Assert.Equal("10", Text("UnlockCountry.CountryText"));
        Assert.False(Saved<bool>("unjp"));
    }

    [Fact]
    public void TheChosenBoughtDestinationLoadsOnStart()
    {
        NewGame(("CT", 100));
        Do("click UnlockCountry.UnlockLasVegasFun");
        Do("click UnlockCountry.SelLA");
        Assert.True(Shown("UnlockCountry.LasVegasSel"));
        // Start loads the scene of the chosen and bought destination.
        Do("click UnlockCountry.StartButton");
        Assert.Equal("LAS VEGAS3", Engine.Scene);
    }

    [Fact]
    public void ADestinationNotBoughtCannotBeChosenAndLooneyWorldIsFree()
    {
        NewGame(("CT", 80));
        // India is not bought yet, so selecting it shows no marker.
        Do("click UnlockCountry.SelIN");
        Assert.False(Shown("UnlockCountry.IndiaSel"));
        // The 80 balance pays India's 80, after which the selection succeeds.
        Do("click UnlockCountry.UnlockIndiaFun");
        Do("click UnlockCountry.SelIN");
        Assert.True(Shown("UnlockCountry.IndiaSel"));
        // Looney World is chosen with a balance of 0, so it costs nothing.
        Do("click UnlockCountry.UnlockLooneyFun");
        Assert.True(Shown("UnlockCountry.LooneyWorldSel"));
        Do("click UnlockCountry.StartButton");
        Assert.Equal("LOONEY WORLD3", Engine.Scene);
    }

    [Fact]
    public void ClearAllDataForgetsPurchasesAndChoosesLooneyWorldAndTheWheelAndPanelsAnswer()
    {
        NewGame(("CT", 50));
        Do("click UnlockCountry.UnlockAmesterdamFun");
        Do("click UnlockCountry.SelAM");
        // ClearAllData falls back to Looney World and forgets "unam", so Amsterdam can no longer
        // be chosen.
        Do("click UnlockCountry.ClearAllData");
        Assert.True(Shown("UnlockCountry.LooneyWorldSel"));
        Do("click UnlockCountry.SelAM");
        Assert.False(Shown("UnlockCountry.AmterdamSel"));
        Assert.False(Saved<bool>("unam"));
        // BuyBugs and TweetyCC answer by playing their panel animations.
        Do("click UnlockCountry.BuyBugs");
        Assert.Equal("bugspanel", State("UnlockCountry.BugsPanel"));
        Do("click UnlockCountry.TweetyCC");
        Assert.Equal("ctweetypanel", State("UnlockCountry.TweetyPanel"));
        Do("click UnlockCountry.StartButton");
        Assert.Equal("LOONEY WORLD3", Engine.Scene);
        Do("load shop");
        // LoadSpinMenu on the shop scene loads the wheel scene.
        Do("click UnlockCountry.LoadSpinMenu");
        Assert.Equal("wheel", Engine.Scene);
    }

    [Fact]
    public void MainMenuPanelsAndCredits()
    {
        NewGame();
        Do("click menuscr.ShopButton");
        Assert.True(Shown("menuscr.Shop"));
        Assert.False(Shown("menuscr.OneStrat"));
        Do("click menuscr.PlayerButton");
        Assert.True(Shown("menuscr.PlayerShop"));
        Assert.False(Shown("menuscr.Shop"));
        Do("click menuscr.CreditsButton");
        Assert.True(Shown("menuscr.CreditsPanel"));
        Do("click credit.CreditOpen");
        Assert.True(Shown("credit.Credit"));
        // The internet reachability read here is the machine's real network state, so the assert
        // compares against it instead of a fixed value.
        Assert.Equal(Application.internetReachability == NetworkReachability.NotReachable, Shown("menuscr.NetConnectionImg"));
        Do("click credit.Run");
        Assert.Equal("Play Scene", Engine.Scene);
    }

    [Fact]
    public void TheClearButtonIsGoneAfterFirstProcessAndAfterARestart()
    {
        NewGame();
        Assert.True(Shown("menuscr.ClearAllButtonHolder"));
        // FirstProcess destroys the holder object itself.
        Do("click menuscr.FirstProcess");
        Assert.DoesNotContain(Engine.Objects, go => go.name == "menuscr.ClearAllButtonHolder");
        // Restarting on the same save folder keeps the saved data. After one frame the holder is
        // still absent, so the choice was persisted.
        Host.Start(Application.persistentDataPath);
        Do("frames 1");
        Assert.DoesNotContain(Engine.Objects, go => go.name == "menuscr.ClearAllButtonHolder");
        // InterOkBuutton asks the application to quit.
        Do("click menuscr.InterOkBuutton");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TheStepperHidesLeftAtTheStartAndRightAtTheEnd()
    {
        NewGame();
        Assert.False(Shown("Stepper.LeftButton"));
        // Each Right click moves the player list 100 to the left, and leaving the first position
        // shows the Left button.
        Do("click Stepper.Right");
        Assert.True(Shown("Stepper.LeftButton"));
        Assert.Equal(-100f, Find("Stepper.PlayerLists").transform.localPosition.x);
        // Four Right steps in all reach the last position, which hides Right. Four Left steps
        // return to the start, which hides Left and shows Right.
        for (var i = 0; i < 3; i++)
            Do("click Stepper.Right");
        Assert.False(Shown("Stepper.RightButton"));
        for (var i = 0; i < 4; i++)
            Do("click Stepper.Left");
        Assert.False(Shown("Stepper.LeftButton"));
        Assert.True(Shown("Stepper.RightButton"));
    }

    [Fact]
    public void CharacterButtonsLoadTheirScenes()
    {
        NewGame();
        foreach (var (button, scene) in new[] { ("PlayBugs", "play loonytune"), ("PlayTaz", "taz"), ("daffy", "daffy"),
            ("tweety", "tweety"), ("PlayLola", "lola"), ("backtomenunshop", "ShopnMenu") })
        {
            // Each click leaves the shop, so the shop is reloaded before the next button.
            Do("load shop");
            Do("click selectplayers." + button);
            Assert.Equal(scene, Engine.Scene);
        }
    }
}
