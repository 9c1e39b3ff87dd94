/*
 * Checks one rule at a time, mostly by forcing GameControllerScript statics into a state and then
 * pressing a command or waiting a frame, so no rule has to be played up to. Tables written in the
 * tests (pays, nudges, step numbers) are walked entry by entry, each against the trail step it
 * belongs to. Tests whose outcome is random either check a range or repeat many times, forcing the
 * state again before each try. The feature trail's features are reached by starting trail1 at 6 to
 * 15 and collecting, or pressing lo.
 */
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : GameTest
{
    // What each fruit from cherry to diamond pays, in the order of the cash trail's steps from 6 up.
    private static int[] pays = {1, 2, 5, 10, 15, 20, 30, 50, 75, 100};

    /// <summary>
    /// Scene.fruits holds the fruits from index 1 on, as the nudge test reads fruits[fruit + 1]. A
    /// fruit at index i pays pays[i - 1], so the fruit at index 1 pays 1 and the one at index 10
    /// pays 100.
    /// </summary>
    private static int PayOf(string fruit)
    {
        return pays[System.Array.IndexOf(Scene.fruits, fruit) - 1];
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(2, true)]
    [InlineData(19, true)]
    public void MoreGamesOpensOnTheThirdAndEveryTwentiethLaunch(int appOpens, bool opens)
    {
        // Launch adds one to the stored count. A stored 1 becomes 2 and the screen stays shut, 2
        // becomes 3 on the third launch and it opens, and 19 becomes 20 and it opens.
        PlayerPrefs.SetInt("AppOpens", appOpens);
        Launch();

        Assert.Equal(appOpens + 1, PlayerPrefs.GetInt("AppOpens"));
        Assert.Equal(opens, Scene.IsOpen(scene.gameController.MoreGamesCanvas));
    }

    [Fact]
    public void TheHighScoreIsStoredOnlyWhenBeaten()
    {
        // A stored high score of 10 beats a bank of 7. The high score stays 10, the screen shows
        // the current high score, no analytics hit is sent and the rate screen stays shut.
        PlayerPrefs.SetInt("HighScore", 10);
        Launch();
        Press("start");
        GameControllerScript.plays = 0;
        GameControllerScript.bank = 7;
        Wait(4);

        Assert.Equal("GameOver", GameControllerScript.gameState);
        Assert.Equal(10, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal("Current High Score: £10", Scene.TextOf(scene.reelController.GameOverHighScoreText));
        Assert.DoesNotContain("High Score Set", Output());
        Assert.False(Scene.IsOpen(scene.reelController.RateMyAppCanvas));
    }

    [Fact]
    public void TwoTrailsPastFiveAskToPickATrail()
    {
        // Trails 6 and 7 are both past 5, so the LCD asks for a trail. hold3 picks the nudge
        // trail, which keeps its 7 while trail1 is cleared.
        LaunchOnTrails(6, 0, 7);
        Assert.Equal("PICK A TRAIL", scene.Lcd());

        Press("hold3");

        Assert.Equal("Trail3", GameControllerScript.gameState);
        Assert.Equal(0, GameControllerScript.trail1);
        Assert.Equal(7, GameControllerScript.trail3);
        Assert.Contains("music: FeatureMusic plays", Output());
    }

    [Fact]
    public void ATrailPastFiveStartsItsFeatureWithFeatureMusic()
    {
        LaunchOnTrails(0, 0, 6);

        Assert.Equal("Trail3", GameControllerScript.gameState);
        Assert.Contains("music: FeatureMusic plays", Output());
    }

    [Fact]
    public void HoldsAreTakenOnlyWhenOfferedAndCancelReleasesThem()
    {
        // In plain Idle, hold1 is ignored. In IdleHold the holds are taken, and collect acts as
        // cancel and releases them all.
        LaunchAt("Idle");
        Press("hold1");
        Assert.False(scene.reelController.hold1);

        GameControllerScript.gameState = "IdleHold";
        Press("hold1", "hold2");
        Assert.True(scene.reelController.hold1);
        Press("collect");

        Assert.False(scene.reelController.hold1);
        Assert.False(scene.reelController.hold2);
        Assert.Contains("sound: holdSound", Output());
        Assert.Contains("sound: cancelSound", Output());
    }

    [Fact]
    public void EachFruitOnTheWinLineLightsItsStepOnTheCashTrail()
    {
        // Each pass of the while loop nudges one reel by one symbol until it shows the wanted
        // fruit. Nudges, a count of 9 and trail2 at 0 are forced again before every press, because
        // a landed line changes state. Once all three reels agree, fruit f lights cash step 6 + f:
        // the first fruit lights 6 and the tenth lights 15.
        LaunchAt("Nudges");
        for (int fruit = 0; fruit < 10; fruit++)
        {
            for (int reel = 0; reel < 3; reel++)
            {
                while (Row(1)[reel] != Scene.fruits[fruit + 1])
                {
                    GameControllerScript.gameState = "Nudges";
                    GameControllerScript.nudges = 9;
                    GameControllerScript.trail2 = 0;
                    Press("hold" + (reel + 1));
                    Wait(0.05f);
                }
            }

            Assert.Equal("Trail2", GameControllerScript.gameState);
            Assert.Equal(6 + fruit, GameControllerScript.trail2);
        }
    }

    [Fact]
    public void NudgesFollowTheNudgeTrailAndAMixedLinePaysNothing()
    {
        // While in Trail3, one frame after trail3 is set the nudges follow this table. Trail3 at 6
        // gives 2 nudges, 14 gives 18 and 15 gives 99. A single nudge then leaves lemon, bell,
        // bell, which pays nothing and returns the game to Idle.
        int[] nudges = {2, 4, 6, 8, 10, 12, 14, 16, 18, 99};
        LaunchAt("Trail3");
        for (int trail3 = 6; trail3 <= 15; trail3++)
        {
            GameControllerScript.trail3 = trail3;
            Wait(1f / 60);
            Assert.Equal(nudges[trail3 - 6], GameControllerScript.nudges);
        }

        GameControllerScript.gameState = "Nudges";
        GameControllerScript.nudges = 1;
        Press("hold1");
        Wait(0.1f);

        Assert.Equal(new[] {"lemon", "bell", "bell"}, Row(1));
        Assert.Equal("Idle", GameControllerScript.gameState);
        Assert.Equal(0, GameControllerScript.trail2);
    }

    [Fact]
    public void HiFromTwelveLosesAndEndsTheTrail()
    {
        // Cash trail 9 shows 12, so hi cannot win. The LCD reads LOSE, the trail is cleared and
        // the feature music stops.
        LaunchOnTrails(0, 9, 0);

        Press("hi");
        Wait(1.5f);

        Assert.Equal("LOSE", scene.Lcd());
        Assert.Equal("Idle", GameControllerScript.gameState);
        Assert.Equal(0, GameControllerScript.trail2);
        Assert.Contains("sound: loseSound", Output());
        Assert.Contains("music: FeatureMusic stops", Output());
    }

    [Fact]
    public void StepFollowsTheStepTableOnlyWhileAStepIsLeft()
    {
        // Starting from 12, each step shows the next number in this table. Steps is set to 1
        // before each press so that the press can spend it. The final press is left with no step,
        // so the number stays at 12, the table's last entry.
        int[] table = {3, 11, 4, 10, 1, 6, 8, 2, 7, 9, 5, 12};
        LaunchOnTrails(0, 9, 0);
        foreach (int number in table)
        {
            GameControllerScript.steps = 1;
            Press("step");
            Wait(1f / 60);
            Assert.Equal(number.ToString(), Scene.TextOf(scene.trailController.HiLoText));
        }

        Press("step");
        Wait(1f / 60);
        Assert.Equal("12", Scene.TextOf(scene.trailController.HiLoText));
    }

    [Fact]
    public void AnExchangeWorksOnlyWhereItsLampIsLitAndStepsStopAtThree()
    {
        // At 7, lamps 2 and 3 are unlit, so both presses leave Trail1. At 8, lamp 3 lights, and
        // the exchange goes through without taking steps above 3.
        LaunchOnTrails(7, 0, 0);
        Press("exchange 2", "exchange 3");
        Assert.Equal("Trail1", GameControllerScript.gameState);

        GameControllerScript.trail1 = 8;
        GameControllerScript.steps = 3;
        Press("exchange 3");
        Wait(1f / 60);

        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(3, GameControllerScript.steps);
    }

    [Fact]
    public void TheCashTrailPaysItsStepAndItsTopIsTheJackpot()
    {
        // The state is forced back to Trail2 before each collect. Each cash step from 6 to 14 pays
        // pays[trail2 - 6], so step 12 pays 30. Step 15 plays the jackpot instead.
        LaunchAt("Trail2");
        for (int trail2 = 6; trail2 <= 14; trail2++)
        {
            GameControllerScript.gameState = "Trail2";
            GameControllerScript.trail2 = trail2;
            Press("collect");
            Assert.Equal(pays[trail2 - 6], scene.reelController.addToBank);
        }

        GameControllerScript.gameState = "Trail2";
        GameControllerScript.trail2 = 15;
        Press("collect");

        Assert.Equal("JackpotAnim", GameControllerScript.gameState);
        Assert.Contains("analytics: Game / Stat / Jackpot Won / 1", Output());
    }

    [Fact]
    public void AJackpotRepeatAnsweredYesPlaysAnotherForAPlay()
    {
        // Twenty seconds carry the game past the jackpot's pay. WaitForLcd then stops on the YES
        // answer, and start plays a second jackpot at the cost of one play.
        LaunchOnTrails(0, 15, 0);
        Press("lo");
        Wait(20);
        WaitForLcd("REPEAT: YES");

        Press("start");

        Assert.Equal("JackpotAnim", GameControllerScript.gameState);
        Assert.Equal(19, GameControllerScript.plays);
        Assert.Equal(2, GameControllerScript.totalJackpots);
    }

    [Fact]
    public void SpinAWinLandsThreeOfAKindOnTheCashTrail()
    {
        // Trail1 at 6 gives spin a win, which lands three of a kind. The line lights cash step 6
        // to 8, so it can only be one of the first three fruits.
        LaunchOnTrails(6, 0, 0);
        Press("collect");
        Wait(2);

        string[] line = Row(1);
        Assert.Equal(new[] {line[0], line[0], line[0]}, line);
        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.InRange(GameControllerScript.trail2, 6, 8);
    }

    [Fact]
    public void CashFlashPaysTheThreeFlashedAmountsWhenStopped()
    {
        // Trail1 at 8 gives cash flash. Splitting the LCD on £ gives four pieces: piece 0 comes
        // before the first £, and pieces 1 to 3 each begin with a flashed amount. The stopped
        // flash pays their sum into the empty bank.
        LaunchOnTrails(8, 0, 0);
        Press("collect");
        Wait(1.5f);
        string[] flashed = scene.Lcd().Split('£');

        Press("start");
        Wait(3);

        Assert.Equal(int.Parse(flashed[1]) + int.Parse(flashed[2]) + int.Parse(flashed[3]), GameControllerScript.bank);
    }

    [Fact]
    public void StoppaFruitPaysTheHighlightedFruitWhereverItStops()
    {
        // Trail1 at 9 gives stoppa fruit. Each of the 200 tries forces the state back and finds
        // the highlight whose alpha is 0.5. Highlight index h lies on row h / 3 and reel h % 3, so
        // 7 is the bottom row's middle reel. All nine positions must be stopped on at least once.
        LaunchOnTrails(9, 0, 0);
        Press("collect");
        bool[] stopped = new bool[9];
        for (int tries = 0; tries < 200; tries++)
        {
            GameControllerScript.gameState = "StoppaFruit";
            Wait(0.1f);
            int highlighted = System.Array.FindIndex(scene.reelController.ReelHighlight, highlight => highlight.GetComponent<UnityEngine.UI.Image>().color.a == 0.5f);
            Press("start");
            Assert.Equal(PayOf(Row(highlighted / 3)[highlighted % 3]), scene.reelController.addToBank);
            stopped[highlighted] = true;
        }

        Assert.DoesNotContain(false, stopped);
    }

    [Fact]
    public void SuperHoldStartChecksTheWinLine()
    {
        // Trail1 at 10 gives super hold. Its start checks the win line, which here lights cash
        // step 12.
        LaunchOnTrails(10, 0, 0);
        Press("collect", "start");

        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(12, GameControllerScript.trail2);
    }

    [Fact]
    public void PickAWinSpinsAgainOnStartAndCollectTakesTheLandedWin()
    {
        // Trail1 at 11 gives pick a win. Start spins again, after which the game waits for a
        // choice with pickAWinSpins at 3. Collect takes the fruit on reel 1's win line.
        LaunchOnTrails(11, 0, 0);
        Press("collect");
        Wait(2.5f);
        Press("start");
        Wait(2.5f);
        Assert.Equal("PickAWinChoose", GameControllerScript.gameState);
        Assert.Equal(3, ReelControllerScript.pickAWinSpins);

        Press("collect");

        Assert.Equal(PayOf(Row(1)[0]), scene.reelController.addToBank);
    }

    [Fact]
    public void ReelSkillStopsTheSteppingReelsOnStart()
    {
        // Trail1 at 12 gives reel skill. Pressing start ten frames in stops three strawberries,
        // which light cash step 10.
        LaunchOnTrails(12, 0, 0);
        Press("collect");
        Wait(10f / 60);
        Press("start");

        Assert.Equal(new[] {"strawberry", "strawberry", "strawberry"}, Row(1));
        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(10, GameControllerScript.trail2);
    }

    [Fact]
    public void SkillShotStopsTheTrailsOnStartAndHoldPicksOne()
    {
        // Trail1 at 13 gives skill shot. Start stops the trails and asks for one, and hold2 keeps
        // trail2 at its stopped value while the other two trails go to 0.
        LaunchOnTrails(13, 0, 0);
        Press("collect");
        Wait(1);
        Press("start");
        Wait(1f / 60);
        Assert.Equal("PICK A TRAIL", scene.Lcd());
        int trail2 = GameControllerScript.trail2;

        Press("hold2");

        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(trail2, GameControllerScript.trail2);
        Assert.Equal(0, GameControllerScript.trail1 + GameControllerScript.trail3);
    }

    [Fact]
    public void WinSeriesPaysTheLineAndARepeatAnsweredNoEndsIt()
    {
        // Trail1 at 14 gives win series, which pays the line's fruit. Start on the NO answer ends
        // the series with the lose sound and returns to an Idle state.
        LaunchOnTrails(14, 0, 0);
        Press("collect");
        Wait(2);
        Assert.Equal(PayOf(Row(1)[0]), scene.reelController.addToBank);

        WaitForLcd("REPEAT: NO");
        Press("start");

        Assert.StartsWith("Idle", GameControllerScript.gameState);
        Assert.False(GameControllerScript.winSeriesRepeat);
        Assert.Contains("sound: loseSound", Output());
    }

    [Fact]
    public void ShockwaveCollectPaysTheCashTrailShown()
    {
        // Trail1 at 15 with collect gives shockwave. After a second, collect pays the cash step
        // shown on trail2 and moves to AddToBank.
        LaunchOnTrails(15, 0, 0);
        Press("collect");
        Wait(1);
        int trail2 = GameControllerScript.trail2;

        Press("collect");

        Assert.Equal(pays[trail2 - 6], scene.reelController.addToBank);
        Assert.Equal("AddToBank", GameControllerScript.gameState);
    }

    [Fact]
    public void ThunderstormPaysTheLitCashLamps()
    {
        // Trail1 at 15 with lo gives thunderstorm. The cash lamps are the named fields Trail2_6 to
        // Trail2_15 and are read by reflection. A lamp counts as lit when its red channel is 1.
        // Collect pays the sum of the lit lamps and sets the repeat flag.
        LaunchOnTrails(15, 0, 0);
        Press("lo");
        Wait(2);
        Assert.Equal("Thunderstorm", GameControllerScript.gameState);
        Assert.Contains("analytics: Game / Stat / Thunderstorm Feature Started / 1", Output());
        int lit = 0;
        for (int lamp = 6; lamp <= 15; lamp++)
        {
            GameObject trail2Lamp = (GameObject)typeof(TrailControllerScript).GetField("Trail2_" + lamp).GetValue(scene.trailController);
            lit += trail2Lamp.GetComponent<UnityEngine.UI.Text>().color.r == 1 ? pays[lamp - 6] : 0;
        }

        Press("collect");

        Assert.Equal(lit, scene.reelController.addToBank);
        Assert.True(GameControllerScript.thunderstormRepeat);
    }

    // A spin that lands a 9 under reel 1's win line, then START when the LCD reads the bonus.
    private void TakeBonus(string bonus)
    {
        // The reseed comes after Launch, so the spin draws from 14. WaitForLcd allows up to 15
        // seconds for the named bonus to come round in the cycle before start takes it.
        UnityEngine.Random.InitState(14);
        Press("start");
        Wait(4);
        WaitForLcd(bonus);
        Press("start");
    }

    [Fact]
    public void SuperBoostAddsThreeToFiveToTheBonusReelsTrail()
    {
        Launch();
        TakeBonus("SUPER BOOST");
        Wait(2);

        // Super boost adds 3 to 5 to a trail1 that starts at 0.
        Assert.InRange(GameControllerScript.trail1, 3, 5);
    }

    [Fact]
    public void NumbersInViewAddsTheNumbersOfAllThreeRows()
    {
        Launch();
        TakeBonus("NUMBERS IN VIEW");
        Wait(2);

        // Numbers in view counts the numbers in the top and bottom rows as well as the win line,
        // giving trails of 0, 1 and 3.
        Assert.Equal(new[] {"cherry", "bell", "bar"}, Row(0));
        Assert.Equal(new[] {0, 1, 3}, new[] {GameControllerScript.trail1, GameControllerScript.trail2, GameControllerScript.trail3});
    }

    [Fact]
    public void DoubleTrailDoublesTheBonusReelsTrail()
    {
        // Trail1 starts at 4, so double trail makes it 8. That passes 5 and starts the feature
        // trail.
        LaunchAt("Idle", 4);
        TakeBonus("DOUBLE TRAIL");
        Wait(2);

        Assert.Equal("Trail1", GameControllerScript.gameState);
        Assert.Equal(8, GameControllerScript.trail1);
    }

    [Fact]
    public void BigShotCountsTheBonusReelsTrailUntilStart()
    {
        Launch();
        TakeBonus("BIG SHOT");
        Wait(0.6f);
        // Half a second in, big shot is counting trail1 between 6 and 10. Start freezes it at the
        // value it shows.
        Assert.Equal("Big Shot", GameControllerScript.gameState);
        int trail1 = GameControllerScript.trail1;
        Assert.InRange(trail1, 6, 10);

        Press("start");
        Wait(0.5f);

        Assert.Equal("Trail1", GameControllerScript.gameState);
        Assert.Equal(trail1, GameControllerScript.trail1);
    }

    [Fact]
    public void RespinSpinsAgainForNoPlay()
    {
        Launch();
        TakeBonus("RESPIN");

        // Respin leaves the game spinning again with plays still at 19, so only the first start
        // spent a play.
        Assert.Equal("Spinning", GameControllerScript.gameState);
        Assert.Equal(19, GameControllerScript.plays);
    }

    [Fact]
    public void StepperStepsTheReelsOneSymbolASecond()
    {
        Launch();
        TakeBonus("STEPPER");
        float reel1 = scene.reelController.reel1[0].transform.position.y;
        // At 0.9 seconds the reels have not moved. By 1.1 seconds they have stepped once, which
        // moves them down 100 units, the height of one symbol.
        Wait(0.9f);
        Assert.Equal(reel1, scene.reelController.reel1[0].transform.position.y);

        Wait(0.2f);

        Assert.Equal(reel1 - 100, scene.reelController.reel1[0].transform.position.y);
    }
}
