/*
 * Drives the play scenes through Play's helpers and asserts what a player would see. Each test
 * starts a new game on its own save folder, loads a scene, then sends commands through Do ("wait",
 * "click", "swipe", "collide", "trigger", "player", "frames"). It then checks object visibility,
 * Text contents, Animator states and values saved through ES2. Because time, input and the scene
 * are global, the assembly attribute in Play runs these tests one at a time. Spawned and
 * NextWallPose read the spawned walls and tiles by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The play scenes: pose walls, the end of a run, controls, the track, pause and cameras.</summary>
public class RunTests
{
    /// <summary>
    /// Only instantiated copies end in "(Clone)". Callers end a wall prefix with "[" so that the
    /// index in brackets follows, as in "wallspawner.wall1[5](Clone)".
    /// </summary>
    static GameObject[] Spawned(string prefix)
    {
        return Engine.Objects.Where(go => go.name.StartsWith(prefix) && go.name.EndsWith("(Clone)")).ToArray();
    }

    /// <summary>Waits for the next wall and gives the number of the pose that matches it.</summary>
    static int NextWallPose()
    {
        // Walls come every four seconds, so 4.1 seconds passes the first spawn with a small
        // margin.
        Do("wait 4.1");
        // Single also asserts that exactly one wall exists after one interval.
        var name = Spawned("wallspawner.wall1[").Single().name;
        // Takes the text between the brackets and adds one, because poses are numbered from 1:
        // "wall1[5](Clone)" gives "5" and so pose 6.
        return int.Parse(name.Substring(name.IndexOf('[') + 1, name.IndexOf(']') - name.IndexOf('[') - 1)) + 1;
    }

    [Fact]
    public void AWallComesEveryFourSecondsAndItsPoseScoresAndBanksTheWall()
    {
        // A main-wall total of 7 is saved first, so banking one wall must show and save 8.
        NewGame(("mw", 7));
        Do("load LOONEY WORLD3");
        Do("player 10");
        var pose = NextWallPose();
        // The new wall is placed at x 130.
        Assert.Equal(130f, Spawned("wallspawner.wall1[").Single().transform.position.x);
        // Clicking the matching pose counts the wall: WC (this run) becomes 1, the best score HWC
        // becomes 1, and the main-wall total becomes 7 + 1 = 8, both on screen and in the save.
        Do("click wallspawner.ActivatePose" + pose);
        Assert.Equal("1", Text("wallspawner.WC"));
        Assert.Equal("1", Text("wallspawner.HWC"));
        Assert.Equal("8", Text("wallspawner.MainWallCrossedText"));
        Assert.Equal(1, Saved<int>("HWC"));
        Assert.Equal(8, Saved<int>("mw"));
        // The csc panel does not appear at once after a right pose; it only shows after the
        // 2.1-second wait below.
        Assert.False(Shown("wallspawner.csc"));
        Do("wait 2.1");
        Assert.True(Shown("wallspawner.csc"));
        // After a reload, the collision scene's MwT text reads the saved total of 8.
        Do("load LOONEY WORLD3");
        Assert.Equal("8", Text("OutOnCollision.MwT"));
    }

    [Fact]
    public void AWrongPoseScoresNothing()
    {
        NewGame();
        Do("load LOONEY WORLD3");
        var pose = NextWallPose();
        // Adds one modulo 16 to get a different pose in 1 to 16: pose 3 gives 4, and pose 16 gives
        // 1.
        Do("click wallspawner.ActivatePose" + (pose % 16 + 1));
        Assert.Equal("0", Text("wallspawner.WC"));
        // Unlike the right pose, a wrong pose shows csc at once, and nothing is saved, so "mw"
        // loads as 0.
        Assert.True(Shown("wallspawner.csc"));
        Assert.Equal(0, Saved<int>("mw"));
    }

    [Fact]
    public void TheBestScoreOnlyRisesAndSurvivesAReload()
    {
        // A saved best of 5 must survive a run that scores only 1.
        NewGame(("HWC", 5));
        Do("load LOONEY WORLD3");
        Do("click wallspawner.ActivatePose" + NextWallPose());
        Assert.Equal("1", Text("wallspawner.WC"));
        Assert.Equal("5", Text("wallspawner.HWC"));
        Do("load LOONEY WORLD3");
        Assert.Equal("5", Text("wallspawner.HWC"));
        // ClearALL resets the saved best to 0.
        Do("click wallspawner.ClearALL");
        Assert.Equal(0, Saved<int>("HWC"));
    }

    [Fact]
    public void TheDestroyedClearButtonStaysGoneUntilClearAll()
    {
        NewGame();
        Do("load LOONEY WORLD3");
        // Destroying the button removes the object itself, and the reload that follows proves the
        // choice is remembered.
        Do("click wallspawner.DestroyClearButton");
        Assert.DoesNotContain(Engine.Objects, go => go.name == "wallspawner.Dest");
        Do("load LOONEY WORLD3");
        Assert.DoesNotContain(Engine.Objects, go => go.name == "wallspawner.Dest");
        // ClearALL forgets that choice, so the next load builds the button again.
        Do("click wallspawner.ClearALL");
        Do("load LOONEY WORLD3");
        Assert.Contains(Engine.Objects, go => go.name == "wallspawner.Dest");
    }

    [Fact]
    public void ACollisionPlaysTheFallAndATriggerOpensTheCrashPanelAndStopsTheCamera()
    {
        NewGame();
        Do("load INDIA3");
        Do("collide OutOnCollision");
        Assert.Equal("GoDown", State("OutOnCollision.GameOverPanel"));
        // The fall is either fall1 or fall2, and every other character must play the same one, so
        // the choice is made once for all five.
        var fall = State("OutOnCollision.FallBuges");
        Assert.Contains(fall, new[] { "fall1", "fall2" });
        foreach (var character in new[] { "FallDaffy", "FallTaz", "FallTweety", "FallLola" })
            Assert.Equal(fall, State("OutOnCollision." + character));
        // The trigger is a separate event from the collision: it shows the crash panel, hides the
        // poses and disables the cameras component.
        Do("trigger OutOnCollision");
        Assert.True(Shown("OutOnCollision.CrashPanel"));
        Assert.False(Shown("OutOnCollision.PoseGroup"));
        Assert.False(Find("OutOnCollision.cam").GetComponent<cameras>().enabled);
    }

    [Fact]
    public void FiftyCrossedWallsTradeForATicketThatReachesTheWheel()
    {
        // 120 walls minus 50 for one ticket leaves 70, and the 2 saved tickets become 3 on the
        // wheel scene.
        NewGame(("mw", 120), ("ticketSD", 2));
        Do("load JAPAN3");
        Do("click OutOnCollision.ExchangeCrossedWallWithTickets");
        Assert.Equal("70", Text("OutOnCollision.MwT"));
        // A null state means the warning animation never played.
        Assert.Null(State("OutOnCollision.DontEnoughMainWallCrossed"));
        Assert.Equal(70, Saved<int>("mw"));
        Do("load wheel");
        Assert.Equal("3", Text("wheelspin1.TicketText"));
    }

    [Fact]
    public void OnlyATradeRefusedForFewerThanFiftyWallsWarns()
    {
        NewGame(("mw", 99));
        Do("load JAPAN3");
        // The first trade takes 99 down to 49 without a warning. The second is refused because 49
        // is under 50, so only it plays "comeandgo". The one ticket saved comes from the first
        // trade alone.
        Do("click OutOnCollision.ExchangeCrossedWallWithTickets");
        Assert.Null(State("OutOnCollision.DontEnoughMainWallCrossed"));
        Do("click OutOnCollision.ExchangeCrossedWallWithTickets");
        Assert.Equal("comeandgo", State("OutOnCollision.DontEnoughMainWallCrossed"));
        Assert.Equal("49", Text("OutOnCollision.MwT"));
        Assert.Equal(1, Saved<int>("ticketSD"));
    }

    [Fact]
    public void SwipesAndButtonsMoveTheLaneJumpAndDuck()
    {
        NewGame();
        Do("load LOONEY WORLD3");
        var player = GameObject.FindGameObjectWithTag("player").transform;
        // A mostly horizontal swipe of +200 moves the player to lane z -1.4, and the Left button
        // moves it back to 0, so lanes are 1.4 apart.
        Do("swipe 200 10");
        Assert.Equal(-1.4f, player.position.z);
        Assert.Equal("Swipe L", State("SwipeControl.Charactor"));
        Do("click SwipeControl.Left");
        Assert.Equal(0f, player.position.z);
        Assert.Equal("Swipe R", State("SwipeControl.Charactor"));
        // An upward swipe plays one of the jumps j1 to j6 together with the fixed BugsJumpHigh and
        // carControllup states.
        Do("swipe 0 200");
        Assert.Matches("^j[1-6]$", State("SwipeControl.Charactor"));
        Assert.Equal("BugsJumpHigh", State("SwipeControl.Charactor2"));
        Assert.Equal("carControllup", State("SwipeControl.CarControll"));
        // The Down button ducks with d2 or d4, as a downward swipe does.
        Do("click SwipeControl.Down");
        Assert.Matches("^d[24]$", State("SwipeControl.Charactor"));
        Assert.Equal("carControllDw", State("SwipeControl.CarControll"));
    }

    [Fact]
    public void ASlowOrShortSwipeDoesNothingAndTheLargerAxisDecides()
    {
        NewGame();
        Do("load LOONEY WORLD3");
        var player = GameObject.FindGameObjectWithTag("player").transform;
        // The 200-unit swipe given 30 as its third argument is the slow case, and the 30-unit
        // swipe is the short case. Neither plays any animation, so the state stays null.
        Host.Swipe(200f, 0f, 30);
        Do("swipe 30 0");
        Assert.Null(State("SwipeControl.Charactor"));
        // Here y (-300) outweighs x (100), so the player ducks and stays in lane 0.
        Do("swipe 100 -300");
        Assert.Matches("^d[24]$", State("SwipeControl.Charactor"));
        Assert.Equal(0f, player.position.z);
    }

    [Fact]
    public void TheTimedTrackLaysTilesInArrayOrderAlongXAndStartsAgainAfterTheLast()
    {
        NewGame();
        Do("load LOONEY WORLD3");
        // After 3.3 seconds the first two tiles lie 75 apart along x, both children of the
        // spawner.
        Do("wait 3.3");
        var spawner = Find("tilespwaner").transform;
        Assert.Equal(0f, Find("tilespwaner.tile[0](Clone)").transform.position.x);
        Assert.Equal(75f, Find("tilespwaner.tile[1](Clone)").transform.position.x);
        Assert.Same(spawner, Find("tilespwaner.tile[1](Clone)").transform.parent);
        // Do returns the reports of the run, so this checks that no error was logged while the
        // track wrapped.
        Assert.DoesNotContain("error", Do("wait 16"));
        // The second tile[0] lies at 1200, which is 16 steps of 75 past the first.
        Assert.Equal(new[] { 0f, 1200f }, Spawned("tilespwaner.tile[0]").Select(tile => tile.transform.position.x));
    }

    [Theory]
    [InlineData("LAS VEGAS3", "tsForLasVegas", 487.317f)]
    [InlineData("INDIA3", "tsForIndia", 461.9093f)]
    [InlineData("JAPAN3", "tsForJapan", 510.9343f)]
    [InlineData("AMSTERDAM3", "tsForAmserdam", 445.5069f)]
    public void ADestinationTrackAddsATileAsThePlayerPassesTheNewest(string scene, string spawner, float length)
    {
        NewGame();
        Do("load " + scene);
        // Loading lays exactly one tile. The scene's tile length comes from the InlineData, for
        // example 461.9093 for INDIA3.
        Assert.Single(Spawned(spawner));
        Do("player 1");
        Do("frames 3");
        Assert.Equal(new[] { 0f, length }, Spawned(spawner).Select(tile => tile.transform.position.x));
        // Moving the player just past the newest tile at x = length adds the next tile at 2 ×
        // length.
        Do("player " + (length + 1));
        Assert.Equal(2 * length, Spawned(spawner).Last().transform.position.x);
    }

    [Fact]
    public void PauseHoldsGameTimeAndResumeFreesIt()
    {
        NewGame();
        Do("load tweety");
        Do("click PauseAndResume.PauseAndResumeMenu");
        Assert.True(Shown("PauseAndResume.PauseAndResumePanel"));
        Do("click PauseAndResume.PauseButton");
        // While paused, ten seconds pass without any wall, because game time stands still at a
        // time scale of 0.
        Do("wait 10");
        Assert.Empty(Spawned("wallspawner.wall1["));
        Do("click PauseAndResume.ResumeButton");
        Assert.False(Shown("PauseAndResume.PauseAndResumePanel"));
        // After resuming, one four-second interval brings exactly one wall.
        Do("wait 4.1");
        Assert.Single(Spawned("wallspawner.wall1["));
    }

    [Fact]
    public void ThePlaySceneRunsAtOnePointTwo()
    {
        NewGame();
        Do("load Play Scene");
        // Resetting the scale after the load and running one frame shows that the scene sets 1.2
        // during a frame, not just once at load.
        Time.timeScale = 1f;
        Do("frames 1");
        Assert.Equal(1.2f, Time.timeScale);
    }

    [Fact]
    public void TheCameraSwitchLeavesOneCameraOn()
    {
        NewGame();
        Do("load lola");
        // Each button turns one camera off and the other on, so exactly one is shown after either
        // click.
        Do("click ToOffPostPro.ToOfCam");
        Assert.False(Shown("ToOffPostPro.Cam1st"));
        Assert.True(Shown("ToOffPostPro.Cam2nd"));
        Do("click ToOffPostPro.ToOnCam");
        Assert.True(Shown("ToOffPostPro.Cam1st"));
        Assert.False(Shown("ToOffPostPro.Cam2nd"));
    }

    [Fact]
    public void AWallTriggerShowsOneOfItsTwoPictures()
    {
        NewGame();
        Do("load daffy");
        Do("trigger wall1");
        // Exactly one of a1 and b1 is shown.
        Assert.NotEqual(Shown("wall1.a1"), Shown("wall1.b1"));
        Do("click wall1.DeAct");
        Assert.False(Shown("wall1.aa1") || Shown("wall1.bb1"));
        // ActImage shows the WrongePhoto picture.
        Do("click wall1.ActImage");
        Assert.True(Shown("wall1.WrongePhoto"));
    }
}
