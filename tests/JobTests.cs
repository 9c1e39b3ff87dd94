/*
 * Plays each thing the example offers a player, through the same commands, and checks it from four
 * sides: the LCD and button texts, the GameControllerScript statics, PlayerPrefs, and the lines
 * the sound, music, analytics, ad and link stubs print into the captured output. Every test starts
 * from GameTest's fresh statics, empty PlayerPrefs and seed 1. Time passes only through Wait,
 * where 1f / 60 is one frame. Tests that need a certain spin reseed Random after Launch, so the
 * spin that follows draws from the chosen seed.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One short test for each thing the game offers a player, played as the example plays them.
public class JobTests : GameTest
{
    [Fact]
    public void LaunchShowsTheStartScreenAndCountsTheLaunch()
    {
        Launch();
        // After 3.5 seconds the start screen has shown both LCD lines and has already set trail1
        // away from 0, even though no game has begun.
        Wait(3.5f);

        Assert.Contains("LCD: HIGH SCORE £0\nLCD: PRESS START TO BEGIN", Output());
        Assert.NotEqual(0, GameControllerScript.trail1);
        Assert.Equal("PLAYS 20", Scene.TextOf(scene.gameController.PlaysText));
        Assert.Equal("BANK £0", Scene.TextOf(scene.gameController.BankText));
        // AppOpens counts up from the empty PlayerPrefs to 1 on the first launch, and at that
        // count the more-games screen stays shut.
        Assert.Equal(1, PlayerPrefs.GetInt("AppOpens"));
        Assert.False(Scene.IsOpen(scene.gameController.MoreGamesCanvas));
        Assert.Contains("analytics: session started", Output());
    }

    [Fact]
    public void StartBeginsAGameAndTheReelsStopOneAfterAnother()
    {
        Launch();
        Wait(1);
        // Start is pressed while the instructions are open, and it closes them. The plays go from
        // 20 to 19 and the trails are cleared to 0.
        Press("instructions", "start");

        Assert.Equal(19, GameControllerScript.plays);
        Assert.Equal(0, GameControllerScript.trail1 + GameControllerScript.trail2 + GameControllerScript.trail3);
        Assert.False(Scene.IsOpen(scene.gameController.InstructionsCanvas));
        Assert.Contains("analytics: Game / Stat / Game Started / 1", Output());
        // The reels stop one after another. By frame 100 one reel sound has played, by frame 140
        // two, and within one more second all three. Regex counts them because Output holds every
        // line printed since the test began.
        Wait(100f / 60);
        Assert.Single(Regex.Matches(Output(), "sound: reelSound"));
        Wait(40f / 60);
        Assert.Equal(2, Regex.Matches(Output(), "sound: reelSound").Count);
        Wait(1);
        Assert.Equal(3, Regex.Matches(Output(), "sound: reelSound").Count);
    }

    [Fact]
    public void HoldsKeepReelsStillThroughTheNextSpin()
    {
        Launch();
        Press("start");
        Wait(5);
        // IdleHold is forced here rather than waited for. One frame later the collect button reads
        // CANCEL, which shows that holds are on offer.
        GameControllerScript.gameState = "IdleHold";
        Wait(1f / 60);
        Assert.Equal("CANCEL", Scene.TextOf(scene.reelController.CollectButtonText));
        // The top symbol's height on reels 1 and 2 is recorded. After hold1 and a spin, reel 1
        // sits at the same height while reel 2 has moved.
        float reel1 = scene.reelController.reel1[0].transform.position.y;
        float reel2 = scene.reelController.reel2[0].transform.position.y;

        Press("hold1", "start");
        Wait(5);

        Assert.Equal(reel1, scene.reelController.reel1[0].transform.position.y);
        Assert.NotEqual(reel2, scene.reelController.reel2[0].transform.position.y);
    }

    [Fact]
    public void ThreeOfAKindOnTheWinLineLightsTheCashTrailAtTheFruitsStep()
    {
        Launch();
        // Reseeding with 491 makes this spin land three strawberries on the win line. Strawberries
        // light step 10 of the cash trail, so the game moves to Trail2.
        UnityEngine.Random.InitState(491);
        Press("start");
        Wait(4);

        Assert.Equal(new[] {"strawberry", "strawberry", "strawberry"}, Row(1));
        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(10, GameControllerScript.trail2);
    }

    [Fact]
    public void NumbersUnderTheWinLineCountOntoTheirTrails()
    {
        Launch();
        // With GameTest's seed 1 the win line is mixed, so nothing is paid. Only the numbers under
        // the line count, leaving trail3 at 3. StartsWith accepts both Idle and IdleHold.
        Press("start");
        Wait(4);

        Assert.Equal(new[] {"strawberry", "melon", "strawberry"}, Row(1));
        Assert.Equal(new[] {0, 0, 3}, new[] {GameControllerScript.trail1, GameControllerScript.trail2, GameControllerScript.trail3});
        Assert.StartsWith("Idle", GameControllerScript.gameState);
    }

    [Fact]
    public void LoWinsAStepAndStepChangesTheNumber()
    {
        // A cash trail at 9 shows 12 as the hi-lo number. Lo from 12 wins a step, taking trail2 to
        // 10. Pressing step then changes the number and leaves steps at 0.
        LaunchOnTrails(0, 9, 0);
        Assert.Equal("12", Scene.TextOf(scene.trailController.HiLoText));

        Press("lo");
        Wait(1.5f);
        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(10, GameControllerScript.trail2);

        string number = Scene.TextOf(scene.trailController.HiLoText);
        Press("step");
        Wait(1f / 60);
        Assert.NotEqual(number, Scene.TextOf(scene.trailController.HiLoText));
        Assert.Equal(0, GameControllerScript.steps);
    }

    [Fact]
    public void ALitExchangeLampMovesTheValueToTheNextTrailAndGainsAStep()
    {
        // A feature trail at 8 lights the third exchange lamp, Exchange1[2], which is pressed as
        // "exchange 3". Taking it moves the 8 onto trail2 and sets steps to 2.
        LaunchOnTrails(8, 0, 0);
        Assert.True(scene.trailController.Exchange1[2].GetComponent<UnityEngine.UI.Button>().image.enabled);

        Press("exchange 3");

        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(8, GameControllerScript.trail2);
        Assert.Equal(2, GameControllerScript.steps);
    }

    [Fact]
    public void CollectingTheCashTrailAtNinePaysTenIntoTheBank()
    {
        // Collecting cash step 9 pays 10, the fourth entry of the pays table in RuleTests (index 9
        // - 6 = 3).
        LaunchOnTrails(0, 9, 0);

        Press("collect");
        Wait(3);

        Assert.Contains("LCD: YOU WIN £10", Output());
        Assert.Equal(10, GameControllerScript.bank);
        Assert.Equal("BANK £10", Scene.TextOf(scene.gameController.BankText));
    }

    [Fact]
    public void NudgesFromTheNudgeTrailNudgeTheReelsToALineWin()
    {
        // A nudge trail at 8 gives 6 nudges, and half a second lets the LCD show the best win.
        // Collect turns the hold buttons into NUDGE buttons. One nudge per reel, 0.1 seconds
        // apart, lines up three lemons. Lemons light cash step 7 and stop the nudge music.
        LaunchOnTrails(0, 0, 8);
        Wait(0.5f);
        Assert.Contains("LCD: BEST WIN = £30", Output());

        Press("collect");
        Wait(1f / 60);
        Assert.Equal("NUDGES 6", scene.Lcd());
        Assert.Equal("NUDGE", Scene.TextOf(scene.reelController.Hold1ButtonText));
        Assert.Contains("music: NudgeMusic plays", Output());

        Press("hold1");
        Wait(0.1f);
        Press("hold2");
        Wait(0.1f);
        Press("hold3");
        Wait(0.1f);

        Assert.Equal(new[] {"lemon", "lemon", "lemon"}, Row(1));
        Assert.Equal("Trail2", GameControllerScript.gameState);
        Assert.Equal(7, GameControllerScript.trail2);
        Assert.Contains("music: NudgeMusic stops", Output());
    }

    [Fact]
    public void CollectingTheFeatureTrailAtSevenStartsHoldAndChance()
    {
        // A feature trail at 7 gives hold and chance. Picking reel 2 pays exactly hiddenCash2 into
        // the empty bank, an amount from 2 to 4.
        LaunchOnTrails(7, 0, 0);

        Press("collect");
        Wait(0.1f);
        Assert.Equal("PICK A REEL!", scene.Lcd());
        Press("hold2");
        Wait(3);

        Assert.Equal(ReelControllerScript.hiddenCash2, GameControllerScript.bank);
        Assert.InRange(GameControllerScript.bank, 2, 4);
    }

    [Fact]
    public void ABonusOnTheWinLineCyclesUntilStartAwardsIt()
    {
        Launch();
        // Seed 14 lands a 9 under reel 1's win line, as in RuleTests' TakeBonus, so the LCD cycles
        // through the bonus names. WaitForLcd stops on BOOST, and start awards a boost of 1 to 3
        // onto trail1.
        UnityEngine.Random.InitState(14);
        Press("start");
        Wait(4);
        Assert.Contains("LCD: BONUS\nLCD: SUPER BOOST\nLCD: NUMBERS IN VIEW", Output());

        WaitForLcd("BOOST");
        Press("start");
        Wait(2);

        Assert.InRange(GameControllerScript.trail1, 1, 3);
    }

    [Fact]
    public void ACashTrailReachingSixteenPlaysTheJackpotAndPaysAHundred()
    {
        // From cash step 15, lo wins the jackpot. The game is still animating after 12.5 seconds,
        // and by 20.5 seconds it has paid 100 and asks whether to repeat.
        LaunchOnTrails(0, 15, 0);
        Press("lo");
        Wait(1.5f);
        Assert.Equal("JackpotAnim", GameControllerScript.gameState);
        Assert.Contains("analytics: Game / Stat / Jackpot Won / 1", Output());

        Wait(11);
        Assert.Equal("JackpotAnim", GameControllerScript.gameState);
        Assert.Contains("LCD: JACKPOT!", Output());
        Wait(8);

        Assert.Equal(100, GameControllerScript.bank);
        Assert.Contains("REPEAT: ", scene.Lcd());
    }

    [Fact]
    public void WhenThePlaysRunOutTheGameIsOverAndStartPlaysAgain()
    {
        Launch();
        // GamesPlayed is seeded at 1 and must read 2 once the game ends. Plays 0 and bank 7 are
        // forced after start, so the end of this spin ends the game. A bank of 7 beats the empty
        // high score of 0, so it is stored and the rate screen opens.
        PlayerPrefs.SetInt("GamesPlayed", 1);
        Press("start");
        GameControllerScript.plays = 0;
        GameControllerScript.bank = 7;
        Wait(4);

        Assert.Equal("GameOver", GameControllerScript.gameState);
        Assert.Equal(7, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(2, PlayerPrefs.GetInt("GamesPlayed"));
        Assert.True(Scene.IsOpen(scene.gameController.GameOverCanvas));
        Assert.Equal("You scored: £7", Scene.TextOf(scene.reelController.GameOverBankText));
        Assert.Equal("New High Score! £7", Scene.TextOf(scene.reelController.GameOverHighScoreText));
        Assert.True(Scene.IsOpen(scene.reelController.RateMyAppCanvas));
        Assert.Contains("ad: shown", Output());
        Assert.Contains("analytics: Game / Stat / End Bank / 7", Output());
        Assert.Contains("analytics: Game / Stat / High Score Set / 7", Output());
        // Ten seconds let the game-over LCD run through all four lines.
        Wait(10);
        Assert.Contains("LCD: GAME OVER\nLCD: HIGH SCORE £7\nLCD: PRESS START TO PLAY AGAIN\nLCD: COLLECT FOR CREDITS", Output());

        // Start from game over begins a new game. It spends one of 20 plays, empties the bank and
        // shuts both screens.
        Press("start");

        Assert.Equal(19, GameControllerScript.plays);
        Assert.Equal(0, GameControllerScript.bank);
        Assert.False(Scene.IsOpen(scene.gameController.GameOverCanvas));
        Assert.False(Scene.IsOpen(scene.reelController.RateMyAppCanvas));
    }

    [Fact]
    public void ScreensOpenAndCloseAndLinksOpenTheirPages()
    {
        // With no game running, credits, instructions and more games all open and close. Once
        // start has begun a game, credits no longer opens.
        Launch();
        Press("credits", "instructions", "moregames");
        Assert.True(Scene.IsOpen(scene.gameController.CreditsCanvas));
        Assert.True(Scene.IsOpen(scene.gameController.InstructionsCanvas));
        Assert.True(Scene.IsOpen(scene.gameController.MoreGamesCanvas));
        Press("closecredits", "closeinstructions", "closemoregames");
        Assert.False(Scene.IsOpen(scene.gameController.CreditsCanvas));
        Assert.False(Scene.IsOpen(scene.gameController.InstructionsCanvas));
        Assert.False(Scene.IsOpen(scene.gameController.MoreGamesCanvas));

        Press("start", "credits");
        Assert.False(Scene.IsOpen(scene.gameController.CreditsCanvas));

        Press("rate", "developer", "thunderstorm2", "privacy");
        // The first check ends in a newline so that it cannot match the thunderstorm2 link, which
        // shares its prefix.
        Assert.Contains("url: market://details?id=com.example.thunderstorm\n", Output());
        Assert.Contains("url: https://play.google.com/store/apps/dev?id=DEVELOPER_ID", Output());
        Assert.Contains("url: market://details?id=com.example.thunderstorm2", Output());
        Assert.Contains("url: http://games.example/thunderstorm_privacy_policy/", Output());
    }

    [Fact]
    public void EventsPlayTheirSoundsAndFeatureMusicPlaysOnATrail()
    {
        // Feature music starts as soon as the cash trail starts at 9. A step and a collect then
        // play their sounds, and paying into the bank stops the music.
        LaunchOnTrails(0, 9, 0);
        Assert.Contains("music: FeatureMusic plays", Output());

        Press("step");
        Press("collect");
        Wait(3);

        Assert.Contains("sound: stepSound", Output());
        Assert.Contains("sound: winCashSound", Output());
        Assert.Contains("sound: addToBankSound", Output());
        Assert.Contains("music: FeatureMusic stops", Output());
    }
}
