/*
 * Checks the wheel scene: the ticket-paid mini and combo wheels, the practice wheel, and the
 * arrow-key wheel with its motion blur material. WheelWith saves tickets and both token balances
 * and then loads the scene. The spin tests read the landed segment from an Animator state or a
 * text and look up the expected payout in the tables. Segments missing from a table pay nothing,
 * through GetValueOrDefault.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;
using static Play;

/// <summary>The wheel scene: ticket wheels, the practice wheel and the wheel turned by the arrow keys.</summary>
public class WheelTests
{
    /// <summary>
    /// Mini-wheel token payouts by segment. Segment 4 pays two tickets instead, as the spin test
    /// checks.
    /// </summary>
    static readonly Dictionary<int, int> MiniPlayerTokens = new Dictionary<int, int> { [2] = 1, [3] = 8, [6] = 3, [8] = 8 };
    static readonly Dictionary<int, int> MiniCountryTokens = new Dictionary<int, int> { [5] = 5, [7] = 5 };
    /// <summary>
    /// Combo-wheel payouts by segment. Segment 7 pays seven tickets, taking 20 - 5 = 15 up to 22.
    /// </summary>
    static readonly Dictionary<int, int> ComboPlayerTokens = new Dictionary<int, int> { [2] = 6, [8] = 10 };
    static readonly Dictionary<int, int> ComboCountryTokens = new Dictionary<int, int> { [4] = 20, [6] = 30 };

    static void WheelWith(int tickets, int playerTokens = 0, int countryTokens = 0)
    {
        NewGame(("ticketSD", tickets), ("PT", playerTokens), ("CT", countryTokens));
        Do("load wheel");
    }

    [Fact]
    public void AMiniSpinCostsATicketPaysItsSegmentAndSoundsAfterTheSpin()
    {
        WheelWith(1, 10, 10);
        // The spin costs the one ticket, leaving 0. Landing on 4 pays 2. On 3, for example, PT
        // rises from 10 to 18 and CT stays 10.
        Do("click wheelspin1.Spin");
        var segment = int.Parse(State("wheelspin1.wheel1"));
        var tickets = segment == 4 ? 2 : 0;
        Assert.Equal(tickets.ToString(), Text("wheelspin1.TicketText"));
        Assert.Equal(tickets, Saved<int>("ticketSD"));
        Assert.Equal((10 + MiniPlayerTokens.GetValueOrDefault(segment)).ToString(), Text("UnlockChar.PlayerTokenText"));
        Assert.Equal(10 + MiniPlayerTokens.GetValueOrDefault(segment), Saved<int>("PT"));
        Assert.Equal(10 + MiniCountryTokens.GetValueOrDefault(segment), Saved<int>("CT"));
        var win = Find("wheelspin1.OnAchivment").GetComponent<AudioSource>();
        var loss = Find("wheelspin1.OnFail").GetComponent<AudioSource>();
        // No sound plays within eight seconds. By 12.1 seconds exactly one has played: the fail
        // sound on segment 1, the achievement sound otherwise.
        Do("wait 8");
        Assert.Equal(0, win.playCount + loss.playCount);
        Do("wait 4.1");
        Assert.Equal(segment == 1 ? 0 : 1, win.playCount);
        Assert.Equal(segment == 1 ? 1 : 0, loss.playCount);
    }

    [Fact]
    public void AMiniSpinWithNoTicketsIsRefused()
    {
        WheelWith(0);
        Do("click wheelspin1.Spin");
        Assert.True(Shown("wheelspin1.DontHaveTicket"));
        // A null wheel state shows that the wheel never turned.
        Assert.Null(State("wheelspin1.wheel1"));
        Do("click wheelspin1.DeactDontHaveTickets");
        Assert.False(Shown("wheelspin1.DontHaveTicket"));
    }

    [Fact]
    public void AComboSpinCostsFiveTicketsAndPaysItsSegment()
    {
        WheelWith(20);
        Do("click wheelspin1.Spin2");
        // The combo wheel's state is "cwheel" followed by the segment number.
        var segment = int.Parse(State("wheelspin1.wheel2").Substring("cwheel".Length));
        // Both token balances start at 0, so they must equal the table entries.
        Assert.Equal(segment == 7 ? 22 : 15, Saved<int>("ticketSD"));
        Assert.Equal(ComboPlayerTokens.GetValueOrDefault(segment), Saved<int>("PT"));
        Assert.Equal(ComboCountryTokens.GetValueOrDefault(segment).ToString(), Text("UnlockCountry.CountryText"));
        Assert.False(Shown("wheelspin1.DontHaveTicketCOMBO"));
    }

    [Fact]
    public void AComboSpinNeedsFiveTicketsAndTellsWhenFewerThanFiveRemain()
    {
        // Four tickets are under the combo cost of 5, so nothing spins and the balance stays 4.
        WheelWith(4);
        Do("click wheelspin1.Spin2");
        Assert.Null(State("wheelspin1.wheel2"));
        Assert.True(Shown("wheelspin1.DontHaveTicketCOMBO"));
        Assert.Equal("4", Text("wheelspin1.TicketText"));
        // Nine tickets pay for one spin, leaving 4 (or 11 on segment 7). The panel must show
        // exactly when fewer than five remain.
        WheelWith(9);
        Do("click wheelspin1.Spin2");
        Assert.Equal(Saved<int>("ticketSD") < 5, Shown("wheelspin1.DontHaveTicketCOMBO"));
    }

    [Fact]
    public void TheComboWheelUnlocksAtTwentyTicketsWithoutTakingThem()
    {
        // At 19 tickets the combo wheel stays locked and the info panel opens.
        WheelWith(19);
        Do("click wheelspin1.UnlockComboPanelFun");
        Assert.True(Shown("wheelspin1.infopanel"));
        Assert.True(Shown("wheelspin1.ComboUnlockPanel"));
        WheelWith(20);
        Do("click wheelspin1.UnlockComboPanelFun");
        // At 20 the panel closes and "purCW" is saved. The reload keeps it unlocked and shows all
        // 20 tickets, so unlocking spends none.
        Assert.False(Shown("wheelspin1.ComboUnlockPanel"));
        Assert.True(Saved<bool>("purCW"));
        Do("load wheel");
        Assert.False(Shown("wheelspin1.ComboUnlockPanel"));
        Assert.Equal("20", Text("wheelspin1.TicketText"));
    }

    [Fact]
    public void WheelButtonsTopUpClearAndOpenPanels()
    {
        WheelWith(3);
        // The button sets both token balances to 1000.
        Do("click wheelspin1.ADDALLVAlUEFORCHEAKINGPURPOSE");
        Assert.Equal("1000", Text("UnlockChar.PlayerTokenText"));
        Assert.Equal(1000, Saved<int>("CT"));
        // ClearALL zeroes tickets, PT and CT.
        Do("click wheelspin1.ClearALL");
        Assert.Equal("0", Text("wheelspin1.TicketText"));
        Assert.Equal(0, Saved<int>("PT"));
        Assert.Equal(0, Saved<int>("CT"));
        Do("click wheelspin1.MINIWHeelFun");
        Do("click wheelspin1.ComboWheelFun");
        Do("click wheelspin1.RateMenuFun");
        Assert.True(Shown("wheelspin1.MiniWheel") && Shown("wheelspin1.ComboWheel") && Shown("wheelspin1.RateMenu"));
        // AudioTester plays the achievement sound once.
        Do("click wheelspin1.AudioTester");
        Assert.Equal(1, Find("wheelspin1.OnAchivment").GetComponent<AudioSource>().playCount);
        Do("click wheelspin1.BackToShop");
        Assert.Equal("shop", Engine.Scene);
    }

    [Fact]
    public void ThePracticeWheelPaysIntoUnsavedBalances()
    {
        // Expected player tokens, country tokens and tickets after one practice spin. A fresh
        // scene shows 9 tickets, so most segments leave 8 (one ticket spent), while 4 and 6 leave
        // 9.
        var spin = new Dictionary<int, (int player, int country, int tickets)>
        {
            [1] = (2, 0, 8), [2] = (0, 4, 8), [3] = (0, 0, 8), [4] = (0, 0, 9), [5] = (0, 0, 8), [6] = (0, 0, 9), [7] = (2, 0, 8), [8] = (0, 1, 8)
        };
        // The saved balance of 0 tickets does not affect the practice wheel's own balance.
        WheelWith(0);
        Do("click wheelspin2.Spin");
        var segment = int.Parse(Text("wheelspin2.ResultText"));
        Assert.Equal(segment.ToString(), State("wheelspin2.wheel1"));
        Assert.Equal("PlayerToken" + spin[segment].player, Text("wheelspin2.PlayerTokenText"));
        Assert.Equal("CountryToken" + spin[segment].country, Text("wheelspin2.CountryTokenText"));
        Assert.Equal(spin[segment].tickets.ToString(), Text("wheelspin2.TicketCountText"));
        // The practice combo spin costs 5 and pays 6 on result 4 or 1 on result 6. Starting from
        // 9, a result of 4 gives 9 - 5 + 6 = 10.
        Do("click wheelspin2.Spin2");
        Assert.Equal(spin[segment].tickets - 5 + (Text("wheelspin2.ResultText") == "4" ? 6 : Text("wheelspin2.ResultText") == "6" ? 1 : 0),
            int.Parse(Text("wheelspin2.TicketCountText")));
        // After a reload the practice balances start over at 9 tickets and 0 tokens, so they were
        // never saved.
        Do("load wheel");
        Assert.Equal("9", Text("wheelspin2.TicketCountText"));
        Assert.Equal("PlayerToken0", Text("wheelspin2.PlayerTokenText"));
    }

    [Fact]
    public void TheArrowKeysTurnTheWheelAndItsBlurFollowsUpToTheClamp()
    {
        WheelWith(0);
        var material = WheelMaterial();
        var rigidbody = Find("ExampleWheelController").GetComponent<Rigidbody>();
        var motionAmount = Shader.PropertyToID("_MotionAmount");
        // Holding Up raises the blur amount to 0.2, checked to three decimals. Holding it 60 more
        // leaves the wheel at angular velocity -100 on x and the blur at its clamp of 0.25.
        Do("hold UpArrow 10");
        Assert.Equal(0.2, material.GetFloat(motionAmount), 3);
        Do("hold UpArrow 60");
        Assert.Equal(-100.0, rigidbody.angularVelocity.x, 3);
        Assert.Equal(0.25, material.GetFloat(motionAmount), 3);
        // Holding Down long enough drives the blur to the opposite clamp, -0.25.
        Do("hold DownArrow 100");
        Assert.Equal(-0.25, material.GetFloat(motionAmount), 3);
    }

    static Material WheelMaterial()
    {
        // Reads the material from the renderer on the wheel's motion-vector object.
        return Find("ExampleWheelController.motionVectorRenderer").GetComponent<Renderer>().material;
    }

    [Fact]
    public void TheWheelsMaterialComesFromTheFactoryAndIsDisposedWithTheScene()
    {
        WheelWith(0);
        var material = WheelMaterial();
        Assert.Equal("PostFX - Wheel Motion Blur", material.name);
        // The material is kept out of saved scenes through DontSave.
        Assert.Equal(HideFlags.DontSave, material.hideFlags);
        // Reloading disposes the scene's material factory, which destroys each cached material.
        // The old material then converts to false, and the new scene has its own live one.
        Do("load wheel");
        Assert.False(material);
        Assert.NotSame(material, WheelMaterial());
        Assert.True(WheelMaterial());
    }

    [Fact]
    public void TheMaterialFactoryKeepsOneMaterialPerShaderAndRefusesAnUnknownShaderEachTime()
    {
        NewGame();
        var factory = new MaterialFactory();
        // Two requests for the same shader return the same material instance.
        Assert.Same(factory.Get(Scenes.WheelShader), factory.Get(Scenes.WheelShader));
        // An unknown shader throws ArgumentException on every request, not just the first.
        Assert.Throws<ArgumentException>(() => factory.Get("Hidden/No Such Shader"));
        Assert.Throws<ArgumentException>(() => factory.Get("Hidden/No Such Shader"));
    }
}
