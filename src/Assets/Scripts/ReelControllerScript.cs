/*
 * Runs a three-reel fruit-machine game as a string-keyed state machine shared through
 * GameControllerScript.gameState. Update polls that state every frame to animate reels, flash
 * buttons and write the LCD text, while public methods called from buttons (SpinReels, NudgeReelN,
 * BonusStop, StoppaFruitStop, TakePickAWin and others) move the game from one state to the next.
 * Each reel is 26 objects shifted by MoveReelN, with a 1-based position counter that indexes the
 * static symbol tables for the win line. A normal spin runs Spinning, then CheckWin and
 * CheckTrails queue trail points, AddingToTrail transfers them, and CheckForBonus and
 * CheckIfTrailActive pick the bonus or trail feature that follows. Feature cash goes through
 * addToBank and the AddToBank state, which pays £1 at a time and then offers a repeat, returns to
 * idle or ends the game, and scores persist through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ReelControllerScript : MonoBehaviour
{
    /// <summary>
    /// Shared blink clock. Update adds fifty times the frame time and wraps it at flashTimerMax,
    /// and every flashing button is dark while the timer is below half the maximum and light
    /// otherwise.
    /// </summary>
    private float flashTimer;
    /// <summary>
    /// With the default of 1 the timer wraps about fifty times a second. At 60 frames per second it
    /// reads roughly 0 and 0.83 on alternate frames, so flashing buttons change shade every frame.
    /// </summary>
    public float flashTimerMax = 1.0f;
	public UnityAdsScript unityAdsObject;
	public GameObject RateMyAppCanvas;
	private Canvas rateMyAppCanvas;

    public TrailControllerScript trailController;
    public GameControllerScript gameController;
    /// <summary>
    /// 1-based index of the symbol on each reel's win line, kept in 1..26. MoveReelN increments it
    /// and wraps 27 to 1, and MoveReelNUp decrements it and wraps 0 to 26. It is a float but only
    /// ever holds whole numbers, so the int casts and equality tests elsewhere in the class are
    /// exact.
    /// </summary>
    private float reel1Position = 1.0f;
    private float reel2Position = 1.0f;
    private float reel3Position = 1.0f;
    /// <summary>
    /// Wrap limits for the reel objects. An object moving down past y -650 is lifted by 2600, and
    /// one moving up past y 2000 is dropped by 2600, so the 26 objects form a closed loop.
    /// </summary>
    private Vector2 belowReel = new Vector2(0, -650);
    private Vector2 aboveReel = new Vector2(0, 2000);

    public GUIStyle style;

    /// <summary>
    /// Zero-based win-line indexes saved by CheckWin. CheckTrails and CheckForBonus read them
    /// later, so they must follow a CheckWin for the current stop. CheckBestWin also writes these
    /// fields, but with 1-based positions.
    /// </summary>
    int tempReel1Pos;
    int tempReel2Pos;
    int tempReel3Pos;

    /// <summary>
    /// Row indexes used only by NumbersInView, covering the three visible rows of each reel.
    /// </summary>
    int reel1NIV;
    int reel2NIV;
    int reel3NIV;
    int reel1NIVAbove;
    int reel2NIVAbove;
    int reel3NIVAbove;
    int reel1NIVBelow;
    int reel2NIVBelow;
    int reel3NIVBelow;

    /// <summary>
    /// Symbol table for reel 1, one row per position, where the row index is position - 1. Column 0
    /// is the symbol value, 1 to 10, which CheckWin matches and StoppaFruitStop prices. In column
    /// 1, values below 8 are trail points for trail 1 and 9 marks a bonus.
    /// </summary>
    public static int[,] reel1Array = new int[,] {
        {7, 0},
        {2, 9},
        {1, 0},
        {4, 2},
        {1, 0},
        {3, 0},
        {4, 3},
        {7, 0},
        {8, 0},
        {6, 0},
        {3, 1},
        {5, 0},
        {2, 0},
        {6, 0},
        {10, 9},
        {1, 0},
        {5, 0},
        {8, 2},
        {4, 0},
        {1, 0},
        {3, 0},
        {2, 1},
        {5, 0},
        {2, 3},
        {3, 0},
        {9, 1}
    };
    /// <summary>
    /// Same layout as reel1Array; column 1 feeds trail 2 and the bonus flag of reel 2.
    /// </summary>
    public static int[,] reel2Array = new int[,] {
        {7, 0},
        {2, 0},
        {1, 1},
        {4, 0},
        {1, 2},
        {3, 0},
        {2, 0},
        {5, 0},
        {8, 1},
        {6, 0},
        {4, 9},
        {8, 0},
        {3, 3},
        {1, 0},
        {10, 0},
        {3, 0},
        {5, 1},
        {2, 0},
        {7, 9},
        {2, 0},
        {5, 2},
        {4, 0},
        {9, 0},
        {3, 0},
        {6, 3},
        {1, 0}
    };
    /// <summary>
    /// Same layout as reel1Array; column 1 feeds trail 3 and the bonus flag of reel 3.
    /// </summary>
    public static int[,] reel3Array = new int[,] {
        {7, 0},
        {2, 3},
        {6, 0},
        {4, 1},
        {1, 0},
        {3, 0},
        {5, 3},
        {3, 0},
        {8, 0},
        {6, 0},
        {1, 1},
        {5, 0},
        {4, 9},
        {2, 0},
        {10, 2},
        {1, 0},
        {5, 0},
        {3, 0},
        {9, 1},
        {3, 0},
        {8, 0},
        {2, 0},
        {7, 9},
        {4, 0},
        {2, 0},
        {1, 2}
    };

	/// <summary>
	/// Reel whose bonus is being played. In the Bonus state Update sets it to the first reel with a
	/// pending bonus, checking 1, then 2, then 3. BonusStop applies the prize to that reel's trail
	/// and clears only that reel's flag.
	/// </summary>
	public static int bonusReel = 3;

    /// <summary>
    /// redDark is the unlit shade and redLight the lit shade used by every button flash in this
    /// class.
    /// </summary>
    private Color redDark = new Color(0.8f, 0, 0);
    private Color redLight = new Color(1, 0, 0);
    /// <summary>
    /// Highlight tints for the StoppaFruit picker. alphaHalf is half-transparent yellow on the
    /// chosen cell, and alphaFull has alpha 0, so it hides a cell completely.
    /// </summary>
    private Color alphaHalf = new Color(1, 1, 0, 0.5f);
    private Color alphaFull = new Color(1, 1, 1, 0);

    /// <summary>
    /// World units each reel object moves per MoveReel call. Nudges, steps, skill moves and
    /// super-hold moves call MoveReel twice per symbol step, and SpinReels makes spin lengths even,
    /// so spins move in the same two-move units.
    /// </summary>
    private int spinSpeed = 50;

    public GameObject[] reel1;
    public GameObject[] reel2;
    public GameObject[] reel3;
    public bool reelsSpinning = false;

    /// <summary>
    /// Moves done and moves wanted per reel in the current spin. Spinning stops reel 1 first
    /// because SpinReels gives it 80 to 98 moves, against 120 to 138 for reel 2 and 160 to 178 for
    /// reel 3. Nudge-style states reuse currentSpinN as a per-step counter against nudgeLength.
    /// </summary>
    private float currentSpin1 = 0;
    private float currentSpin2 = 0;
    private float currentSpin3 = 0;
    private float spinLength1 = 100;
    private float spinLength2 = 140;
    private float spinLength3 = 180;
    /// <summary>
    /// Number of MoveReel calls that make one symbol step in the nudge, stepper, skill and
    /// super-hold code.
    /// </summary>
    private float nudgeLength = 2;
    /// <summary>
    /// Set by NudgeReelN in IdleHold and Bonus. A held reel is skipped by Spinning and the feature
    /// spins, and GoToIdle clears all three.
    /// </summary>
    public bool hold1 = false;
    public bool hold2 = false;
    public bool hold3 = false;
    /// <summary>
    /// GoToIdle draws a new Idle or IdleHold state only while this is 0; nothing in this class
    /// changes it.
    /// </summary>
    private int holding = 0;

    public GameObject StartButton;
    private Button startButton;

    public GameObject Hold1Button;
    private Button hold1Button;
    public GameObject Hold1ButtonText;
    private Text hold1ButtonText;

    public GameObject Hold2Button;
    private Button hold2Button;
    public GameObject Hold2ButtonText;
    private Text hold2ButtonText;

    public GameObject Hold3Button;
    private Button hold3Button;
    public GameObject Hold3ButtonText;
    private Text hold3ButtonText;

    public GameObject CollectButton;
    private Button collectButton;
    public GameObject CollectButtonText;
    private Text collectButtonText;

    public GameObject HiButton;
    private Button hiButton;

    public GameObject LoButton;
    private Button loButton;

    public GameObject StepButton;
    private Button stepButton;

    public GameObject YourScoreText;
    private Text yourScoreText;

    /// <summary>
    /// Per-reel latch for the stop sound. Spinning sets it to 2 on the first frame a reel reaches
    /// its spin length, so the reel sound plays once. It goes back to 0 when a spin or feature spin
    /// finishes.
    /// </summary>
    private int reel1End = 0;
    private int reel2End = 0;
    private int reel3End = 0;

    public GameObject LCDText;
    public Text lcdText;

    /// <summary>
    /// Index into bonusArray. Update advances it every frame in the Bonus state and wraps 6 to 0,
    /// so the prize BonusStop applies depends on the exact frame the button is pressed.
    /// </summary>
    private int bonusType = 0;



    /// <summary>
    /// LCD names for bonusType 0 to 6, in the same order as the branches in BonusStop.
    /// </summary>
    private string[] bonusArray = {"BOOST", "SUPER BOOST", "NUMBERS IN VIEW", "DOUBLE TRAIL", "BIG SHOT", "RESPIN", "STEPPER"};

    /// <summary>
    /// Pending bonus per reel. CheckForBonus sets a flag when a trail value of 9 sits on that
    /// reel's win line, and BonusStop clears them one at a time. CheckIfTrailActive returns to
    /// GoToBonus while any flag remains.
    /// </summary>
    private bool bonus1 = false;
    private bool bonus2 = false;
    private bool bonus3 = false;

    /// <summary>
    /// Stepper pacing. stepperTimer allows one step per second, stepperSteps counts the steps left
    /// (3 to 5 from BonusStop), and stepperRun marks the frame on which a step is taken.
    /// </summary>
    private float stepperTimer = 0;
    private int stepperSteps = 0;
    private bool stepperRun = false;

    /// <summary>
    /// Counts frames, not seconds, in the 'Go to Big Shot' state before 'Big Shot' starts.
    /// </summary>
    private int bigShotStartTimer = 0; 



    /// <summary>
    /// Spin a Win and Pick a Win first draw a prize amount and then a reel position on which all
    /// three reels are forced to stop.
    /// </summary>
    private int spinAWinAmount = 0;
    private int spinAWinReelPos = 0;
    private int pickAWinAmount = 0;
    private int pickAWinReelPos = 0;
	/// <summary>
	/// Spins left in Pick a Win. PickAWinStart uses one per call, and after the spin that brings it
	/// to 0 the prize is paid without a choice.
	/// </summary>
	public static int pickAWinSpins = 5;

    /// <summary>
    /// Cash paid when reel 1, 2 or 3 is picked in the HiddenCash state.
    /// </summary>
    public static int hiddenCash1 = 1;
    public static int hiddenCash2 = 2;
    public static int hiddenCash3 = 3;
    /// <summary>
    /// CashFlash state values. Every second they are redrawn from 1 to 3 and shown as £ amounts,
    /// and CashFlashStop pays their sum.
    /// </summary>
    private float cashFlashTimer = 0;
    int cashFlash1 = 1;
    int cashFlash2 = 2;
    int cashFlash3 = 3;

    /// <summary>
    /// Nine overlay cells for the StoppaFruit picker. Index % 3 gives the reel (0 reel 1, 1 reel 2,
    /// 2 reel 3), and the rows are cells 0-2, 3-5 and 6-8.
    /// </summary>
    public GameObject[] ReelHighlight;
    private Image[] reelHighlight;
	private int reelHighlightValue = 0;
    private float reelHighlightTimer = 0;
    int stoppaFruitCheck = 0;
    /// <summary>
    /// stoppaPos0 to 2 hold each reel's row at index position, wrapped 26 to 0. stoppaPos3 to 5
    /// hold the win-line row at position - 1, and stoppaPos6 to 8 the row at position - 2, wrapped
    /// -1 to 25. StoppaFruitStop copies the highlighted one into stoppaFruitCheck.
    /// </summary>
    int stoppaPos0;
    int stoppaPos1;
    int stoppaPos2;
    int stoppaPos3;
    int stoppaPos4;
    int stoppaPos5;
    int stoppaPos6;
    int stoppaPos7;
    int stoppaPos8;
    int stoppaFruitCashWin;

    /// <summary>
    /// Super-hold oscillation. superHoldPosN starts at 1 and moves between 0 and 2,
    /// superHoldNugeDownN holds the direction and flips at either end, and superHoldHoldN freezes a
    /// reel in place.
    /// </summary>
    private float superHoldTimer = 0;
    private int superHoldPos1 = 1;
    private int superHoldPos2 = 1;
    private int superHoldPos3 = 1;
    private bool superHoldNugeDown1 = true;
    private bool superHoldNugeDown2 = true;
    private bool superHoldNugeDown3 = true;
    private bool superHoldHold1 = false;
    private bool superHoldHold2 = false;
    private bool superHoldHold3 = false;


	/// <summary>
	/// While true, the next ReelSkill frame first snaps all three reels to position 16 and then
	/// clears it; it is public static and starts true.
	/// </summary>
	public static bool reelSkillStarted = true;
    private float reelSkillTimer = 0;



    /// <summary>
    /// Win Series target: the drawn amount and the position each reel is forced to, which all hold
    /// the same value.
    /// </summary>
    private int winSeriesAmount = 0;
    private int winSeriesReel1Pos = 0;
    private int winSeriesReel2Pos = 0;
    private int winSeriesReel3Pos = 0;

    /// <summary>
    /// Repeater's cycle timer and the answer it currently shows. SpinReels reads repeatYes when
    /// start is pressed in a repeat state.
    /// </summary>
    private float repeatTimer = 0;
    private bool repeatYes = true;

    /// <summary>
    /// Largest prize CheckBestWin found reachable with the nudges held, shown as the Trail3
    /// best-win text. 0 means no line can be reached.
    /// </summary>
    private int bestAutoNudge = 0;
    private int nudgesto10_1 = 0;
    private int nudgesto10_2 = 0;
    private int nudgesto10_3 = 0;

    private int nudgesTotalToTarget = 0;

    /// <summary>
    /// Per-reel nudge counts to candidate positions; every section of CheckBestWin rewrites them.
    /// </summary>
    private int nudgesToWin_1;
    private int nudgesToWin_2;
    private int nudgesToWin_3;

    private int nudgesToWin_1_2;
    private int nudgesToWin_2_2;
    private int nudgesToWin_3_2;

    private int nudgesToWin_1_3;
    private int nudgesToWin_2_3;
    private int nudgesToWin_3_3;

    private int nudgesToWin_1_4;
    private int nudgesToWin_2_4;
    private int nudgesToWin_3_4;



    /// <summary>
    /// Rotates the trail-state LCD message. It gains three units a second, and past 10 (about every
    /// 3.3 seconds) featureText advances through 1 to 5.
    /// </summary>
    private float lcdFlashTimer = 0;

    /// <summary>
    /// Drives the rotating messages on the start and game-over screens. GoToIdle resets it when the
    /// game ends.
    /// </summary>
    public float gameOverTimer = 0;

    /// <summary>
    /// Holds the BONUS text for one second in GoToBonus before the Bonus state starts.
    /// </summary>
    private float bonusStartTimer = 0;

    /// <summary>
    /// Trail points waiting to be added. AddingToTrail moves one point from each non-empty counter
    /// into the matching GameControllerScript trail every 0.2 seconds.
    /// </summary>
    private int addToTrail1 = 0;
    private int addToTrail2 = 0;
    private int addToTrail3 = 0;
    private float addingToTrailTimer = 0;

    /// <summary>
    /// Lets CheckForBonus run only once per spin or stepper step. SpinReels and each stepper step
    /// clear it.
    /// </summary>
    private bool checkedForBonus = false;

    /// <summary>
    /// Cash waiting to be paid. The AddToBank state shows it for two seconds and then moves it into
    /// the bank £1 at a time, 30 per second.
    /// </summary>
    public int addToBank = 0;
    private float addToBankTimer = 0;
    private float addtoBankStartTimer = 0;

    /// <summary>
    /// Which trail-state message the LCD shows, from 1 to 5.
    /// </summary>
    private int featureText = 1;

    public GameObject GameOverBankText;
    private Text gameOverBankText;
	public GameObject GameOverHighScoreText;
	private Text gameOverHighScoreText;




    // Use this for initialization
    private void Start()
    {
        // Caches the components behind the inspector objects. Update and the button methods use
        // these cached fields, so they depend on Start having run first.
        startButton = StartButton.GetComponent<Button>();
        hold1Button = Hold1Button.GetComponent<Button>();
        hold1ButtonText = Hold1ButtonText.GetComponent<Text>();
        hold2Button = Hold2Button.GetComponent<Button>();
        hold2ButtonText = Hold2ButtonText.GetComponent<Text>();
        hold3Button = Hold3Button.GetComponent<Button>();
        hold3ButtonText = Hold3ButtonText.GetComponent<Text>();
        collectButton = CollectButton.GetComponent<Button>();
        collectButtonText = CollectButtonText.GetComponent<Text>();
        lcdText = LCDText.GetComponent<Text>();
        hiButton = HiButton.GetComponent<Button>();
        loButton = LoButton.GetComponent<Button>();
        stepButton = StepButton.GetComponent<Button>();
		rateMyAppCanvas = RateMyAppCanvas.GetComponent<Canvas> ();
        gameOverBankText = GameOverBankText.GetComponent<Text>();
		gameOverHighScoreText = GameOverHighScoreText.GetComponent<Text>();

        // Exactly nine highlight cells are used, so ReelHighlight needs at least nine entries.
        // Each cell starts fully transparent.
        reelHighlight = new Image[9];
        for (var i = 0; i < 9; i++)
        {
            reelHighlight[i] = ReelHighlight[i].GetComponent<Image>();
            reelHighlight[i].color = alphaFull;
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with a high score
        // and jackpot total of 0.
        GameControllerScript.highScore = PlayerPrefs.GetInt("HighScore");
        GameControllerScript.totalJackpots = PlayerPrefs.GetInt("TotalJackpots");


    }



    // Update is called once per frame
    private void Update()
    {
        // One-shot end-of-game step. It ends by setting GameOver, so the saves, ad, analytics and
        // canvas calls all run on a single frame.
        if (GameControllerScript.gameState == "GoToGameOver")
        {
            // Only a bank strictly above the saved record counts as a new high score. A tie keeps
            // the old record and its message.
            bool newHighScore = GameControllerScript.bank > PlayerPrefs.GetInt("HighScore");
            if (newHighScore)
            {
                PlayerPrefs.SetInt("HighScore", GameControllerScript.bank);
                GameControllerScript.highScore = GameControllerScript.bank;
                gameController.GAsendHighScore();
            }

            // The jackpot total is saved at every game end, including ones with no new high score.
            PlayerPrefs.SetInt("TotalJackpots", GameControllerScript.totalJackpots);

            // The games-played count is read back from PlayerPrefs, incremented and written again,
            // so it counts across sessions.
            GameControllerScript.gamesPlayed = PlayerPrefs.GetInt("GamesPlayed");
            GameControllerScript.gamesPlayed++;
            PlayerPrefs.SetInt("GamesPlayed", GameControllerScript.gamesPlayed);

			// The rating prompt appears only when the stored count is exactly 2, which is at the
			// end of the second recorded game.
			if (GameControllerScript.gamesPlayed == 2)
			{
				rateMyAppCanvas.enabled = true;

			}

            unityAdsObject.ShowAd();

            gameController.GAsendGameCompleteData();

            gameOverBankText.text = "You scored: £" + GameControllerScript.bank;

            gameOverHighScoreText.text = "Current High Score: £" + GameControllerScript.highScore;

            // Replaces the plain high-score line set just above when the record was beaten this
            // game.
            if (newHighScore)
            {
                gameOverHighScoreText.text = "New High Score! £" + GameControllerScript.highScore;
            }

            gameController.ShowGameOverCanvas();

            GameControllerScript.gameState = "GameOver";


        }



        // SkillShotChoose waits here until NudgeReelN picks one of the three trails.
        if (GameControllerScript.gameState == "SkillShotChoose")
        {
            lcdText.text = "PICK A TRAIL";
        }


        // Pays addToBank into the bank. For two seconds the total is shown, then one pound moves
        // every 1/30 second, so a £15 win takes about 2.5 seconds in all.
        if (GameControllerScript.gameState == "AddToBank")
        {
            if (addtoBankStartTimer < 2)
            {
                addtoBankStartTimer += Time.deltaTime;
                lcdText.text = "YOU WIN £" + addToBank;
            }
            else
            {
                addToBankTimer += Time.deltaTime * 30;
                if (addToBankTimer > 1)
                {
                    addToBankTimer = 0;
                    addToBank--;
                    GameControllerScript.bank++;
                    SoundEffectsHelper.Instance.AddToBankSound();
                    // When the last pound is paid, a pending repeat is offered in the order
                    // jackpot, shockwave, thunderstorm, win series, and only while plays remain.
                    // Otherwise all repeat flags are cleared and GoToIdle picks the next state,
                    // which is game over when plays are gone.
                    if (addToBank == 0)
                    {
                        if (GameControllerScript.jackpotRepeat && GameControllerScript.plays > 0)
                        {
                            GameControllerScript.gameState = "JackpotRepeat";
                            SoundEffectsHelper.Instance.WinCashSound();
                            // Reset so the next payout again shows its total for two seconds
                            // first.
                            addtoBankStartTimer = 0;
                        }

                        else if (GameControllerScript.shockwaveRepeat && GameControllerScript.plays > 0)
                        {
                            GameControllerScript.gameState = "ShockwaveRepeat";
                            SoundEffectsHelper.Instance.WinCashSound();
                            addtoBankStartTimer = 0;
                        }

                        else if (GameControllerScript.thunderstormRepeat && GameControllerScript.plays > 0)
                        {
                            GameControllerScript.gameState = "ThunderstormRepeat";
                            SoundEffectsHelper.Instance.WinCashSound();
                            addtoBankStartTimer = 0;
                        }

                        else if (GameControllerScript.winSeriesRepeat && GameControllerScript.plays > 0)
                        {
                            GameControllerScript.gameState = "WinSeriesRepeat";
                            SoundEffectsHelper.Instance.WinCashSound();
                            addtoBankStartTimer = 0;
                        }
                        else
                        {
                            GameControllerScript.jackpotRepeat = false;
                            GameControllerScript.shockwaveRepeat = false;
                            GameControllerScript.thunderstormRepeat = false;
                            GameControllerScript.winSeriesRepeat = false;
                            trailController.TrailToIdle();
                            GoToIdle();
                            SoundEffectsHelper.Instance.WinCashSound();
                            addtoBankStartTimer = 0;
                        }
                       

                    }

                }

                lcdText.text = "YOU WIN £" + addToBank;
            }




        }

        // The hold buttons double as nudge buttons, and their labels follow the state on every
        // frame.
        if (GameControllerScript.gameState == "Nudges" || GameControllerScript.gameState == "Nudging1" || GameControllerScript.gameState == "Nudging2" || GameControllerScript.gameState == "Nudging3")
        {
            hold1ButtonText.text = "NUDGE";
            hold2ButtonText.text = "NUDGE";
            hold3ButtonText.text = "NUDGE";
        }
        else
        {
            hold1ButtonText.text = "HOLD";
            hold2ButtonText.text = "HOLD";
            hold3ButtonText.text = "HOLD";
        }

        // In IdleHold the collect button cancels holds through CancelHold, so its label changes to
        // match.
        if (GameControllerScript.gameState == "IdleHold")
        {
            collectButtonText.text = "CANCEL";
        }
        else
        {
            collectButtonText.text = "COLLECT";
        }

        // Transfers queued trail points five times a second so the trails count up visibly. One
        // blip per tick covers all reels that received a point.
        if (GameControllerScript.gameState == "AddingToTrail")
        {
            addingToTrailTimer += Time.deltaTime * 5;
            if (addingToTrailTimer > 1)
            {
                if (addToTrail1 > 0 || addToTrail2 > 0 || addToTrail3 > 0)
                {
                    SoundEffectsHelper.Instance.BlipSound();
                }
                if (addToTrail1 > 0)
                {
                    GameControllerScript.trail1++;
                    addToTrail1--;

                }
                if (addToTrail2 > 0)
                {
                    GameControllerScript.trail2++;
                    addToTrail2--;
                }
                if (addToTrail3 > 0)
                {
                    GameControllerScript.trail3++;
                    addToTrail3--;
                }
                addingToTrailTimer = 0;
            }

            // Runs once every counter is empty. GoToIdle sets the next base state, CheckForBonus
            // (once per spin) may replace it with GoToBonus, and CheckIfTrailActive may replace it
            // again with a trail or bonus. The order matters because each call overwrites the
            // state set by the call before.
            if (addToTrail1 <= 0 && addToTrail2 <= 0 && addToTrail3 <= 0)
            {
                GoToIdle();
                if (!checkedForBonus)
                {
                    CheckForBonus();
                    checkedForBonus = true;
                }

                CheckIfTrailActive();
            }
        }

        // Advances the trail-state message every ten units, wrapping 5 back to 1.
        lcdFlashTimer += Time.deltaTime * 3;
        if (lcdFlashTimer > 10)
        {
            lcdFlashTimer = 0;
            featureText++;

            if (featureText > 5)
                featureText = 1;
        }

        // Shows BONUS for one second, then enters the Bonus roulette.
        if (GameControllerScript.gameState == "GoToBonus")
        {
            lcdText.text = "BONUS";
            bonusStartTimer += Time.deltaTime;
            if (bonusStartTimer > 1)
            {
                bonusStartTimer = 0;
                GameControllerScript.gameState = "Bonus";
            }

        }



		// Alternates the high score and the start prompt every three seconds. The timer is reset
		// once it passes six.
		if (GameControllerScript.gameState == "StartScreen")
		{
			
			gameOverTimer += Time.deltaTime;
			if (gameOverTimer <= 3)
			{
                lcdText.text = "HIGH SCORE £" + PlayerPrefs.GetInt("HighScore");
			}
			if (gameOverTimer > 3 && gameOverTimer <= 6)
			{
				lcdText.text = "PRESS START TO BEGIN";
			}
			if (gameOverTimer > 6)
            {
				gameOverTimer = 0;
			}

			if (gameOverTimer > 9)
            {

				gameOverTimer = 0;
			}
		}



        // Cycles four messages of three seconds each over a 12-second loop. Later checks overwrite
        // earlier ones on the same frame, so between 9 and 12 seconds only the credits message
        // shows.
        if (GameControllerScript.gameState == "GameOver")
        {
            
            gameOverTimer += Time.deltaTime;
            if (gameOverTimer <= 3)
            {
                lcdText.text = "GAME OVER";
            }
            if (gameOverTimer > 3 && gameOverTimer <= 6)
            {
                lcdText.text = "HIGH SCORE £" + PlayerPrefs.GetInt("HighScore");
            }
            if (gameOverTimer > 6)
            {
                lcdText.text = "PRESS START TO PLAY AGAIN";
            }

            if (gameOverTimer > 9)
            {

                lcdText.text = "COLLECT FOR CREDITS";
            }

            if (gameOverTimer > 12)
            {
               
				gameOverTimer = 0;
			}
        }


        // Each featureText value shows one trail message. Values that do not apply are skipped in
        // place: 3 outside Trail3, 4 with no steps, and 5 when no exchange is possible. Because
        // featureText changes inside this block, the next check runs on the same frame. In Trail1
        // with no steps, 3 becomes 4, then 5, and then 1 if exchange is not possible.
        if (GameControllerScript.gameState == "Trail1" ||
            GameControllerScript.gameState == "Trail2" ||
            GameControllerScript.gameState == "Trail3"
            )
        {
            if (featureText == 1)
            {
                lcdText.text = "GAMBLE HI OR LO";
                trailController.MakeExchangeButtonsVisible();
            }

            if (featureText == 2)
            {
                if (GameControllerScript.gameState == "Trail1") lcdText.text = "TAKE FEATURE";
                if (GameControllerScript.gameState == "Trail2") lcdText.text = "TAKE CASH";
                if (GameControllerScript.gameState == "Trail3") lcdText.text = "TAKE NUDGES";
            }

            if (GameControllerScript.gameState == "Trail3" && featureText == 3)
            {
                // The text uses bestAutoNudge before CheckBestWin refreshes it, so the message
                // lags one frame behind the reels.
                lcdText.text = "BEST WIN = £" + bestAutoNudge;
                if (bestAutoNudge == 0)
                    lcdText.text = "NO WIN AVAILABLE";
                CheckBestWin();
            }
            else if (GameControllerScript.gameState != "Trail3" && featureText == 3)
                featureText++;
            

            if (featureText == 4)
            {
                if (GameControllerScript.steps > 0)
                {
                    lcdText.text = "STEP THE NUMBER";
                }
                else
                    featureText++;
            }

            if (featureText == 5 && trailController.canExchange)
            {
                lcdText.text = "EXCHANGE TRAIL";
                trailController.FlashExchangeButtons();
            }
            else if (featureText == 5 && !trailController.canExchange)
                featureText = 1;

        }

        // Blinks the buttons and the JACKPOT text using the jackpotAnimTimer kept by
        // GameControllerScript. The leading spaces shift the message along the display on
        // alternate phases.
        if (GameControllerScript.gameState == "JackpotAnim")
        {
            if (GameControllerScript.jackpotAnimTimer >= 0.25)
            {
                hold1Button.image.color = redDark;
                hold2Button.image.color = redDark;
                hold3Button.image.color = redDark;
                collectButton.image.color = redDark;
                startButton.image.color = redDark;

                lcdText.text = "JACKPOT!";

            }
            else
            {
                hold1Button.image.color = redLight;
                hold2Button.image.color = redLight;
                hold3Button.image.color = redLight;
                collectButton.image.color = redLight;
                startButton.image.color = redLight;

                lcdText.text = "               JACKPOT!";
            }
        }



        // Feature states hand their per-frame work to the methods further down. Each of those
        // methods changes the state itself when it finishes.
        if (GameControllerScript.gameState == "SpinAWinStart")
        {
            SpinAWinStart();
        }


        if (GameControllerScript.gameState == "SpinAWin")
        {
            SpinAWin();
        }


        if (GameControllerScript.gameState == "HiddenCash")
        {
            HiddenCash();
        }



        if (GameControllerScript.gameState == "PickAWinStart")
        {
            PickAWinStart();
        }

        if (GameControllerScript.gameState == "PickAWin")
        {
            PickAWinSpin();
        }

        // Start and collect flash together while Pick a Win waits for the player to take the prize
        // or spin again.
        if (GameControllerScript.gameState == "PickAWinChoose")
        {
			if (flashTimer < (flashTimerMax / 2))
			{
				startButton.image.color = redDark;
				collectButton.image.color = redDark;
			}
			else
			{
				startButton.image.color = redLight;
				collectButton.image.color = redLight;
			}
        }

        // cashFlash redraws and counts down the values, and the start button flashes meanwhile.
        if (GameControllerScript.gameState == "CashFlash")
        {
            cashFlash();

			if (flashTimer < (flashTimerMax / 2))
			{
				startButton.image.color = redDark;
			}
			else
			{
				startButton.image.color = redLight;
			}
        }

        // StoppaFruit moves the highlight, and the start button flashes until StoppaFruitStop is
        // pressed.
        if (GameControllerScript.gameState == "StoppaFruit")
        {
            StoppaFruit();

			if (flashTimer < (flashTimerMax / 2))
			{
				startButton.image.color = redDark;
			}
			else
			{
				startButton.image.color = redLight;
			}
        }
        
        // States that wait for the start button make it flash.
        if (GameControllerScript.gameState == "ReelSkill" ||
            GameControllerScript.gameState == "SkillShot" ||
            GameControllerScript.gameState == "WinSeriesRepeat" ||
            GameControllerScript.gameState == "ShockwaveRepeat" ||
            GameControllerScript.gameState == "ThunderstormRepeat" ||
            GameControllerScript.gameState == "JackpotRepeat" ||
            GameControllerScript.gameState == "StartScreen" ||
		    GameControllerScript.gameState == "GameOver") 
		{
			if (flashTimer < (flashTimerMax / 2))
			{
				startButton.image.color = redDark;
			}
			else
			{
				startButton.image.color = redLight;
			}
        }

        if (GameControllerScript.gameState == "WinSeriesStart")
        {
            WinSeriesStart();
        }

        if (GameControllerScript.gameState == "WinSeries")
        {
            WinSeries();
        }

        // All four repeat states run the same Repeater cycle, and SpinReels acts on the answer
        // shown when start is pressed.
        if (GameControllerScript.gameState == "WinSeriesRepeat")
        {
            Repeater();
        }

        if (GameControllerScript.gameState == "ShockwaveRepeat")
        {
            Repeater();
        }

        if (GameControllerScript.gameState == "ThunderstormRepeat")
        {
            Repeater();
        }

        if (GameControllerScript.gameState == "JackpotRepeat")
        {
            Repeater();
        }


        // Waits 11 frames (the counter must exceed 10) before Big Shot starts.
        if (GameControllerScript.gameState == "Go to Big Shot")
        {
            bigShotStartTimer++;
            if (bigShotStartTimer > 10)
            {
                GameControllerScript.gameState = "Big Shot";
            }
        }


		// The clock advances here, so colour checks above this line use last frame's value and
		// checks below use this frame's.
		flashTimer += Time.deltaTime * 50;
		if (flashTimer >= flashTimerMax)
		{
			flashTimer = 0;
		}



		// bonusReel follows the lowest-numbered reel with a pending bonus. bonusType steps once
		// per frame, so the LCD cycles through all seven names until BonusStop is pressed.
		if (GameControllerScript.gameState == "Bonus")
        {
            if (bonus1)
            {
                bonusReel = 1;
            }
            else if (bonus2)
            {
                bonusReel = 2;
            }
            else if (bonus3)
            {
                bonusReel = 3;
            }

            bonusType++;
            if (bonusType > 6)
            {
                bonusType = 0;
            }
			if (flashTimer < (flashTimerMax / 2))
			{
				startButton.image.color = redDark;
			}
			else
			{
				startButton.image.color = redLight;
			}
            lcdText.text = bonusArray[bonusType];
        }

        if (GameControllerScript.gameState == "Big Shot")
        {
            lcdText.text = "BIG SHOT";

            if (flashTimer < (flashTimerMax / 2))
			{
				startButton.image.color = redDark;
			}
			else
			{
				startButton.image.color = redLight;
			}
        }

        // Shows the nudges left while nudging. The count has already been reduced when a nudge
        // starts.
        if (GameControllerScript.gameState == "Nudges" || GameControllerScript.gameState == "Nudging1" || GameControllerScript.gameState == "Nudging2" || GameControllerScript.gameState == "Nudging3")
        {
            lcdText.text = "NUDGES " + GameControllerScript.nudges;
        }

            // Advances each unheld reel one move per frame until it reaches its spin length. A
            // held reel jumps straight to its end count, so it neither moves nor plays the stop
            // sound.
            if (GameControllerScript.gameState == "Spinning")
        {

            // Clears any StoppaFruit highlight left on the reels.
            for (var i = 0; i < 9; i++)
            {
                reelHighlight[i].color = alphaFull;
            }

            if (currentSpin1 < spinLength1)
            {
                if (!hold1)
                {
                    MoveReel1();
                    currentSpin1++;
                }
                else {
                    currentSpin1 = spinLength1;
                }
            }

            // Plays the stop sound once per reel, using the reelEnd latch.
            if (currentSpin1 == spinLength1)
            {
                if (reel1End <= 1)
                {
                    if (!hold1)
                    {
                        reel1End = 2;
                        SoundEffectsHelper.Instance.ReelSound();
                    }
                }
            }

            if (currentSpin2 < spinLength2)
            {
                if (!hold2)
                {
                    MoveReel2();
                    currentSpin2++;
                }
                else
                {
                    currentSpin2 = spinLength2;
                }
            }

            if (currentSpin2 == spinLength2)
            {
                if (reel2End <= 1)
                {
                    if (!hold2)
                    {
                        reel2End = 2;
                        SoundEffectsHelper.Instance.ReelSound();
                    }
                }
            }

            if (currentSpin3 < spinLength3)
            {
                if (!hold3)
                {
                    MoveReel3();
                    currentSpin3++;
                }
                else
                {
                    currentSpin3 = spinLength3;
                }
            }

            if (currentSpin3 == spinLength3)
            {
                if (reel3End <= 1)
                {
                    if (!hold3)
                    {
                        reel3End = 2;
                        SoundEffectsHelper.Instance.ReelSound();
                    }
                }
            }




            // Runs when all reels are done. GoToIdle sets the base state before CheckWin, so a
            // three-of-a-kind line can still override it with Trail2. Trail points are queued only
            // when no line win started trail 2, because CheckTrails always switches to
            // AddingToTrail.
            if (currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3)
            {
                GoToIdle();
                CheckWin();
                reel1End = 0;
                reel2End = 0;
                reel3End = 0;
                if (GameControllerScript.gameState != "Trail2")
                {
                    lcdText.text = string.Empty;
                    CheckTrails();
                }
            }

        }

        // Takes one step per second. On the step frame each reel makes two moves (one symbol),
        // stepperSteps drops, and the line is evaluated as if the reels had stopped. CheckTrails
        // then switches to AddingToTrail, and its GoToIdle returns here while steps remain, so
        // three steps mean three rounds through AddingToTrail.
        if (GameControllerScript.gameState == "Stepper")
        {
            lcdText.text = "STEPPER";
            stepperTimer += Time.deltaTime;
            if (stepperTimer >= 1)
            {
                // Allows CheckForBonus again for the line this step produces.
                checkedForBonus = false;
                stepperTimer = 0;
                stepperRun = true;
            }

            if (stepperRun)
            {

                if (currentSpin1 < nudgeLength)
                {

                    MoveReel1();
                    MoveReel1();
                }


                if (currentSpin2 < nudgeLength)
                {

                    MoveReel2();
                    MoveReel2();
                }


                if (currentSpin3 < nudgeLength)
                {

                    MoveReel3();
                    MoveReel3();
                }
                stepperSteps--;
                stepperRun = false;
                GoToIdle();
                CheckWin();
                CheckTrails();
            }
            else
            {
                // On frames without a step the per-reel counters are reset to 0, so the next step
                // passes the nudgeLength checks.
                currentSpin1 = 0;
                currentSpin2 = 0;
                currentSpin3 = 0;

            }




        }

        // The direction flips first: a reel at 2 heads down and a reel at 0 heads up.
        if (GameControllerScript.gameState == "SuperHold")
        {
            if (superHoldPos1 == 2)
            {
                superHoldNugeDown1 = true;
            }
            if (superHoldPos2 == 2)
            {
                superHoldNugeDown2 = true;
            }
            if (superHoldPos3 == 2)
            {
                superHoldNugeDown3 = true;
            }
            if (superHoldPos1 == 0)
            {
                superHoldNugeDown1 = false;
            }
            if (superHoldPos2 == 0)
            {
                superHoldNugeDown2 = false;
            }
            if (superHoldPos3 == 0)
            {
                superHoldNugeDown3 = false;
            }

            // Once per second each unheld reel moves one symbol in its direction, and superHoldPos
            // follows it. Starting from 1 a reel visits 0, 1, 2, 1, 0 and so on, until SpinReels
            // stops it.
            superHoldTimer += Time.deltaTime;
            if (superHoldTimer > 1)
            {
                SoundEffectsHelper.Instance.PickSound();
                if (superHoldNugeDown1)
                {
                    if (!superHoldHold1)
                    {

                        if (currentSpin1 < nudgeLength)
                        {

                            MoveReel1();
                            MoveReel1();
                            currentSpin1++;
                            superHoldPos1--;
                        }
                    }
                    // Reset whether or not the reel moved, so the next tick's nudgeLength check
                    // passes again.
                    currentSpin1 = 0;
                }
                if (superHoldNugeDown2)
                {
                    if (!superHoldHold2)
                    {

                        if (currentSpin2 < nudgeLength)
                        {

                            MoveReel2();
                            MoveReel2();
                            currentSpin2++;
                            superHoldPos2--;
                        }
                    }
                    currentSpin2 = 0;
                }

                if (superHoldNugeDown3)
                {
                    if (!superHoldHold3)
                    {

                        if (currentSpin3 < nudgeLength)
                        {

                            MoveReel3();
                            MoveReel3();
                            currentSpin3++;
                            superHoldPos3--;
                        }
                    }
                    currentSpin3 = 0;
                }
                // Only one of the down and up blocks runs per reel in a tick, because the
                // direction flags change only at the top of this state.
                if (!superHoldNugeDown1)
                {
                    if (!superHoldHold1)
                    {

                        if (currentSpin1 < nudgeLength)
                        {

                            MoveReel1Up();
                            MoveReel1Up();
                            currentSpin1++;
                            superHoldPos1++;
                        }
                    }
                    currentSpin1 = 0;
                }
                if (!superHoldNugeDown2)
                {
                    if (!superHoldHold2)
                    {

                        if (currentSpin2 < nudgeLength)
                        {

                            MoveReel2Up();
                            MoveReel2Up();
                            currentSpin2++;
                            superHoldPos2++;
                        }
                    }
                    currentSpin2 = 0;
                }

                if (!superHoldNugeDown3)
                {
                    if (!superHoldHold3)
                    {

                        if (currentSpin3 < nudgeLength)
                        {

                            MoveReel3Up();
                            MoveReel3Up();
                            currentSpin3++;
                            superHoldPos3++;
                        }
                    }
                    currentSpin3 = 0;
                }
                superHoldTimer = 0;
            }
        }

        // On the first frame the loops move each reel within that single frame until its position
        // reads 16. After that every reel steps one symbol each 1/7 second until SpinReels stops
        // it and evaluates the line.
        if (GameControllerScript.gameState == "ReelSkill")
        {
            if (reelSkillStarted)
            {
                while (reel1Position != 16)
                {
                    MoveReel1();
                }

                while (reel2Position != 16)
                {
                    MoveReel2();
                }

                while (reel3Position != 16)
                {
                    MoveReel3();
                }
                if (reel1Position == 16 && reel2Position == 16 && reel3Position == 16)
                {
                    reelSkillStarted = false;
                }
            }
            else
            {
                reelSkillTimer += Time.deltaTime * 7;
            if (reelSkillTimer > 1)
            {
                if (currentSpin1 < nudgeLength)
                {

                    MoveReel1();
                    MoveReel1();
                    currentSpin1++;
                }
                currentSpin1 = 0;
                if (currentSpin2 < nudgeLength)
                {

                    MoveReel2();
                    MoveReel2();
                    currentSpin2++;
                }
                currentSpin2 = 0;
                if (currentSpin3 < nudgeLength)
                {

                    MoveReel3();
                    MoveReel3();
                    currentSpin3++;
                }
                currentSpin3 = 0;

                reelSkillTimer = 0;
            }
            }


            
        }

        // Two frames of one move each make one symbol step. The state then returns to Nudges, or
        // to Idle with the nudge music stopped when no nudges are left. CheckWin runs after the
        // state is set, so a completed line replaces it with Trail2.
        if (GameControllerScript.gameState == "Nudging1")
        {


            if (currentSpin1 < nudgeLength)
            {

                MoveReel1();
                currentSpin1++;
            }
            else
            {
                if (GameControllerScript.nudges <= 0)
                {
                    GameControllerScript.gameState = "Idle";
                    GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();
                }
                else
                {
                    GameControllerScript.gameState = "Nudges";
                }
                CheckWin();
            }
        }
        if (GameControllerScript.gameState == "Nudging2")
        {


            if (currentSpin2 < nudgeLength)
            {

                MoveReel2();
                currentSpin2++;
            }
            else
            {
                if (GameControllerScript.nudges <= 0)
                {
                    GameControllerScript.gameState = "Idle";
                    GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();
                }
                else
                {
                    GameControllerScript.gameState = "Nudges";
                }
                CheckWin();
            }
        }
        if (GameControllerScript.gameState == "Nudging3")
        {

            if (currentSpin3 < nudgeLength)
            {

                MoveReel3();
                currentSpin3++;
            }
            else
            {
                if (GameControllerScript.nudges <= 0)
                {
                    GameControllerScript.gameState = "Idle";
                    GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();
                }
                else
                {
                    GameControllerScript.gameState = "Nudges";
                }
                CheckWin();
            }
        }

        // In the idle states every button rests dark except start, which flashes.
        if (GameControllerScript.gameState == "Idle" || GameControllerScript.gameState == "IdleHold")
        {
            if (GameControllerScript.gameState == "Idle")
            {
                collectButton.image.color = redDark;
                hold1Button.image.color = redDark;
                hold2Button.image.color = redDark;
                hold3Button.image.color = redDark;
				if (flashTimer < (flashTimerMax / 2))
				{
                    startButton.image.color = redDark;
				}
				else
				{
                    startButton.image.color = redLight;
				}
            }

            hiButton.image.color = redDark;
            loButton.image.color = redDark;
            stepButton.image.color = redDark;

			if (flashTimer < (flashTimerMax / 2))
			{
				startButton.image.color = redDark;
			}
			else
			{
				startButton.image.color = redLight;
			}


        }

        // Holds and collect flash while holds are on offer, and a held reel's button stays lit.
        if (GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "SuperHold")
        {

			if (flashTimer < (flashTimerMax / 2))
			{
                hold1Button.image.color = redDark;
                hold2Button.image.color = redDark;
                hold3Button.image.color = redDark;
                collectButton.image.color = redDark;
                startButton.image.color = redDark;
			}
			else
			{
                hold1Button.image.color = redLight;
                hold2Button.image.color = redLight;
                hold3Button.image.color = redLight;
                collectButton.image.color = redLight;
                startButton.image.color = redLight;
			}

            if (hold1 || superHoldHold1)
            {
                hold1Button.image.color = redLight;
            }
            if (hold2 || superHoldHold2)
            {
                hold2Button.image.color = redLight;
            }
            if (hold3 || superHoldHold3)
            {
                hold3Button.image.color = redLight;
            }
        }
        // The hold buttons flash when they act as nudge, hidden-cash or trail-choice buttons.
        if (GameControllerScript.gameState == "Nudges" || GameControllerScript.gameState == "HiddenCash" || GameControllerScript.gameState == "SkillShotChoose")
        {
			if (flashTimer < (flashTimerMax / 2))
			{

                hold1Button.image.color = redDark;
                hold2Button.image.color = redDark;
                hold3Button.image.color = redDark;
			}
			else
			{
                hold1Button.image.color = redLight;
                hold2Button.image.color = redLight;
                hold3Button.image.color = redLight;
			}

        }
        // Only trails above 5 flash lit, matching the buttons that NudgeReelN accepts in this
        // state.
        if (GameControllerScript.gameState == "PickATrail")
        {

				if (flashTimer < (flashTimerMax / 2))
				{
                    hold1Button.image.color = redDark;
                    hold2Button.image.color = redDark;
                    hold3Button.image.color = redDark;
				}
				else
				{
                    if (GameControllerScript.trail1 > 5)
                        hold1Button.image.color = redLight;
                    if (GameControllerScript.trail2 > 5)
                        hold2Button.image.color = redLight;
                    if (GameControllerScript.trail3 > 5)
                        hold3Button.image.color = redLight;
				}

        }



        if (Input.GetButtonDown("Fire2"))
        {
        }
        if (Input.GetButtonDown("Fire3"))
        {
        }
    }

    public void SetBestNudgeWinText()
    {
        // Restarts the rotation and jumps to message 3, so the Trail3 best-win text shows at once
        // and stays for a full period of about 3.3 seconds.
        lcdFlashTimer = 0;
        featureText = 3;
    }



    public void MoveReel1()
    {
        // Shifts all 26 objects down by spinSpeed. Each object that passes belowReel.y moves to
        // the top of the 2600-unit loop and advances reel1Position, wrapping 26 to 1. The Vector2
        // round trip sets z to 0 on every object.
        for (var i = 0; i < 26; i++)
        {
            var position = (Vector2)reel1[i].transform.position;
            position.y -= spinSpeed;
            reel1[i].transform.position = position;
            position = (Vector2)reel1[i].transform.position;
            if (position.y < belowReel.y)
            {
                position.y = position.y + 2600;
                reel1[i].transform.position = position;
                reel1Position++;
                if (reel1Position > 26)
                {
                    reel1Position = 1;
                }
            }

        }
    }

    /// <summary>
    /// Reel 2 version of MoveReel1, advancing reel2Position.
    /// </summary>
    public void MoveReel2()
    {
        for (var i = 0; i < 26; i++)
        {
            var position = (Vector2)reel2[i].transform.position;
            position.y -= spinSpeed;
            reel2[i].transform.position = position;
            position = (Vector2)reel2[i].transform.position;
            if (position.y < belowReel.y)
            {
                position.y = position.y + 2600;
                reel2[i].transform.position = position;
                reel2Position++;
                
                if (reel2Position > 26)
                {
                    reel2Position = 1;
                }

            }


        }
    }

    /// <summary>
    /// Reel 3 version of MoveReel1, advancing reel3Position.
    /// </summary>
    public void MoveReel3()
    {

        for (var i = 0; i < 26; i++)
        {
            var position = (Vector2)reel3[i].transform.position;
            position.y -= spinSpeed;
            reel3[i].transform.position = position;
            position = (Vector2)reel3[i].transform.position;
            if (position.y < belowReel.y)
            {
                position.y = position.y + 2600;
                reel3[i].transform.position = position;
                reel3Position++;
                if (reel3Position > 26)
                {
                    reel3Position = 1;
                }

            }

        }
    }

    /// <summary>
    /// Reverse of MoveReel1. Objects passing aboveReel.y drop by 2600, and reel1Position goes back
    /// one, wrapping 1 to 26. In this class only the SuperHold state calls it.
    /// </summary>
    public void MoveReel1Up()
    {
        for (var i = 0; i < 26; i++)
        {

            var position = (Vector2)reel1[i].transform.position;
            position.y += spinSpeed;
            reel1[i].transform.position = position;
            position = (Vector2)reel1[i].transform.position;
            if (position.y > aboveReel.y)
            {
                position.y = position.y - 2600;
                reel1[i].transform.position = position;
                reel1Position--;
                if (reel1Position < 1)
                {
                    reel1Position = 26;
                }

            }


        }
    }

    /// <summary>
    /// Reel 2 version of MoveReel1Up.
    /// </summary>
    public void MoveReel2Up()
    {
        for (var i = 0; i < 26; i++)
        {
            var position = (Vector2)reel2[i].transform.position;
            position.y += spinSpeed;
            reel2[i].transform.position = position;
            position = (Vector2)reel2[i].transform.position;
            if (position.y > aboveReel.y)
            {
                position.y = position.y - 2600;
                

                reel2[i].transform.position = position;
                reel2Position--;

                if (reel2Position < 1)
                {
                    reel2Position = 26;
                }


                
            }





        }
    }

    /// <summary>
    /// Reel 3 version of MoveReel1Up.
    /// </summary>
    public void MoveReel3Up()
    {

        for (var i = 0; i < 26; i++)
        {

            var position = (Vector2)reel3[i].transform.position;
            position.y += spinSpeed;
            reel3[i].transform.position = position;
            position = (Vector2)reel3[i].transform.position;
            if (position.y > aboveReel.y)
            {
                position.y = position.y - 2600;
                reel3[i].transform.position = position;
                reel3Position--;
                if (reel3Position < 1)
                {
                    reel3Position = 26;
                }

            }


        }
    }


    public void SpinReels()
    {
		// Leaving the start or game-over screen hides the rating prompt and the game-over canvas
		// and reports the start.
		if (GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "GameOver")
		{
			HideRateMyApp ();
            gameController.GAsendGameStarted();
			gameController.HideGameOverCanvas();
		}

        gameController.HideInstructions();
        gameController.HideCredits();

        // A normal spin starts only from Idle, IdleHold or the start and game-over screens. The
        // later checks in this method handle feature states that use the start button, and none of
        // them match once the state is Spinning.
        if (GameControllerScript.gameState == "Idle" || GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "GameOver")
        {
            checkedForBonus = false;
            // A new game starts with a bank of 0, 20 plays and empty trails.
            if (GameControllerScript.gameState == "GameOver" || GameControllerScript.gameState == "StartScreen")
            {
                GameControllerScript.bank = 0;
                GameControllerScript.plays = 20;

                GameControllerScript.trail1 = 0;
                GameControllerScript.trail2 = 0;
                GameControllerScript.trail3 = 0;

                trailController.ClearAllTrails();
            }

            // Held reels keep their lit buttons through the spin.
            if (!hold1)
            {
                hold1Button.image.color = redDark;
            }
            if (!hold2)
            {
                hold2Button.image.color = redDark;
            }
            if (!hold3)
            {
                hold3Button.image.color = redDark;
            }


            collectButton.image.color = redDark;
            startButton.image.color = redDark;

            
            // Random.Range with ints excludes the upper bound, so reel 1 gets 80 to 98 moves, reel
            // 2 120 to 138 and reel 3 160 to 178. The counts are always even and always stop the
            // reels in order 1, 2, 3.
            spinLength1 = Random.Range(40, 50)*2;

            spinLength2 = Random.Range(60, 70)*2;

			spinLength3 = Random.Range(80, 90) * 2;
            currentSpin1 = 0;
            currentSpin2 = 0;
            currentSpin3 = 0;

            // Each spin costs one play, and GoToIdle ends the game once plays reach 0.
            GameControllerScript.plays--;

            GameControllerScript.gameState = "Spinning";
        }

        // Start in SuperHold stops the oscillation where it is and evaluates the line. It then
        // resets the super-hold fields to position 1, moving down, with no holds.
        if (GameControllerScript.gameState == "SuperHold") {

            GoToIdle();
            CheckWin();
            superHoldPos1 = 1;
            superHoldPos2 = 1;
            superHoldPos3 = 1;
            superHoldTimer = 0;
            superHoldNugeDown1 = true;
            superHoldNugeDown2 = true;
            superHoldNugeDown3 = true;
            superHoldHold1 = false;
            superHoldHold2 = false;
            superHoldHold3 = false;
        }

        // Start in ReelSkill stops the stepping reels and evaluates the line.
        if (GameControllerScript.gameState == "ReelSkill")
        {
            GoToIdle();
            CheckWin();
        }

        if (GameControllerScript.gameState == "SkillShot")
        {
            GameControllerScript.gameState = "SkillShotChoose";
        }

        // In the repeat states a YES answer restarts the same feature and costs one play, and NO
        // clears that feature's repeat flag.
        if (GameControllerScript.gameState == "WinSeriesRepeat") {
            if (repeatYes) {
                GameControllerScript.gameState = "WinSeriesStart";
                GameControllerScript.plays--;
            } else if (!repeatYes) {
                GameControllerScript.winSeriesRepeat = false;
                SoundEffectsHelper.Instance.LoseSound();
                GoToIdle();
            }
        }

        if (GameControllerScript.gameState == "ShockwaveRepeat")
        {
            if (repeatYes)
            {
                // Shockwave and Thunderstorm restart with a featurePickerAmount of 12.
                trailController.featurePickerAmount = 12;
                GameControllerScript.gameState = "Shockwave";
                GameControllerScript.plays--;
            }
            else if (!repeatYes)
            {
                GameControllerScript.shockwaveRepeat = false;
                SoundEffectsHelper.Instance.LoseSound();
                trailController.TrailToIdle();
            }
        }

        if (GameControllerScript.gameState == "ThunderstormRepeat")
        {
            if (repeatYes)
            {
                trailController.featurePickerAmount = 12;
                GameControllerScript.gameState = "Thunderstorm";
                GameControllerScript.plays--;
            }
            else if (!repeatYes)
            {
                GameControllerScript.thunderstormRepeat = false;
                SoundEffectsHelper.Instance.LoseSound();
                trailController.TrailToIdle();
            }
        }

        // A jackpot repeat replays the animation and counts another jackpot. NO sets Idle directly
        // instead of going through GoToIdle.
        if (GameControllerScript.gameState == "JackpotRepeat")
        {
            if (repeatYes)
            {
                SoundEffectsHelper.Instance.JackpotSound();
                GameControllerScript.gameState = "JackpotAnim";
                GameControllerScript.totalJackpots++;
                gameController.GAsendJackpot();
                GameControllerScript.plays--;
            }
            else if (!repeatYes)
            {
                GameControllerScript.jackpotRepeat = false;
                SoundEffectsHelper.Instance.LoseSound();
                GameControllerScript.gameState = "Idle";
            }
        }
    }

    public void NudgeReel1()
    {
        // One button with many roles: the same press nudges, holds, picks hidden cash, freezes a
        // super-hold reel or chooses trail 1, depending on the state. The checks run in sequence,
        // so a state set by one branch is seen by the later ones. Nudges becomes Nudging1 here,
        // and none of the later checks match that.
        if (GameControllerScript.gameState == "Nudges")
        {
            // Resets the counter for a two-move nudge, and the nudge is charged before it runs.
            currentSpin1 = 0;
            GameControllerScript.gameState = "Nudging1";
            GameControllerScript.nudges--;
        }
        if (GameControllerScript.gameState == "IdleHold")
        {
            hold1 = true;
            SoundEffectsHelper.Instance.HoldSound();
        }
        if (GameControllerScript.gameState == "Bonus")
        {
            hold1 = true;
        }

        if (GameControllerScript.gameState == "HiddenCash")
        {
            addToBank = hiddenCash1;
            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "AddToBank";
        }
        if (GameControllerScript.gameState == "SuperHold")
        {
            superHoldHold1 = true;
        }
        // A skill-shot choice starts trail 1 at step 1 and empties the other two trails.
        if (GameControllerScript.gameState == "SkillShotChoose")
        {
            GameControllerScript.trail2 = 0;
            GameControllerScript.trail3 = 0;
            GameControllerScript.gameState = "Trail1";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 1;
            GameControllerScript.steps = 1;
        }
        // PickATrail accepts trail 1 only above 5, then clears stepper and bonus leftovers the
        // same way CheckIfTrailActive does.
        if (GameControllerScript.gameState == "PickATrail" && GameControllerScript.trail1 > 5)
        {
            GameControllerScript.trail2 = 0;
            GameControllerScript.trail3 = 0;
            GameControllerScript.gameState = "Trail1";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 1;
            GameControllerScript.steps = 1;
            stepperSteps = 0;
            bonus1 = false;
            bonus2 = false;
            bonus3 = false;

            GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            
        }



    }

    /// <summary>
    /// Reel 2 version of NudgeReel1, choosing trail 2 in the trail states.
    /// </summary>
    public void NudgeReel2()
    {
        if (GameControllerScript.gameState == "Nudges")
        {
            currentSpin2 = 0;
            GameControllerScript.gameState = "Nudging2";
            GameControllerScript.nudges--;
        }
        if (GameControllerScript.gameState == "IdleHold")
        {
            hold2 = true;
            SoundEffectsHelper.Instance.HoldSound();
        }
        if (GameControllerScript.gameState == "Bonus")
        {
            hold2 = true;
        }

        if (GameControllerScript.gameState == "HiddenCash")
        {
            addToBank = hiddenCash2;
            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "AddToBank";
        }
        if (GameControllerScript.gameState == "SuperHold")
        {
            superHoldHold2 = true;
        }
        if (GameControllerScript.gameState == "SkillShotChoose")
        {
            GameControllerScript.trail1 = 0;
            GameControllerScript.trail3 = 0;
            GameControllerScript.gameState = "Trail2";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 2;
            GameControllerScript.steps = 1;
        }
        if (GameControllerScript.gameState == "PickATrail" && GameControllerScript.trail2 > 5)
        {
            GameControllerScript.trail1 = 0;
            GameControllerScript.trail3 = 0;
            GameControllerScript.gameState = "Trail2";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 2;
            GameControllerScript.steps = 1;
            stepperSteps = 0;
            bonus1 = false;
            bonus2 = false;
            bonus3 = false;
            

            GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            
        }



    }

    /// <summary>
    /// Reel 3 version of NudgeReel1, choosing trail 3 in the trail states.
    /// </summary>
    public void NudgeReel3()
    {
        if (GameControllerScript.gameState == "Nudges")
        {
            currentSpin3 = 0;
            GameControllerScript.gameState = "Nudging3";
            GameControllerScript.nudges--;

        }
        if (GameControllerScript.gameState == "IdleHold")
        {
            hold3 = true;
            SoundEffectsHelper.Instance.HoldSound();
        }
        if (GameControllerScript.gameState == "Bonus")
        {
            hold3 = true;
        }

        if (GameControllerScript.gameState == "HiddenCash")
        {
            addToBank = hiddenCash3;
            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "AddToBank";
        }
        if (GameControllerScript.gameState == "SuperHold")
        {
            superHoldHold3 = true;
        }
        if (GameControllerScript.gameState == "SkillShotChoose")
        {
            GameControllerScript.trail1 = 0;
            GameControllerScript.trail2 = 0;
            GameControllerScript.gameState = "Trail3";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 3;
            GameControllerScript.steps = 1;
        }
        if (GameControllerScript.gameState == "PickATrail" && GameControllerScript.trail3 > 5)
        {
            GameControllerScript.trail1 = 0;
            GameControllerScript.trail2 = 0;
            GameControllerScript.gameState = "Trail3";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 3;
            GameControllerScript.steps = 1;
            stepperSteps = 0;
            bonus1 = false;
            bonus2 = false;
            bonus3 = false;

            GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            
        }



    }



    public void CheckWin()
    {
        // Reads the win line (index position - 1) of each reel and saves the indexes for
        // CheckTrails and CheckForBonus. Positions are 1..26, so the indexes fall in 0..25.
        lcdText.text = string.Empty;
        tempReel1Pos = (int)reel1Position;
        tempReel2Pos = (int)reel2Position;
        tempReel3Pos = (int)reel3Position;
        tempReel1Pos--;
        tempReel2Pos--;
        tempReel3Pos--;

        // Only column 0 is compared. Three equal symbols start the trail 2 feature with trail2 =
        // symbol + 5, so three 1s give 6 and three 10s give 15; different symbols change no state.
        if (reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0] &&
            reel1Array[tempReel1Pos, 0] == reel3Array[tempReel3Pos, 0]
            )
        {
            //Pay 1
            if (reel1Array[tempReel1Pos, 0] == 1)
            {
                // Every match value runs the same setup, and only the trail2 starting value
                // differs.
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 6;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                // GameObject.Find looks up the music objects by name on each call.
                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
            //Pay 2
            if (reel1Array[tempReel1Pos, 0] == 2)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 7;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }

            //Pay 3
            if (reel1Array[tempReel1Pos, 0] == 3)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 8;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }

            //Pay 4
            if (reel1Array[tempReel1Pos, 0] == 4)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 9;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
            //Pay 5
            if (reel1Array[tempReel1Pos, 0] == 5)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 10;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
            //Pay 6
            if (reel1Array[tempReel1Pos, 0] == 6)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 11;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
            //Pay 7
            if (reel1Array[tempReel1Pos, 0] == 7)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 12;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
            //Pay 8
            if (reel1Array[tempReel1Pos, 0] == 8)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 13;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
            //Pay 9
            if (reel1Array[tempReel1Pos, 0] == 9)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 14;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
            //Pay 10
            if (reel1Array[tempReel1Pos, 0] == 10)
            {
                GameControllerScript.gameState = "Trail2";
                GameControllerScript.featureTrailStarted = true;
                GameControllerScript.trailPosition = 2;
                GameControllerScript.steps = 1;
                GameControllerScript.trail2 = 15;
                stepperSteps = 0;
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;

                GameObject.Find("NudgeMusic").GetComponent<AudioSource>().Stop();

                GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
            }
        }

    }

    public void CheckTrails()
    {

        // When a line win has already started trail 2, no points are queued. In every case the
        // state becomes AddingToTrail, which then decides the next state. The < 8 test keeps the
        // bonus marker 9 out of the trails: with positions 2, 3 and 4, reel 1 shows 9 and adds
        // nothing, while reels 2 and 3 each queue 1.
        if (GameControllerScript.gameState != "Trail2")
        {
            if (reel1Array[tempReel1Pos, 1] < 8)
            {
                addToTrail1 += reel1Array[tempReel1Pos, 1];
            }

            if (reel2Array[tempReel2Pos, 1] < 8)
            {
                addToTrail2 += reel2Array[tempReel2Pos, 1];
            }

            if (reel3Array[tempReel3Pos, 1] < 8)
            {
                addToTrail3 += reel3Array[tempReel3Pos, 1];
            }
        }

        GameControllerScript.gameState = "AddingToTrail";

    }

    public void CheckForBonus()
    {
        // Each reel showing trail value 9 on its win line sets its own bonus flag. Several flags
        // can be set at once, and they are played one after another.
        if (reel1Array[tempReel1Pos, 1] == 9)
        {
            bonus1 = true;
            GameControllerScript.gameState = "GoToBonus";
            SoundEffectsHelper.Instance.BonusSound();
        }

        if (reel2Array[tempReel2Pos, 1] == 9)
        {
            bonus2 = true;
            GameControllerScript.gameState = "GoToBonus";
            SoundEffectsHelper.Instance.BonusSound();
        }

        if (reel3Array[tempReel3Pos, 1] == 9)
        {
            bonus3 = true;
            GameControllerScript.gameState = "GoToBonus";
            SoundEffectsHelper.Instance.BonusSound();
        }

    }

    public void CheckIfTrailActive()
    {
        // Pending bonuses request GoToBonus first, and any trail above 5 then overrides that. With
        // two or more trails above 5 the player must pick. A single one starts that trail at step
        // 1 and drops the pending bonuses.
        if (bonus1 || bonus2 || bonus3)
        {
            GameControllerScript.gameState = "GoToBonus";
            SoundEffectsHelper.Instance.BonusSound();
        }

        if (GameControllerScript.trail1 > 5 && GameControllerScript.trail2 > 5 ||
            GameControllerScript.trail1 > 5 && GameControllerScript.trail3 > 5 ||
            GameControllerScript.trail2 > 5 && GameControllerScript.trail3 > 5)
            {
                GameControllerScript.gameState = "PickATrail";
                lcdText.text = "PICK A TRAIL";
            }

        else if (GameControllerScript.trail1 > 5)
        {
            GameControllerScript.gameState = "Trail1";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 1;
            GameControllerScript.steps = 1;
            stepperSteps = 0;
            bonus1 = false;
            bonus2 = false;
            bonus3 = false;

            GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
        }
        else if (GameControllerScript.trail2 > 5)
        {
            GameControllerScript.gameState = "Trail2";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 2;
            GameControllerScript.steps = 1;
            stepperSteps = 0;
            bonus1 = false;
            bonus2 = false;
            bonus3 = false;

            GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
        }
        else if (GameControllerScript.trail3 > 5)
        {
            GameControllerScript.gameState = "Trail3";
            GameControllerScript.featureTrailStarted = true;
            GameControllerScript.trailPosition = 3;
            GameControllerScript.steps = 1;
            stepperSteps = 0;
            bonus1 = false;
            bonus2 = false;
            bonus3 = false;

            GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Play();
        }



    }



    public void CheckBonus()
    {

    }

    public void GoToIdle()
    {
        // Shared return point. It stops the feature music and clears holds, then chooses the next
        // state. Random.Range(1, 100) gives 1 to 99, and 51 to 99 (49 of 99 values) offer
        // IdleHold. A pending stepper step and then a lack of plays override that choice in that
        // order, so game over takes priority.
        GameObject.Find("FeatureMusic").GetComponent<AudioSource>().Stop();

        hold1Button.image.color = redDark;
        hold2Button.image.color = redDark;
        hold3Button.image.color = redDark;
        hold1 = false;
        hold2 = false;
        hold3 = false;

        if (holding == 0)
        {
            if (Random.Range(1, 100) > 50)
            {
                GameControllerScript.gameState = "IdleHold";
            }
            else
            {
                GameControllerScript.gameState = "Idle";
            }
        }

        if (stepperSteps > 0)
        {
            GameControllerScript.gameState = "Stepper";
        }

        if (GameControllerScript.plays <= 0)
        {
            GameControllerScript.gameState = "GoToGameOver";
            gameOverTimer = 0;
        }

    }

    public void CancelHold()
    {
        // Clears the normal holds in IdleHold or the super-hold freezes in SuperHold.
        if (GameControllerScript.gameState == "IdleHold")
        {
            hold1 = false;
            hold2 = false;
            hold3 = false;
            SoundEffectsHelper.Instance.CancelSound();
        }
        if (GameControllerScript.gameState == "SuperHold")
        {
            superHoldHold1 = false;
            superHoldHold2 = false;
            superHoldHold3 = false;
            SoundEffectsHelper.Instance.CancelSound();
        }
    }

    public void BonusStop()
    {
        // Plays the bonus shown when stop is pressed. The chosen reel's flag is cleared first,
        // then bonusType picks the prize for that reel's trail; any other pending flags are played
        // later through CheckIfTrailActive.
        if (GameControllerScript.gameState == "Bonus")
        {
            if (bonusReel == 1)
            {
                bonus1 = false;
            }
            if (bonusReel == 2)
            {
                bonus2 = false;
            }
            if (bonusReel == 3)
            {
                bonus3 = false;
            }



            // BOOST queues 1 to 3 points, because integer Random.Range excludes 4.
            if (bonusType == 0)
            {
                if (bonusReel == 1)
                {
                    addToTrail1 += Random.Range(1, 4);
                }
                if (bonusReel == 2)
                {
                    addToTrail2 += Random.Range(1, 4);
                }
                if (bonusReel == 3)
                {
                    addToTrail3 += Random.Range(1, 4);
                }
                GameControllerScript.gameState = "AddingToTrail";
            }
            // SUPER BOOST queues 3 to 5 points.
            if (bonusType == 1)
            {
                if (bonusReel == 1)
                {
                    addToTrail1 += Random.Range(3, 6);
                }
                if (bonusReel == 2)
                {
                    addToTrail2 += Random.Range(3, 6);
                }
                if (bonusReel == 3)
                {
                    addToTrail3 += Random.Range(3, 6);
                }
                GameControllerScript.gameState = "AddingToTrail";
            }
            if (bonusType == 2)
            {
                NumbersInView();
            }
            // DOUBLE TRAIL queues as many points as the trail already holds, so a trail at 4 ends
            // at 8.
            if (bonusType == 3)
            {
                if (bonusReel == 1)
                {
                    addToTrail1 += GameControllerScript.trail1;
                }
                if (bonusReel == 2)
                {
                    addToTrail2 += GameControllerScript.trail2;
                }
                if (bonusReel == 3)
                {
                    addToTrail3 += GameControllerScript.trail3;
                }
                GameControllerScript.gameState = "AddingToTrail";
            }
            // BIG SHOT arms the trail controller's counter and waits the short frame delay in 'Go
            // to Big Shot'.
            if (bonusType == 4)
            {
                trailController.bigShotCounter = 1;
                bigShotStartTimer = 0;
                GameControllerScript.gameState = "Go to Big Shot";
            }
            // RESPIN drops all pending bonuses and adds a play that SpinReels takes back, so the
            // spin from Idle is free.
            if (bonusType == 5)
            {
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;
                GameControllerScript.plays++;
                GameControllerScript.gameState = "Idle";
                SpinReels();
            }
            // STEPPER drops all pending bonuses and queues 3 to 5 one-symbol steps.
            if (bonusType == 6)
            {
                bonus1 = false;
                bonus2 = false;
                bonus3 = false;
                stepperSteps = Random.Range(3, 6);
                GameControllerScript.gameState = "Stepper";
            }
        }



    }

    public void NumbersInView()
    {
        // Collects trail points from all three visible rows of each reel, not only the win line.
        // The rows are indexes position - 1, position - 2 and position, wrapped into 0..25. With
        // position 1 they are 0, 25 and 1, and with position 26 they are 25, 24 and 0.
        reel1NIV = (int)reel1Position;
        reel2NIV = (int)reel2Position;
        reel3NIV = (int)reel3Position;
        reel1NIV--;
        reel2NIV--;
        reel3NIV--;

        reel1NIVAbove = (int)reel1Position;
        reel2NIVAbove = (int)reel2Position;
        reel3NIVAbove = (int)reel3Position;
        reel1NIVAbove -= 2;
        reel2NIVAbove -= 2;
        reel3NIVAbove -= 2;

        if (reel1NIVAbove < 0)
        {
            reel1NIVAbove = 25;
        }

        if (reel2NIVAbove < 0)
        {
            reel2NIVAbove = 25;
        }

        if (reel3NIVAbove < 0)
        {
            reel3NIVAbove = 25;
        }

        reel1NIVBelow = (int)reel1Position;
        reel2NIVBelow = (int)reel2Position;
        reel3NIVBelow = (int)reel3Position;

        if (reel1NIVBelow > 25)
        {
            reel1NIVBelow = 0;
        }

        if (reel2NIVBelow > 25)
        {
            reel2NIVBelow = 0;
        }

        if (reel3NIVBelow > 25)
        {
            reel3NIVBelow = 0;
        }


        //trail 1
        if (reel1Array[reel1NIV, 1] < 8)
        {

            addToTrail1 += reel1Array[reel1NIV, 1];

        }
        //trail 2
        if (reel2Array[reel2NIV, 1] < 8)
        {
            addToTrail2 += reel2Array[reel2NIV, 1];
        }
        //trail 3
        if (reel3Array[reel3NIV, 1] < 8)
        {
            addToTrail3 += reel3Array[reel3NIV, 1];
        }

        //trail 1
        if (reel1Array[reel1NIVAbove, 1] < 8)
        {

            addToTrail1 += reel1Array[reel1NIVAbove, 1];

        }
        //trail 2

        if (reel2Array[reel2NIVAbove, 1] < 8)
        {
            addToTrail2 += reel2Array[reel2NIVAbove, 1];

        }
        //trail 3

        if (reel3Array[reel3NIVAbove, 1] < 8)
        {
            addToTrail3 += reel3Array[reel3NIVAbove, 1];

        }

        //trail 1

        if (reel1Array[reel1NIVBelow, 1] < 8)
        {

            addToTrail1 += reel1Array[reel1NIVBelow, 1];

        }
        //trail 2

        if (reel2Array[reel2NIVBelow, 1] < 8)
        {
            addToTrail2 += reel2Array[reel2NIVBelow, 1];

        }
        //trail 3

        if (reel3Array[reel3NIVBelow, 1] < 8)
        {
            addToTrail3 += reel3Array[reel3NIVBelow, 1];

        }



        GameControllerScript.gameState = "AddingToTrail";

    }

    public void BigShotStop()
    {
        // With a trail above 5 the trail feature starts directly. Otherwise GoToIdle picks the
        // base state, and CheckIfTrailActive can still turn pending bonuses into GoToBonus.
        if (GameControllerScript.gameState == "Big Shot")
        {
            if (GameControllerScript.trail1 > 5 || GameControllerScript.trail2 > 5 || GameControllerScript.trail3 > 5)
            {
                CheckIfTrailActive();
            }
            else
            {
                GoToIdle();
                CheckIfTrailActive();
            }
        }
    }



    public void SpinAWinStart()
    {
        // Prize 1 to 3 maps to a position where all three reels show the same symbol. Position 5
        // holds three 1s, 2 three 2s and 6 three 3s, so the forced stop always makes CheckWin
        // start trail 2 with 6, 7 or 8.
        spinAWinAmount = Random.Range(1, 4);
        if (spinAWinAmount == 1)
        {
            spinAWinReelPos = 5;
        }
        if (spinAWinAmount == 2)
        {
            spinAWinReelPos = 2;
        }
        if (spinAWinAmount >= 3)
        {
            spinAWinReelPos = 6;
        }


        collectButton.image.color = redDark;
        startButton.image.color = redDark;


        // A fixed 100 moves per reel, so all three reels finish on the same frame.
        spinLength1 = 100;

        spinLength2 = 100;

        spinLength3 = 100;
        currentSpin1 = 0;
        currentSpin2 = 0;
        currentSpin3 = 0;
        
        GameControllerScript.gameState = "SpinAWin";
    }
    

    public void WinSeriesStart()
    {
        // Random.Range(4, 9) gives 4 to 8, which maps to positions 4, 17, 10, 1 and 9. Each of
        // these lines holds three equal symbols, and WinSeries pays 10, 15, 20, 30 or 50 for them.
        winSeriesAmount = Random.Range(4, 9);


        if (winSeriesAmount == 4)
        {
            winSeriesReel1Pos = 4;
            winSeriesReel2Pos = 4;
            winSeriesReel3Pos = 4;
        }

        if (winSeriesAmount == 5)
        {
            winSeriesReel1Pos = 17;
            winSeriesReel2Pos = 17;
            winSeriesReel3Pos = 17;
        }

        if (winSeriesAmount == 6)
        {
            winSeriesReel1Pos = 10;
            winSeriesReel2Pos = 10;
            winSeriesReel3Pos = 10;
        }

        if (winSeriesAmount == 7)
        {
            winSeriesReel1Pos = 1;
            winSeriesReel2Pos = 1;
            winSeriesReel3Pos = 1;
        }

        if (winSeriesAmount == 8)
        {
            winSeriesReel1Pos = 9;
            winSeriesReel2Pos = 9;
            winSeriesReel3Pos = 9;
        }

        collectButton.image.color = redDark;
        startButton.image.color = redDark;


        spinLength1 = 100;

        spinLength2 = 100;

        spinLength3 = 100;
        currentSpin1 = 0;
        currentSpin2 = 0;
        currentSpin3 = 0;

        GameControllerScript.gameState = "WinSeries";
    }

    public void WinSeries()
    {
        // Spins each reel 100 moves, then snaps it forward within one frame to its target. The
        // target must be in 1..26, the only values the counter takes. The payout skips CheckWin
        // and goes straight to AddToBank.
        if (currentSpin1 < spinLength1)
        {
            if (!hold1)
            {
                MoveReel1();
                currentSpin1++;
            }
            else
            {
                currentSpin1 = spinLength1;
            }
        }
        else
        {
            while (reel1Position != winSeriesReel1Pos)
            {
                MoveReel1();
            }
        }

        if (currentSpin2 < spinLength2)
        {
            if (!hold2)
            {
                MoveReel2();
                currentSpin2++;
            }
            else
            {
                currentSpin2 = spinLength2;
            }
        }
        else
        {
            while (reel2Position != winSeriesReel2Pos)
            {
                MoveReel2();
            }
        }

        if (currentSpin3 < spinLength3)
        {
            if (!hold3)
            {
                MoveReel3();
                currentSpin3++;
            }
            else
            {
                currentSpin3 = spinLength3;
            }
        }
        else
        {
            while (reel3Position != winSeriesReel3Pos)
            {
                MoveReel3();
            }
        }


        if (currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3 && reel1Position == winSeriesReel1Pos &&
            reel2Position == winSeriesReel2Pos && reel3Position == winSeriesReel3Pos)
        {

            if (winSeriesAmount == 4)
            {
                addToBank = 10;
                GameControllerScript.gameState = "AddToBank";
            }
            if (winSeriesAmount == 5)
            {
                addToBank = 15;
                GameControllerScript.gameState = "AddToBank";
            }
            if (winSeriesAmount == 6)
            {
                addToBank = 20;
                GameControllerScript.gameState = "AddToBank";
            }
            if (winSeriesAmount == 7)
            {
                addToBank = 30;
                GameControllerScript.gameState = "AddToBank";
            }
            if (winSeriesAmount == 8)
            {
                addToBank = 50;
                GameControllerScript.gameState = "AddToBank";
            }

            SoundEffectsHelper.Instance.WinCashSound();


            reel1End = 0;
            reel2End = 0;
            reel3End = 0;

        }
    }


    public void Repeater()
    {
        // The timer gains 20 units a second and wraps after 2, a cycle of about 0.1 seconds. The
        // answer is YES for the last 0.8 of the cycle in WinSeriesRepeat (40%) and the last 0.5 in
        // the other repeats (25%), so the timing of the start press decides.
        repeatTimer += Time.deltaTime * 20;
        if (GameControllerScript.gameState == "WinSeriesRepeat")
        {
            if (repeatTimer >= 1.2)
            {
                lcdText.text = "REPEAT: YES";
                repeatYes = true;
            }
            else
            {
                lcdText.text = "REPEAT: NO";
                repeatYes = false;
            }
        }
        else
        {
            if (repeatTimer >= 1.5)
            {
                lcdText.text = "REPEAT: YES";
                repeatYes = true;
            }
            else
            {
                lcdText.text = "REPEAT: NO";
                repeatYes = false;
            }
        }
        if (repeatTimer > 2)
        {
            repeatTimer = 0;
        }
    }

    public void SpinAWin()
    {
        // Same spin-then-snap pattern as WinSeries, using the single Spin a Win position for all
        // reels. It ends with CheckWin, whose trail 2 start ends this state.
        if (currentSpin1 < spinLength1)
        {
            if (!hold1)
            {
                MoveReel1();
                currentSpin1++;
            }
            else
            {
                currentSpin1 = spinLength1;
            }
        }
        else
        {
            while (reel1Position != spinAWinReelPos)
            {
                MoveReel1();
            }
        }

        if (currentSpin2 < spinLength2)
        {
            if (!hold2)
            {
                MoveReel2();
                currentSpin2++;
            }
            else
            {
                currentSpin2 = spinLength2;
            }
        }
        else
        {
            while (reel2Position != spinAWinReelPos)
            {
                MoveReel2();
            }
        }

        if (currentSpin3 < spinLength3)
        {
            if (!hold3)
            {
                MoveReel3();
                currentSpin3++;
            }
            else
            {
                currentSpin3 = spinLength3;
            }
        }
        else
        {
            while (reel3Position != spinAWinReelPos)
            {
                MoveReel3();
            }
        }


        if (currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3 && reel1Position == spinAWinReelPos &&
            reel2Position == spinAWinReelPos && reel3Position == spinAWinReelPos)
        {
            CheckWin();
            reel1End = 0;
            reel2End = 0;
            reel3End = 0;

        }
    }


    public void PickAWinStart()
    {
        // Random.Range(3, 8) gives 3 to 7, which maps to positions 6, 4, 17, 10 and 1.
        // TakePickAWin prices those at 5, 10, 15, 20 and 30. Each call uses one of pickAWinSpins.
        pickAWinAmount = Random.Range(3, 8);
        if (pickAWinAmount == 3)
        {
            pickAWinReelPos = 6;
        }
        if (pickAWinAmount == 4)
        {
            pickAWinReelPos = 4;
        }
        if (pickAWinAmount == 5)
        {
            pickAWinReelPos = 17;
        }
        if (pickAWinAmount == 6)
        {
            pickAWinReelPos = 10;
        }
        if (pickAWinAmount == 7)
        {
            pickAWinReelPos = 1;
        }
        if (pickAWinAmount >= 8)
        {
            pickAWinReelPos = 9;
        }

        collectButton.image.color = redDark;
        startButton.image.color = redDark;


        spinLength1 = 100;

        spinLength2 = 100;

        spinLength3 = 100;
        currentSpin1 = 0;
        currentSpin2 = 0;
        currentSpin3 = 0;

        pickAWinSpins--;

        GameControllerScript.gameState = "PickAWin";
    }

    public void PickAWinSpin()
    {
        // Same spin-then-snap pattern as SpinAWin, stopping on the Pick a Win position.
        if (currentSpin1 < spinLength1)
        {
            if (!hold1)
            {
                MoveReel1();
                currentSpin1++;
            }
            else
            {
                currentSpin1 = spinLength1;
            }
        }
        else
        {
            while (reel1Position != pickAWinReelPos)
            {
                MoveReel1();
            }
        }

        if (currentSpin2 < spinLength2)
        {
            if (!hold2)
            {
                MoveReel2();
                currentSpin2++;
            }
            else
            {
                currentSpin2 = spinLength2;
            }
        }
        else
        {
            while (reel2Position != pickAWinReelPos)
            {
                MoveReel2();
            }
        }

        if (currentSpin3 < spinLength3)
        {
            if (!hold3)
            {
                MoveReel3();
                currentSpin3++;
            }
            else
            {
                currentSpin3 = spinLength3;
            }
        }
        else
        {
            while (reel3Position != pickAWinReelPos)
            {
                MoveReel3();
            }
        }


        if (currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3 && reel1Position == pickAWinReelPos &&
            reel2Position == pickAWinReelPos && reel3Position == pickAWinReelPos)
        {
            reel1End = 0;
            reel2End = 0;
            reel3End = 0;

            // With spins left the player chooses between TakePickAWin and PickAWinSpinAgain. After
            // the last spin the state is set first so TakePickAWin's guard passes, and the prize
            // is paid at once.
            if (pickAWinSpins > 0)
            {
                GameControllerScript.gameState = "PickAWinChoose";
            }
            else
            {
                GameControllerScript.gameState = "PickAWinChoose";
                TakePickAWin();
            }
        }
    }
    public void TakePickAWin()
    {
        // The prize follows the stopped position; position 17, for example, pays £15.
        if (GameControllerScript.gameState == "PickAWinChoose")
        {
            if (pickAWinReelPos == 6)
            {
                addToBank = 5;
            }
            if (pickAWinReelPos == 4)
            {
                addToBank = 10;

            }
            if (pickAWinReelPos == 17)
            {
                addToBank = 15;

            }
            if (pickAWinReelPos == 10)
            {
                addToBank = 20;

            }
            if (pickAWinReelPos == 1)
            {
                addToBank = 30;

            }
            if (pickAWinReelPos == 9)
            {
                addToBank = 50;

            }
            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "AddToBank";
        }
    }

    public void PickAWinSpinAgain()
    {
        // Spinning again is allowed only while a choice is pending, and it uses up another spin.
        if (GameControllerScript.gameState == "PickAWinChoose")
            PickAWinStart();
    }

    public void HiddenCash()
    {
        // The actual pick is handled by NudgeReelN, which pays the matching hiddenCash value.
        lcdText.text = "PICK A REEL!";
    }



    public void cashFlash()
    {
        // Draws three new £1 to £3 values each second, spending one featurePickerAmount per draw.
        // When that reaches 0 the current values are paid automatically; values of 2, 3 and 1 pay
        // £6.
        cashFlashTimer += Time.deltaTime;
        if (cashFlashTimer > 1)
        {
            cashFlash1 = Random.Range(1, 4);
            cashFlash2 = Random.Range(1, 4);
            cashFlash3 = Random.Range(1, 4);

            cashFlashTimer = 0;

            SoundEffectsHelper.Instance.PickSound();

            trailController.featurePickerAmount--;
            if (trailController.featurePickerAmount <= 0)
                CashFlashStop();
        }
        // The text is rewritten every frame, so it always shows the values CashFlashStop would
        // pay.
        lcdText.text = "£" + cashFlash1 + "  £" + cashFlash2 + "  £" + cashFlash3;

    }

    public void CashFlashStop()
    {
        
        // Guarded by the state, so a press after the automatic stop pays nothing twice.
        if (GameControllerScript.gameState == "CashFlash")
        {
            SoundEffectsHelper.Instance.WinCashSound();
            addToBank = cashFlash1 + cashFlash2 + cashFlash3;
            GameControllerScript.gameState = "AddToBank";
        }
    }



    public void StoppaFruit()
    {
        // Moves the highlight to a random cell from 0 to 8 fifteen times a second. Every frame it
        // records three row indexes per reel, so StoppaFruitStop can read the cell under the
        // highlight.
        reelHighlightTimer += Time.deltaTime * 15;
        if (reelHighlightTimer > 1)
        {
            reelHighlightValue = Random.Range(0, 9);
            for (var i = 0; i < 9; i++)
            {
                reelHighlight[i].color = alphaFull;
            }
            reelHighlight[reelHighlightValue].color = alphaHalf;

            reelHighlightTimer = 0;

            SoundEffectsHelper.Instance.PickSound();
        }

        // Win-line row, position - 1.
        stoppaPos3 = (int) reel1Position;
        stoppaPos4 = (int) reel2Position;
        stoppaPos5 = (int) reel3Position;
        stoppaPos3--;
        stoppaPos4--;
        stoppaPos5--;

        // Row at index position, wrapping 26 to 0.
        stoppaPos0 = (int)reel1Position;
        stoppaPos1 = (int)reel2Position;
        stoppaPos2 = (int)reel3Position;
        if (stoppaPos0 > 25)
        {
            stoppaPos0 = 0;
        }
        if (stoppaPos1 > 25)
        {
            stoppaPos1 = 0;
        }
        if (stoppaPos2 > 25)
        {
            stoppaPos2 = 0;
        }
        // Row at position - 2, wrapping -1 to 25.
        stoppaPos6 = (int)reel1Position;
        stoppaPos7 = (int)reel2Position;
        stoppaPos8 = (int)reel3Position;
        stoppaPos6 -= 2;
        stoppaPos7 -= 2;
        stoppaPos8 -= 2;
        if (stoppaPos6 < 0)
        {
            stoppaPos6 = 25;

        }
        if (stoppaPos7 < 0)
        {
            stoppaPos7 = 25;

        }
        if (stoppaPos8 < 0)
        {
            stoppaPos8 = 25;

        }

    }

    public void StoppaFruitStop()
    {
        // The highlight index selects a row index from the stoppaPos fields, and index % 3 then
        // selects which reel's table is read.
        if (GameControllerScript.gameState == "StoppaFruit")
        {



            //Top
            if (reelHighlightValue == 0)
            {
                stoppaFruitCheck = stoppaPos0;
            }
            //Middle
            if (reelHighlightValue == 3)
            {
               stoppaFruitCheck = stoppaPos3;
            }
            //Bottom
            if (reelHighlightValue == 6)
            {
               stoppaFruitCheck = stoppaPos6;
            }

            //Top
            if (reelHighlightValue == 1)
            {
                stoppaFruitCheck = stoppaPos1;
            }
            //Middle
            if (reelHighlightValue == 4)
            {
                stoppaFruitCheck = stoppaPos4;
            }
            //Bottom
            if (reelHighlightValue == 7)
            {
                stoppaFruitCheck = stoppaPos7;
            }

            //Top
            if (reelHighlightValue == 2)
            {
                stoppaFruitCheck = stoppaPos2;
            }
            //Middle
            if (reelHighlightValue == 5)
            {
                stoppaFruitCheck = stoppaPos5;
            }
            //Bottom
            if (reelHighlightValue == 8)
            {
                stoppaFruitCheck = stoppaPos8;
            }



            //Reel 1
            if (reelHighlightValue == 0 || reelHighlightValue == 3 || reelHighlightValue == 6)
            {
                // Symbol values 1 to 10 pay 1, 2, 5, 10, 15, 20, 30, 50, 75 and 100. Every table
                // entry lies in that range, so a cash value is always set.
                if (reel1Array[stoppaFruitCheck, 0] == 1)
                {
                    stoppaFruitCashWin = 1;
                }
                if (reel1Array[stoppaFruitCheck, 0] == 2)
                {
                    stoppaFruitCashWin = 2;
                }
                if (reel1Array[stoppaFruitCheck, 0] == 3)
                {
                    stoppaFruitCashWin = 5;
                }
                if (reel1Array[stoppaFruitCheck, 0] == 4)
                {
                    stoppaFruitCashWin = 10;

                }
                if (reel1Array[stoppaFruitCheck, 0] == 5)
                {
                    stoppaFruitCashWin = 15;

                }
                if (reel1Array[stoppaFruitCheck, 0] == 6)
                {
                    stoppaFruitCashWin = 20;

                }
                if (reel1Array[stoppaFruitCheck, 0] == 7)
                {
                    stoppaFruitCashWin = 30;

                }
                if (reel1Array[stoppaFruitCheck, 0] == 8)
                {
                    stoppaFruitCashWin = 50;
                }

                if (reel1Array[stoppaFruitCheck, 0] == 9)
                {
                    stoppaFruitCashWin = 75;

                }

                if (reel1Array[stoppaFruitCheck, 0] == 10)
                {
                    stoppaFruitCashWin = 100;

                }
            }

            //Reel 2
            if (reelHighlightValue == 1 || reelHighlightValue == 4 || reelHighlightValue == 7)
            {
                if (reel2Array[stoppaFruitCheck, 0] == 1)
                {
                    stoppaFruitCashWin = 1;
                }
                if (reel2Array[stoppaFruitCheck, 0] == 2)
                {
                    stoppaFruitCashWin = 2;
                }
                if (reel2Array[stoppaFruitCheck, 0] == 3)
                {
                    stoppaFruitCashWin = 5;
                }
                if (reel2Array[stoppaFruitCheck, 0] == 4)
                {
                    stoppaFruitCashWin = 10;

                }
                if (reel2Array[stoppaFruitCheck, 0] == 5)
                {
                    stoppaFruitCashWin = 15;

                }
                if (reel2Array[stoppaFruitCheck, 0] == 6)
                {
                    stoppaFruitCashWin = 20;

                }
                if (reel2Array[stoppaFruitCheck, 0] == 7)
                {
                    stoppaFruitCashWin = 30;

                }
                if (reel2Array[stoppaFruitCheck, 0] == 8)
                {
                    stoppaFruitCashWin = 50;

                }

                if (reel2Array[stoppaFruitCheck, 0] == 9)
                {
                    stoppaFruitCashWin = 75;

                }

                if (reel2Array[stoppaFruitCheck, 0] == 10)
                {
                    stoppaFruitCashWin = 100;

                }
            }

            //Reel 3
            if (reelHighlightValue == 2 || reelHighlightValue == 5 || reelHighlightValue == 8)
            {
                if (reel3Array[stoppaFruitCheck, 0] == 1)
                {
                    stoppaFruitCashWin = 1;
                }
                if (reel3Array[stoppaFruitCheck, 0] == 2)
                {
                    stoppaFruitCashWin = 2;
                }
                if (reel3Array[stoppaFruitCheck, 0] == 3)
                {
                    stoppaFruitCashWin = 5;
                }
                if (reel3Array[stoppaFruitCheck, 0] == 4)
                {
                    stoppaFruitCashWin = 10;

                }
                if (reel3Array[stoppaFruitCheck, 0] == 5)
                {
                    stoppaFruitCashWin = 15;

                }
                if (reel3Array[stoppaFruitCheck, 0] == 6)
                {
                    stoppaFruitCashWin = 20;

                }
                if (reel3Array[stoppaFruitCheck, 0] == 7)
                {
                    stoppaFruitCashWin = 30;

                }
                if (reel3Array[stoppaFruitCheck, 0] == 8)
                {
                    stoppaFruitCashWin = 50;

                }

                if (reel3Array[stoppaFruitCheck, 0] == 9)
                {
                    stoppaFruitCashWin = 75;

                }

                if (reel3Array[stoppaFruitCheck, 0] == 10)
                {
                    stoppaFruitCashWin = 100;

                }
            }


            // Pays the won amount through the AddToBank state.
            addToBank = stoppaFruitCashWin;
            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "AddToBank";



        }
    }


    public void CheckBestWin()
    {
        // Finds the largest prize a line of nudges could reach. For each symbol it takes, per
        // reel, the fewest forward nudges to any position holding that symbol, sums the three and
        // compares the total with GameControllerScript.nudges. Sections run from the smallest
        // prize to the largest, and each reachable one overwrites bestAutoNudge, so the last
        // reachable prize wins.
        tempReel1Pos = (int)reel1Position;
        tempReel2Pos = (int)reel2Position;
        tempReel3Pos = (int)reel3Position;

        // Nudges only move the position forward, so the distance is target - position, plus 26
        // when negative. A reel at position 24 needs 3 - 24 + 26 = 5 nudges to reach position 3.
        // These are 1-based positions, unlike the indexes CheckWin stores in the same fields.
        nudgesToWin_1 = 3 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 5 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }

        nudgesToWin_1_3 = 16 - tempReel1Pos;
        if (nudgesToWin_1_3 < 0)
        {
            nudgesToWin_1_3 += 26;
        }

        nudgesToWin_1_4 = 20 - tempReel1Pos;
        if (nudgesToWin_1_4 < 0)
        {
            nudgesToWin_1_4 += 26;
        }

        // Keeps the nearest of the four positions that hold this symbol on reel 1.
        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }

        if (nudgesToWin_1 > nudgesToWin_1_3)
        {
            nudgesToWin_1 = nudgesToWin_1_3;
        }


        if (nudgesToWin_1 > nudgesToWin_1_4)
        {
            nudgesToWin_1 = nudgesToWin_1_4;
        }




        nudgesToWin_2 = 3 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 5 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }

        nudgesToWin_2_3 = 14 - tempReel2Pos;
        if (nudgesToWin_2_3 < 0)
        {
            nudgesToWin_2_3 += 26;
        }

        nudgesToWin_2_4 = 26 - tempReel2Pos;
        if (nudgesToWin_2_4 < 0)
        {
            nudgesToWin_2_4 += 26;
        }

        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }

        if (nudgesToWin_2 > nudgesToWin_2_3)
        {
            nudgesToWin_2 = nudgesToWin_2_3;
        }

        if (nudgesToWin_2 > nudgesToWin_2_4)
        {
            nudgesToWin_2 = nudgesToWin_2_4;
        }




        nudgesToWin_3 = 5 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 11 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }

        nudgesToWin_3_3 = 16 - tempReel3Pos;
        if (nudgesToWin_3_3 < 0)
        {
            nudgesToWin_3_3 += 26;
        }

        nudgesToWin_3_4 = 26 - tempReel3Pos;
        if (nudgesToWin_3_4 < 0)
        {
            nudgesToWin_3_4 += 26;
        }

        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }

        if (nudgesToWin_3 > nudgesToWin_3_3)
        {
            nudgesToWin_3 = nudgesToWin_3_3;
        }

        if (nudgesToWin_3 > nudgesToWin_3_4)
        {
            nudgesToWin_3 = nudgesToWin_3_4;
        }


        // The first section also resets bestAutoNudge to 0 when even the smallest line is out of
        // reach.
        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 1;
        }
        else
        {
            bestAutoNudge = 0;
        }



        //Nudges TO 2 x 3
        //-------------------------------------2---------------------------------------------
        nudgesToWin_1 = 2 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 13 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }

        nudgesToWin_1_3 = 22 - tempReel1Pos;
        if (nudgesToWin_1_3 < 0)
        {
            nudgesToWin_1_3 += 26;
        }

        nudgesToWin_1_4 = 24 - tempReel1Pos;
        if (nudgesToWin_1_4 < 0)
        {
            nudgesToWin_1_4 += 26;
        }

        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }

        if (nudgesToWin_1 > nudgesToWin_1_3)
        {
            nudgesToWin_1 = nudgesToWin_1_3;
        }


        if (nudgesToWin_1 > nudgesToWin_1_4)
        {
            nudgesToWin_1 = nudgesToWin_1_4;
        }




        nudgesToWin_2 = 2 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 7 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }

        nudgesToWin_2_3 = 18 - tempReel2Pos;
        if (nudgesToWin_2_3 < 0)
        {
            nudgesToWin_2_3 += 26;
        }

        nudgesToWin_2_4 = 20 - tempReel2Pos;
        if (nudgesToWin_2_4 < 0)
        {
            nudgesToWin_2_4 += 26;
        }

        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }

        if (nudgesToWin_2 > nudgesToWin_2_3)
        {
            nudgesToWin_2 = nudgesToWin_2_3;
        }

        if (nudgesToWin_2 > nudgesToWin_2_4)
        {
            nudgesToWin_2 = nudgesToWin_2_4;
        }




        nudgesToWin_3 = 2 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 14 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }

        nudgesToWin_3_3 = 22 - tempReel3Pos;
        if (nudgesToWin_3_3 < 0)
        {
            nudgesToWin_3_3 += 26;
        }

        nudgesToWin_3_4 = 25 - tempReel3Pos;
        if (nudgesToWin_3_4 < 0)
        {
            nudgesToWin_3_4 += 26;
        }

        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }

        if (nudgesToWin_3 > nudgesToWin_3_3)
        {
            nudgesToWin_3 = nudgesToWin_3_3;
        }

        if (nudgesToWin_3 > nudgesToWin_3_4)
        {
            nudgesToWin_3 = nudgesToWin_3_4;
        }


        // Later sections set bestAutoNudge only when reachable, so an unreachable larger prize
        // leaves the smaller one in place.
        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 2;
        }
        //-------------------------------------------------------------------------------------------------------------------------2



        //Nudges TO 6 x 3
        //-------------------------------------6---------------------------------------------
        nudgesToWin_1 = 6 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 11 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }

        nudgesToWin_1_3 = 21 - tempReel1Pos;
        if (nudgesToWin_1_3 < 0)
        {
            nudgesToWin_1_3 += 26;
        }

        nudgesToWin_1_4 = 25 - tempReel1Pos;
        if (nudgesToWin_1_4 < 0)
        {
            nudgesToWin_1_4 += 26;
        }

        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }

        if (nudgesToWin_1 > nudgesToWin_1_3)
        {
            nudgesToWin_1 = nudgesToWin_1_3;
        }


        if (nudgesToWin_1 > nudgesToWin_1_4)
        {
            nudgesToWin_1 = nudgesToWin_1_4;
        }




        nudgesToWin_2 = 6 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 13 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }

        nudgesToWin_2_3 = 16 - tempReel2Pos;
        if (nudgesToWin_2_3 < 0)
        {
            nudgesToWin_2_3 += 26;
        }

        nudgesToWin_2_4 = 24 - tempReel2Pos;
        if (nudgesToWin_2_4 < 0)
        {
            nudgesToWin_2_4 += 26;
        }

        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }

        if (nudgesToWin_2 > nudgesToWin_2_3)
        {
            nudgesToWin_2 = nudgesToWin_2_3;
        }

        if (nudgesToWin_2 > nudgesToWin_2_4)
        {
            nudgesToWin_2 = nudgesToWin_2_4;
        }




        nudgesToWin_3 = 6 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 8 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }

        nudgesToWin_3_3 = 18 - tempReel3Pos;
        if (nudgesToWin_3_3 < 0)
        {
            nudgesToWin_3_3 += 26;
        }

        nudgesToWin_3_4 = 20 - tempReel3Pos;
        if (nudgesToWin_3_4 < 0)
        {
            nudgesToWin_3_4 += 26;
        }

        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }

        if (nudgesToWin_3 > nudgesToWin_3_3)
        {
            nudgesToWin_3 = nudgesToWin_3_3;
        }

        if (nudgesToWin_3 > nudgesToWin_3_4)
        {
            nudgesToWin_3 = nudgesToWin_3_4;
        }


        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 5;
        }
        //-------------------------------------------------------------------------------------------------------------------------5



        //Nudges TO 4 x 2
        //-------------------------------------4---------------------------------------------
        nudgesToWin_1 = 4 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 7 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }

        nudgesToWin_1_3 = 19 - tempReel1Pos;
        if (nudgesToWin_1_3 < 0)
        {
            nudgesToWin_1_3 += 26;
        }



        // This symbol sits at three positions per reel, so only two comparisons are needed.
        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }

        if (nudgesToWin_1 > nudgesToWin_1_3)
        {
            nudgesToWin_1 = nudgesToWin_1_3;
        }



        nudgesToWin_2 = 4 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 11 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }

        nudgesToWin_2_3 = 22 - tempReel2Pos;
        if (nudgesToWin_2_3 < 0)
        {
            nudgesToWin_2_3 += 26;
        }


        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }

        if (nudgesToWin_2 > nudgesToWin_2_3)
        {
            nudgesToWin_2 = nudgesToWin_2_3;
        }




        nudgesToWin_3 = 4 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 13 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }

        nudgesToWin_3_3 = 24 - tempReel3Pos;
        if (nudgesToWin_3_3 < 0)
        {
            nudgesToWin_3_3 += 26;
        }



        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }

        if (nudgesToWin_3 > nudgesToWin_3_3)
        {
            nudgesToWin_3 = nudgesToWin_3_3;
        }



        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 10;
        }
        //-------------------------------------------------------------------------------------------------------------------------10



        //Nudges TO 12 x 2
        //-------------------------------------12---------------------------------------------
        nudgesToWin_1 = 12 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 17 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }

        nudgesToWin_1_3 = 23 - tempReel1Pos;
        if (nudgesToWin_1_3 < 0)
        {
            nudgesToWin_1_3 += 26;
        }



        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }

        if (nudgesToWin_1 > nudgesToWin_1_3)
        {
            nudgesToWin_1 = nudgesToWin_1_3;
        }



        nudgesToWin_2 = 8 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 17 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }

        nudgesToWin_2_3 = 21 - tempReel2Pos;
        if (nudgesToWin_2_3 < 0)
        {
            nudgesToWin_2_3 += 26;
        }


        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }

        if (nudgesToWin_2 > nudgesToWin_2_3)
        {
            nudgesToWin_2 = nudgesToWin_2_3;
        }




        nudgesToWin_3 = 7 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 12 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }

        nudgesToWin_3_3 = 17 - tempReel3Pos;
        if (nudgesToWin_3_3 < 0)
        {
            nudgesToWin_3_3 += 26;
        }



        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }

        if (nudgesToWin_3 > nudgesToWin_3_3)
        {
            nudgesToWin_3 = nudgesToWin_3_3;
        }



        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 15;
        }
        //-------------------------------------------------------------------------------------------------------------------------15



        //Nudges TO 10
        //-------------------------------------10---------------------------------------------
        nudgesToWin_1 = 10 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 14 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }



        // This symbol sits at two positions per reel.
        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }




        nudgesToWin_2 = 10 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 25 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }


        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }




        nudgesToWin_3 = 10 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 3 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }


        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }


        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 20;
        }
        //-------------------------------------------------------------------------------------------------------------------------20



        //Nudges TO 1
        //-------------------------------------1---------------------------------------------
        nudgesToWin_1 = 1 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 8 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }



        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }




        nudgesToWin_2 = 1 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 19 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }


        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }




        nudgesToWin_3 = 1 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 23 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }


        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }


        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 30;
        }
        //-------------------------------------------------------------------------------------------------------------------------30



        //Nudges TO 9
        //-------------------------------------9---------------------------------------------
        nudgesToWin_1 = 9 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }

        nudgesToWin_1_2 = 18 - tempReel1Pos;
        if (nudgesToWin_1_2 < 0)
        {
            nudgesToWin_1_2 += 26;
        }



        if (nudgesToWin_1 > nudgesToWin_1_2)
        {
            nudgesToWin_1 = nudgesToWin_1_2;
        }




        nudgesToWin_2 = 9 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }

        nudgesToWin_2_2 = 12 - tempReel2Pos;
        if (nudgesToWin_2_2 < 0)
        {
            nudgesToWin_2_2 += 26;
        }


        if (nudgesToWin_2 > nudgesToWin_2_2)
        {
            nudgesToWin_2 = nudgesToWin_2_2;
        }




        nudgesToWin_3 = 9 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }

        nudgesToWin_3_2 = 21 - tempReel3Pos;
        if (nudgesToWin_3_2 < 0)
        {
            nudgesToWin_3_2 += 26;
        }


        if (nudgesToWin_3 > nudgesToWin_3_2)
        {
            nudgesToWin_3 = nudgesToWin_3_2;
        }


        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 50;
        }
        //-------------------------------------------------------------------------------------------------------------------------50



        //Nudges To 26, 23, 19
        //-------------------------------------26, 23, 19---------------------------------------------
        nudgesToWin_1 = 26 - tempReel1Pos;
        // Each reel holds this symbol at one position only, so no minimum is taken.
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }



        nudgesToWin_2 = 23 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }



        nudgesToWin_3 = 19 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }




        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            bestAutoNudge = 75;
        }
        //-------------------------------------------------------------------------------------------------------------------------75



        //Nudges To 15
        //-------------------------------------15---------------------------------------------
        nudgesToWin_1 = 15 - tempReel1Pos;
        if (nudgesToWin_1 < 0)
        {
            nudgesToWin_1 += 26;
        }



        nudgesToWin_2 = 15 - tempReel2Pos;
        if (nudgesToWin_2 < 0)
        {
            nudgesToWin_2 += 26;
        }



        nudgesToWin_3 = 15 - tempReel3Pos;
        if (nudgesToWin_3 < 0)
        {
            nudgesToWin_3 += 26;
        }




        nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;
        if (nudgesTotalToTarget <= GameControllerScript.nudges)
        {
            // The top prize is checked last, so it wins whenever its total fits within the nudges
            // held.
            bestAutoNudge = 100;
        }
        //-------------------------------------------------------------------------------------------------------------------------100
    }

	public void HideRateMyApp()
	{
		// Hides the rating prompt; SpinReels calls this when a new game starts from the start or
		// game-over screen.
		rateMyAppCanvas.enabled = false;
	}
}
