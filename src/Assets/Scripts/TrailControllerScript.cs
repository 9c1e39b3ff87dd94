/*
 * Runs the three feature trails of a reel game: the lamp displays, the hi-lo gamble that moves a
 * trail forward, the exchange buttons that carry a position to a neighbouring trail, and the
 * collect step that turns a position into a feature, a bank amount or nudges. Almost all state
 * lives in static fields of GameControllerScript, chiefly the gameState string, the positions
 * trail1 to trail3 (0 to 16), steps and trailPosition. This MonoBehaviour reads and writes those
 * fields every frame in Update and from its public button handlers. Update runs a timed animation
 * for each gameState, reacts when a trail reaches position 16, and repaints the lamps through
 * CheckTrailLights. GambleHi or GambleLo sets HiLoSpinning, Update then spins the number, and
 * CheckHiLoWin either advances the active trail or calls TrailToIdle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class TrailControllerScript : MonoBehaviour {

	/// <summary>
	/// Used only for GAsendJackpot and GAsendThunderstorm. All other game state is reached through
	/// static members of GameControllerScript.
	/// </summary>
	public GameControllerScript gameController;
	/// <summary>
	/// Instance reference used for addToBank, hold1 to hold3, lcdText, gameOverTimer and
	/// SetBestNudgeWinText. hiddenCash, pickAWinSpins, reelSkillStarted and bonusReel are reached
	/// statically through the class instead.
	/// </summary>
	public ReelControllerScript reelController;

	/// <summary>
	/// Countdown of picks during Shockwave and Thunderstorm. Each pick in Update subtracts one, and
	/// at zero CollectTrail pays out. StartFeatureTrail resets it to 12, and so do the Cash Flash,
	/// Shockwave and Thunderstorm branches of CollectTrail. A pick comes about every half second,
	/// so 12 picks last about six seconds.
	/// </summary>
	public int featurePickerAmount = 12;

	/// <summary>
	/// Number shown on the hi-lo display. Once spun it is 1 to 12, because the upper bound of the
	/// integer Random.Range is exclusive. Update copies it into hiloText every frame.
	/// </summary>
	private int hiLoNumber = 12;
	/// <summary>
	/// Number that was showing when a gamble was pressed. CheckHiLoWin compares the new spin
	/// against it, and Update keeps spinning while the two are equal, so a tie is never judged.
	/// </summary>
	private int previousHiLoNumber;

	/// <summary>
	/// Frames of rerolling before a gamble is judged. It counts frames, not seconds, so at 60
	/// frames per second 50 frames take under a second.
	/// </summary>
	private int spinLength = 50;

	/// <summary>
	/// Set true by GambleHi and false by GambleLo. It selects which comparison CheckHiLoWin
	/// applies.
	/// </summary>
	private bool gambleHi;

	/// <summary>
	/// Frames spun so far in the current gamble. GambleHi and GambleLo reset it to 0, and Update
	/// counts it up to spinLength.
	/// </summary>
	private int currentSpin;

	/// <summary>
	/// Length of one flash cycle in flashTimer units. Every flashing element shows its dark phase
	/// while flashTimer is below half of this value and its light phase otherwise.
	/// </summary>
	public float flashTimerMax = 1f;
	/// <summary>
	/// Flash clock, advanced in Update by 200 times the frame time and set back to zero once it
	/// reaches flashTimerMax. Example at 500 frames per second: each frame adds 0.4, so the clock
	/// reads 0.4 (dark), then 0.8 (light), then 1.2, which resets it to 0.
	/// </summary>
	private float flashTimer;

	/// <summary>
	/// Overwritten by StartFeatureTrail with 4 to 8. In every layout there, the number of exchange
	/// buttons it enables equals this value.
	/// </summary>
	public int numberOfExchanges = 4;
	/// <summary>
	/// Inspector lists of exchange button objects. Start reads indices 0 to 9, so each list needs
	/// at least ten entries. Index i matches trail position i + 6. Exchange1 links trail 1 with
	/// trail 2, and Exchange2 links trail 2 with trail 3.
	/// </summary>
	public GameObject[] Exchange1;
	UnityEngine.UI.Button[] exchange1;

	public GameObject[] Exchange2;
	UnityEngine.UI.Button[] exchange2;

	/// <summary>
	/// Whether the exchange at index i can still be used. StartFeatureTrail sets these flags and
	/// each SwapTrail handler clears its own after one use. ClearAllTrails, TrailToIdle, the
	/// jackpot payout and the Spin-A-Win collect clear them all. Hiding a button's image in Update
	/// does not clear its flag.
	/// </summary>
	bool[] canExchange1;
	bool[] canExchange2;

	public GameObject HiButton;
	private UnityEngine.UI.Button hiButton;

	public GameObject LoButton;
	private UnityEngine.UI.Button loButton;

	public GameObject HiLoText;
	private Text hiloText;

	/// <summary>
	/// The step button is forced dark whenever steps is below one. Otherwise it flashes with the
	/// other buttons while a trail state is active.
	/// </summary>
	public GameObject StepButton;
	private UnityEngine.UI.Button stepButton;

	/// <summary>
	/// The three step lamps light from the left as GameControllerScript.steps goes to 1, 2 and 3.
	/// </summary>
	public GameObject Step1Text;
	private Text step1Text;

	public GameObject Step2Text;
	private Text step2Text;

	public GameObject Step3Text;
	private Text step3Text;

	/// <summary>
	/// Recoloured only during the jackpot animation, where it alternates between blueDark and
	/// blueLight.
	/// </summary>
	public GameObject ThunderstormText;
	private Text thunderstormText;

	public GameObject CollectButton;
	private UnityEngine.UI.Button collectButton;

	//trail 1
	public GameObject Trail1_1;
	/// <summary>
	/// On each trail, lamps 1 to 5 are Image components and lamps 6 to 16 are Text components.
	/// ClearTrail and CheckTrailLights therefore set .color on both kinds.
	/// </summary>
	private Image trail1_1;

	public GameObject Trail1_2;
	private Image trail1_2;

	public GameObject Trail1_3;
	private Image trail1_3;

	public GameObject Trail1_4;
	private Image trail1_4;

	public GameObject Trail1_5;
	private Image trail1_5;

	public GameObject Trail1_6;
	private Text trail1_6;

	public GameObject Trail1_7;
	private Text trail1_7;

	public GameObject Trail1_8;
	private Text trail1_8;

	public GameObject Trail1_9;
	private Text trail1_9;

	public GameObject Trail1_10;
	private Text trail1_10;

	public GameObject Trail1_11;
	private Text trail1_11;

	public GameObject Trail1_12;
	private Text trail1_12;

	public GameObject Trail1_13;
	private Text trail1_13;

	public GameObject Trail1_14;
	private Text trail1_14;

	public GameObject Trail1_15;
	private Text trail1_15;

	public GameObject Trail1_16;
	private Text trail1_16;

	//trail 2
	public GameObject Trail2_1;
	private Image trail2_1;

	public GameObject Trail2_2;
	private Image trail2_2;

	public GameObject Trail2_3;
	private Image trail2_3;

	public GameObject Trail2_4;
	private Image trail2_4;

	public GameObject Trail2_5;
	private Image trail2_5;

	public GameObject Trail2_6;
	private Text trail2_6;

	public GameObject Trail2_7;
	private Text trail2_7;

	public GameObject Trail2_8;
	private Text trail2_8;

	public GameObject Trail2_9;
	private Text trail2_9;

	public GameObject Trail2_10;
	private Text trail2_10;

	public GameObject Trail2_11;
	private Text trail2_11;

	public GameObject Trail2_12;
	private Text trail2_12;

	public GameObject Trail2_13;
	private Text trail2_13;

	public GameObject Trail2_14;
	private Text trail2_14;

	public GameObject Trail2_15;
	private Text trail2_15;

	public GameObject Trail2_16;
	private Text trail2_16;

	//trail 3
	public GameObject Trail3_1;
	private Image trail3_1;

	public GameObject Trail3_2;
	private Image trail3_2;

	public GameObject Trail3_3;
	private Image trail3_3;

	public GameObject Trail3_4;
	private Image trail3_4;

	public GameObject Trail3_5;
	private Image trail3_5;

	public GameObject Trail3_6;
	private Text trail3_6;

	public GameObject Trail3_7;
	private Text trail3_7;

	public GameObject Trail3_8;
	private Text trail3_8;

	public GameObject Trail3_9;
	private Text trail3_9;

	public GameObject Trail3_10;
	private Text trail3_10;

	public GameObject Trail3_11;
	private Text trail3_11;

	public GameObject Trail3_12;
	private Text trail3_12;

	public GameObject Trail3_13;
	private Text trail3_13;

	public GameObject Trail3_14;
	private Text trail3_14;

	public GameObject Trail3_15;
	private Text trail3_15;

	public GameObject Trail3_16;
	private Text trail3_16;

	/// <summary>
	/// Three copies of each prize image for trail 2: cherry for position 6, then lemon, orange,
	/// plum, strawberry, melon, bell, bar and seven, up to diamond for 15. Full alpha marks a lit
	/// prize and half alpha an unlit one.
	/// </summary>
	public GameObject Cherry1;
	private Image cherry1;

	public GameObject Cherry2;
	private Image cherry2;

	public GameObject Cherry3;
	private Image cherry3;

	public GameObject Lemon1;
	private Image lemon1;

	public GameObject Lemon2;
	private Image lemon2;

	public GameObject Lemon3;
	private Image lemon3;

	public GameObject Orange1;
	private Image orange1;

	public GameObject Orange2;
	private Image orange2;

	public GameObject Orange3;
	private Image orange3;

	public GameObject Plum1;
	private Image plum1;

	public GameObject Plum2;
	private Image plum2;

	public GameObject Plum3;
	private Image plum3;

	public GameObject Straw1;
	private Image straw1;

	public GameObject Straw2;
	private Image straw2;

	public GameObject Straw3;
	private Image straw3;

	public GameObject Melon1;
	private Image melon1;

	public GameObject Melon2;
	private Image melon2;

	public GameObject Melon3;
	private Image melon3;

	public GameObject Bell1;
	private Image bell1;

	public GameObject Bell2;
	private Image bell2;

	public GameObject Bell3;
	private Image bell3;

	public GameObject Bar1;
	private Image bar1;

	public GameObject Bar2;
	private Image bar2;

	public GameObject Bar3;
	private Image bar3;

	public GameObject Seven1;
	private Image seven1;

	public GameObject Seven2;
	private Image seven2;

	public GameObject Seven3;
	private Image seven3;

	public GameObject Diamond1;
	private Image diamond1;

	public GameObject Diamond2;
	private Image diamond2;

	public GameObject Diamond3;
	private Image diamond3;

	/// <summary>
	/// Lamp palette. Each trail has a dark (off) and a light (on) colour: blue for trail 1, red for
	/// trail 2, green for trail 3. redDarkButton is the dim phase of the flashing buttons.
	/// </summary>
	Color redDark = new Color (0.4f, 0f, 0f);
	Color redDarkButton = new Color (0.8f, 0f, 0f);
	Color redLight = new Color (1f, 0f, 0f);

	Color blueDark = new Color (0f, 0f, 0.7f);
	Color blueLight = new Color (0f, 0.4f, 1.0f);

	Color greenDark = new Color (0f, 0.6f, 0f);
	Color greenLight = new Color (0f, 1f, 0f);

	/// <summary>
	/// White tints that Unity UI multiplies into an image's own colours. alphaHalf makes an image
	/// half transparent and alphaNone makes it fully opaque again. Both the fruit images and the
	/// exchange buttons use them.
	/// </summary>
	Color alphaHalf = new Color (1.0f, 1.0f, 1.0f, 0.5f);
	Color alphaNone = new Color (1.0f, 1.0f, 1.0f, 1.0f);

	/// <summary>
	/// Big Shot animation state. bigShotTimer advances 15 units per second and moves the counter
	/// one step per unit. bigShotCountingUp is the current direction.
	/// </summary>
	private float bigShotTimer;
	private bool bigShotCountingUp = true;
	/// <summary>
	/// Position shown on the bonus reel's trail during Big Shot. Starting from 1, the rules in
	/// Update keep it between 1 and 10.
	/// </summary>
	public int bigShotCounter = 1;

	/// <summary>
	/// SkillShot state: one shared tick timer and one direction flag for each trail, so the three
	/// trails bounce independently of each other.
	/// </summary>
	private float skillShotTimer;
	private bool skillShotCountingUp1 = true;
	private bool skillShotCountingUp2 = true;
	private bool skillShotCountingUp3 = true;

	/// <summary>
	/// shockwaveAmount is the current pick for trail 2, from 6 to 14. shockwaveStartTimer counts
	/// frames since Shockwave began, so CollectTrail can refuse a payout during the first frames.
	/// </summary>
	private float shockwaveTimer;
	private int shockwaveAmount = 6;
	private float shockwaveStartTimer;

	/// <summary>
	/// The three Thunderstorm picks, each from 6 to 14 and kept distinct from each other. The
	/// starting values of 6 matter only until the first pick.
	/// </summary>
	private float thunderstormTimer;
	private int thunderstormAmount1 = 6;
	private int thunderstormAmount2 = 6;
	private int thunderstormAmount3 = 6;

	/// <summary>
	/// Attract-mode step timer. It advances 10 units per second, so the trails move one lamp about
	/// every tenth of a second on the start and game-over screens.
	/// </summary>
	private float gameOverTimer;

	/// <summary>
	/// Recomputed every Update by CheckIfCanExchange. It is true when any trail's position has a
	/// matching exchange flag set.
	/// </summary>
	public bool canExchange;

	// Use this for initialization
	void Start () {

		// Caches component references from the inspector objects. Every later method uses these
		// cached fields, so each object must carry the named component or later accesses fail.
		hiloText = HiLoText.GetComponent <Text>();

		hiButton = HiButton.GetComponent <UnityEngine.UI.Button>();
		loButton = LoButton.GetComponent <UnityEngine.UI.Button>();
		stepButton = StepButton.GetComponent <UnityEngine.UI.Button>();

		step1Text = Step1Text.GetComponent <Text>();
		step2Text = Step2Text.GetComponent <Text>();
		step3Text = Step3Text.GetComponent <Text>();

		collectButton = CollectButton.GetComponent <UnityEngine.UI.Button>();

		thunderstormText = ThunderstormText.GetComponent <Text>();

		//trail 1
		trail1_1 = Trail1_1.GetComponent <Image>();
		trail1_2 = Trail1_2.GetComponent <Image>();
		trail1_3 = Trail1_3.GetComponent <Image>();
		trail1_4 = Trail1_4.GetComponent <Image>();
		trail1_5 = Trail1_5.GetComponent <Image>();

		trail1_6 = Trail1_6.GetComponent <Text>();
		trail1_7 = Trail1_7.GetComponent <Text>();
		trail1_8 = Trail1_8.GetComponent <Text>();
		trail1_9 = Trail1_9.GetComponent <Text>();
		trail1_10 = Trail1_10.GetComponent <Text>();
		trail1_11 = Trail1_11.GetComponent <Text>();
		trail1_12 = Trail1_12.GetComponent <Text>();
		trail1_13 = Trail1_13.GetComponent <Text>();
		trail1_14 = Trail1_14.GetComponent <Text>();
		trail1_15 = Trail1_15.GetComponent <Text>();
		trail1_16 = Trail1_16.GetComponent <Text>();

		//trail 2
		trail2_1 = Trail2_1.GetComponent <Image>();
		trail2_2 = Trail2_2.GetComponent <Image>();
		trail2_3 = Trail2_3.GetComponent <Image>();
		trail2_4 = Trail2_4.GetComponent <Image>();
		trail2_5 = Trail2_5.GetComponent <Image>();

		trail2_6 = Trail2_6.GetComponent <Text>();
		trail2_7 = Trail2_7.GetComponent <Text>();
		trail2_8 = Trail2_8.GetComponent <Text>();
		trail2_9 = Trail2_9.GetComponent <Text>();
		trail2_10 = Trail2_10.GetComponent <Text>();
		trail2_11 = Trail2_11.GetComponent <Text>();
		trail2_12 = Trail2_12.GetComponent <Text>();
		trail2_13 = Trail2_13.GetComponent <Text>();
		trail2_14 = Trail2_14.GetComponent <Text>();
		trail2_15 = Trail2_15.GetComponent <Text>();
		trail2_16 = Trail2_16.GetComponent <Text>();

		//trail 3
		trail3_1 = Trail3_1.GetComponent <Image>();
		trail3_2 = Trail3_2.GetComponent <Image>();
		trail3_3 = Trail3_3.GetComponent <Image>();
		trail3_4 = Trail3_4.GetComponent <Image>();
		trail3_5 = Trail3_5.GetComponent <Image>();

		trail3_6 = Trail3_6.GetComponent <Text>();
		trail3_7 = Trail3_7.GetComponent <Text>();
		trail3_8 = Trail3_8.GetComponent <Text>();
		trail3_9 = Trail3_9.GetComponent <Text>();
		trail3_10 = Trail3_10.GetComponent <Text>();
		trail3_11 = Trail3_11.GetComponent <Text>();
		trail3_12 = Trail3_12.GetComponent <Text>();
		trail3_13 = Trail3_13.GetComponent <Text>();
		trail3_14 = Trail3_14.GetComponent <Text>();
		trail3_15 = Trail3_15.GetComponent <Text>();
		trail3_16 = Trail3_16.GetComponent <Text>();

		cherry1 = Cherry1.GetComponent <Image>();
		cherry2 = Cherry2.GetComponent <Image>();
		cherry3 = Cherry3.GetComponent <Image>();

		lemon1 = Lemon1.GetComponent <Image>();
		lemon2 = Lemon2.GetComponent <Image>();
		lemon3 = Lemon3.GetComponent <Image>();

		orange1 = Orange1.GetComponent <Image>();
		orange2 = Orange2.GetComponent <Image>();
		orange3 = Orange3.GetComponent <Image>();

		plum1 = Plum1.GetComponent <Image>();
		plum2 = Plum2.GetComponent <Image>();
		plum3 = Plum3.GetComponent <Image>();

		straw1 = Straw1.GetComponent <Image>();
		straw2 = Straw2.GetComponent <Image>();
		straw3 = Straw3.GetComponent <Image>();

		melon1 = Melon1.GetComponent <Image>();
		melon2 = Melon2.GetComponent <Image>();
		melon3 = Melon3.GetComponent <Image>();

		bell1 = Bell1.GetComponent <Image>();
		bell2 = Bell2.GetComponent <Image>();
		bell3 = Bell3.GetComponent <Image>();

		bar1 = Bar1.GetComponent <Image>();
		bar2 = Bar2.GetComponent <Image>();
		bar3 = Bar3.GetComponent <Image>();

		seven1 = Seven1.GetComponent <Image>();
		seven2 = Seven2.GetComponent <Image>();
		seven3 = Seven3.GetComponent <Image>();

		diamond1 = Diamond1.GetComponent <Image>();
		diamond2 = Diamond2.GetComponent <Image>();
		diamond3 = Diamond3.GetComponent <Image>();

		// All prize images start half transparent, the unlit look, until trail 2 reaches their
		// position.
		cherry1.color = alphaHalf;
		cherry2.color = alphaHalf;
		cherry3.color = alphaHalf;
		lemon1.color = alphaHalf;
		lemon2.color = alphaHalf;
		lemon3.color = alphaHalf;
		orange1.color = alphaHalf;
		orange2.color = alphaHalf;
		orange3.color = alphaHalf;
		plum1.color = alphaHalf;
		plum2.color = alphaHalf;
		plum3.color = alphaHalf;
		straw1.color = alphaHalf;
		straw2.color = alphaHalf;
		straw3.color = alphaHalf;
		melon1.color = alphaHalf;
		melon2.color = alphaHalf;
		melon3.color = alphaHalf;
		bell1.color = alphaHalf;
		bell2.color = alphaHalf;
		bell3.color = alphaHalf;
		bar1.color = alphaHalf;
		bar2.color = alphaHalf;
		bar3.color = alphaHalf;
		seven1.color = alphaHalf;
		seven2.color = alphaHalf;
		seven3.color = alphaHalf;
		diamond1.color = alphaHalf;
		diamond2.color = alphaHalf;
		diamond3.color = alphaHalf;

		// Both arrays have a fixed length of 10, one slot per trail position from 6 to 15,
		// whatever numberOfExchanges holds.
		exchange1 = new UnityEngine.UI.Button[10];
		exchange2 = new UnityEngine.UI.Button[10];

		canExchange1 = new bool[10];
		canExchange2 = new bool[10];

		for (int i = 0; i < 10; i++) {

			exchange1 [i] = Exchange1 [i].GetComponent <UnityEngine.UI.Button>();
			exchange2 [i] = Exchange2 [i].GetComponent <UnityEngine.UI.Button>();

			// No exchange is available until StartFeatureTrail grants some.
			canExchange1 [i] = false;
			canExchange2 [i] = false;
		}

		// All exchange buttons start hidden. Disabling the image hides a button without touching
		// its canExchange flag.
		for (int i = 0; i < 10; i++) {
			exchange1 [i].image.enabled = false;
			exchange2 [i].image.enabled = false;
		}

	}
	
	// Update is called once per frame
	void Update () {

		// FlashFeature runs before this frame's flashTimer increment further down, so it uses the
		// value left by the previous frame.
		FlashFeature ();


		//*** checking number of nudges ***
		if (GameControllerScript.gameState == "Trail3") {
			if (GameControllerScript.trail3 == 6) {
				GameControllerScript.nudges = 2;
			}
			if (GameControllerScript.trail3 == 7) {
				GameControllerScript.nudges = 4;
			}
			if (GameControllerScript.trail3 == 8) {
				GameControllerScript.nudges = 6;
			}
			if (GameControllerScript.trail3 == 9) {
				GameControllerScript.nudges = 8;
			}
			if (GameControllerScript.trail3 == 10) {
				GameControllerScript.nudges = 10;
			}
			if (GameControllerScript.trail3 == 11) {
				GameControllerScript.nudges = 12;
			}
			if (GameControllerScript.trail3 == 12) {
				GameControllerScript.nudges = 14;
			}
			if (GameControllerScript.trail3 == 13) {
				GameControllerScript.nudges = 16;
			}
			if (GameControllerScript.trail3 == 14) {
				GameControllerScript.nudges = 18;
			}
			if (GameControllerScript.trail3 == 15) {
				GameControllerScript.nudges = 99;
			}
		}
		//*** checking number of nudges ***


		if (GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "GameOver") {
			// Attract animation. Roughly every tenth of a second all three trails advance one lamp
			// and are redrawn.
			gameOverTimer += Time.deltaTime * 10f;

			if (gameOverTimer > 1f) {
				gameOverTimer = 0f;

				GameControllerScript.trail1++;
				GameControllerScript.trail2++;
				GameControllerScript.trail3++;
				CheckTrailLights ();
			}

			// Wrap back to 0 after 16, so the animation cycles 0 to 16 on each trail. The
			// top-position trigger further down skips these two states, so reaching 16 here starts
			// nothing.
			if (GameControllerScript.trail1 > 16) {
				GameControllerScript.trail1 = 0;
			}

			if (GameControllerScript.trail2 > 16) {
				GameControllerScript.trail2 = 0;
			}

			if (GameControllerScript.trail3 > 16) {
				GameControllerScript.trail3 = 0;
			}
		}


		// Jackpot animation. GameControllerScript.jackpotAnimTimer chooses between two frames, and
		// jackpotTimer ends the animation after 12.
		if (GameControllerScript.gameState == "JackpotAnim") {

			// Frame A: trails 1 and 3 full and trail 2 cleared, dim buttons, middle step lamp lit,
			// exchange buttons hidden.
			if (GameControllerScript.jackpotAnimTimer >= 0.25) {
				hiButton.image.color = redDarkButton;
				loButton.image.color = redDarkButton;
				stepButton.image.color = redDarkButton;

				// Setting trail1 and trail3 to 16 lights both trails in full through
				// CheckTrailLights. The top-position trigger below skips JackpotAnim, so these
				// values do not start a thunderstorm or another jackpot.
				GameControllerScript.trail1 = 16;
				GameControllerScript.trail3 = 16;

				ClearTrail2 ();

				CheckTrailLights ();

				step1Text.color = greenDark;
				step2Text.color = greenLight;
				step3Text.color = greenDark;
				thunderstormText.color = blueDark;

				//clear bank trail exchanges
				for (int i = 0; i < 10; i++) {
					exchange1 [i].image.enabled = false;
					exchange2 [i].image.enabled = false;
				}

			} else {
				// Frame B is the reverse of frame A: trails 1 and 3 cleared, trail 2 full, bright
				// buttons, outer step lamps lit, every exchange button shown.
				hiButton.image.color = redLight;
				loButton.image.color = redLight;
				stepButton.image.color = redLight;

				ClearTrail1 ();
				ClearTrail3 ();

				GameControllerScript.trail2 = 16;
				CheckTrailLights ();

				step1Text.color = greenLight;
				step2Text.color = greenDark;
				step3Text.color = greenLight;
				thunderstormText.color = blueLight;

				for (int i = 0; i < 10; i++) {
					exchange1 [i].image.enabled = true;
					exchange2 [i].image.enabled = true;
				}

			}

			if (GameControllerScript.jackpotTimer > 12f) {

				// After 12 units of jackpotTimer, everything is cleared and the jackpot pays a
				// fixed 100 through the reel controller's AddToBank state.
				ClearAllTrails ();

				//bank trail exchanges
				for (int i = 0; i < 10; i++) {
					canExchange1 [i] = false;
					canExchange2 [i] = false;
				}

				for (int i = 0; i < 10; i++) {
					exchange1 [i].image.enabled = false;
					exchange2 [i].image.enabled = false;
				}

				step1Text.color = greenDark;
				step2Text.color = greenDark;
				step3Text.color = greenDark;

				// addToBank is assigned here, not added to, so any earlier pending amount is
				// replaced.
				reelController.addToBank = 100;
				GameControllerScript.gameState = "AddToBank";
				SoundEffectsHelper.Instance.WinCashSound ();
			}
		}

		// A trail reaching 16 outside the jackpot and attract states starts a top feature: trail 1
		// starts Thunderstorm, while trail 2 or trail 3 starts a jackpot. The repeat flags are set
		// on GameControllerScript for it to use.
		if (GameControllerScript.gameState != "JackpotAnim" && GameControllerScript.gameState != "StartScreen" && GameControllerScript.gameState != "GameOver") {
			if (GameControllerScript.trail1 == 16) {
				SoundEffectsHelper.Instance.ThunderStormSound ();
				GameControllerScript.gameState = "Thunderstorm";
				gameController.GAsendThunderstorm ();
				GameControllerScript.thunderstormRepeat = true;
				// ClearAllTrails zeroes all three positions, so the trail2 and trail3 checks below
				// see 0 in the same frame.
				ClearAllTrails ();
			}
			if (GameControllerScript.trail2 == 16) {
				// The feature music is looked up by object name each time. An object named
				// FeatureMusic with an AudioSource must exist in the scene.
				GameObject.Find ("FeatureMusic").GetComponent <AudioSource> ().Stop ();
				GameControllerScript.gameState = "JackpotAnim";
				GameControllerScript.totalJackpots++;
				gameController.GAsendJackpot ();
				SoundEffectsHelper.Instance.JackpotSound ();
				GameControllerScript.jackpotRepeat = true;
			}
			if (GameControllerScript.trail3 == 16) {
				GameObject.Find ("FeatureMusic").GetComponent <AudioSource> ().Stop ();
				GameControllerScript.gameState = "JackpotAnim";
				GameControllerScript.totalJackpots++;
				gameController.GAsendJackpot ();
				SoundEffectsHelper.Instance.JackpotSound ();
				GameControllerScript.jackpotRepeat = true;
			}
		}

		if (Input.GetButtonDown ("Fire2")) {
		}

		if (Input.GetButtonDown ("Fire3")) {
		}


		// One-shot flag raised elsewhere. Clearing it right after the call makes StartFeatureTrail
		// run once for each trail entry.
		if (GameControllerScript.featureTrailStarted) {
			StartFeatureTrail ();
			GameControllerScript.featureTrailStarted = false;
		}


		// Hides exchanges the player has already passed. A button at index i is hidden when i is
		// below any trail's position minus 6. Example: trail2 at 9 hides indices 0, 1 and 2 in
		// both arrays. Only the image is hidden, so the flags remain set.
		if (GameControllerScript.gameState != "JackpotAnim") {
			for (int i = 0; i < 10; i++) {
				if (i < GameControllerScript.trail1 - 6 || i < GameControllerScript.trail2 - 6 || i < GameControllerScript.trail3 - 6) {
					exchange1 [i].image.enabled = false;
					exchange2 [i].image.enabled = false;
				}
			}
		}


		// See flashTimer: the clock is wrapped back to zero here once it reaches flashTimerMax.
		flashTimer += Time.deltaTime * 200f;
		if (flashTimer >= flashTimerMax) {
			flashTimer = 0f;
		}

		if (GameControllerScript.gameState == "Big Shot") {
			// About 15 ticks per second. On each tick the counter moves one step in its current
			// direction, then a new random ceiling decides whether it turns back.
			bigShotTimer += Time.deltaTime * 15f;
			if (bigShotTimer >= 1f) {
				bigShotTimer = 0;

				if (bigShotCountingUp) {
					bigShotCounter++;
				} else {
					bigShotCounter--;
				}

				// Random.Range(1, 20) yields 1 to 19, and anything above 10 is cut to 10. So 10 of
				// the 19 outcomes give a ceiling of 10, and lower rolls make the counter turn
				// early. Example: counting up from 4 to 5 with a roll of 3 gives 5 >= 3, so it
				// heads down. Because the ceiling is at most 10, the counter never passes 10.
				int bigShotLimit = Random.Range (1, 20);

				if (bigShotLimit > 10) {
					bigShotLimit = 10;
				}

				if (bigShotCounter >= bigShotLimit) {
					bigShotCountingUp = false;
				}

				// The floor is 1: counting down from 2 reaches 1 and turns upward again.
				if (bigShotCounter <= 1) {
					bigShotCountingUp = true;
				}
			}

			// bonusReel (1 to 3) picks which trail shows the moving counter. Only that trail's
			// position is overwritten each frame.
			if (ReelControllerScript.bonusReel == 1) {
				GameControllerScript.trail1 = bigShotCounter;
			}
			if (ReelControllerScript.bonusReel == 2) {
				GameControllerScript.trail2 = bigShotCounter;
			}
			if (ReelControllerScript.bonusReel == 3) {
				GameControllerScript.trail3 = bigShotCounter;
			}

			CheckTrailLights ();

		}

		if (GameControllerScript.gameState == "SkillShot") {
			// Same tick rate as Big Shot, but all three trails move at once, each with its own
			// direction flag and its own random ceiling.
			skillShotTimer += Time.deltaTime * 15f;
			if (skillShotTimer >= 1f) {
				skillShotTimer = 0;

				if (skillShotCountingUp1) {
					GameControllerScript.trail1++;
				} else {
					GameControllerScript.trail1--;
				}
				if (skillShotCountingUp2) {
					GameControllerScript.trail2++;
				} else {
					GameControllerScript.trail2--;
				}
				if (skillShotCountingUp3) {
					GameControllerScript.trail3++;
				} else {
					GameControllerScript.trail3--;
				}

				// Random.Range(1, 28) yields 1 to 27, cut to 15, so a trail turns down at the
				// latest after reaching 15. Low rolls turn it early.
				int skillShotLimit1 = Random.Range (1, 28);
				if (skillShotLimit1 > 15) {
					skillShotLimit1 = 15;
				}
				if (GameControllerScript.trail1 >= skillShotLimit1) {
					skillShotCountingUp1 = false;
				}
				// A trail at 6 or below always turns upward, so once it climbs past 6 it bounces
				// between 6 and at most 15. A trail starting at 0 climbs steadily until it gets
				// there.
				if (GameControllerScript.trail1 <= 6) {
					skillShotCountingUp1 = true;
				}

				int skillShotLimit2 = Random.Range (1, 28);
				if (skillShotLimit2 > 15) {
					skillShotLimit2 = 15;
				}
				if (GameControllerScript.trail2 >= skillShotLimit2) {
					skillShotCountingUp2 = false;
				}
				if (GameControllerScript.trail2 <= 6) {
					skillShotCountingUp2 = true;
				}

				int skillShotLimit3 = Random.Range (1, 28);
				if (skillShotLimit3 > 15) {
					skillShotLimit3 = 15;
				}
				if (GameControllerScript.trail3 >= skillShotLimit3) {
					skillShotCountingUp3 = false;
				}
				if (GameControllerScript.trail3 <= 6) {
					skillShotCountingUp3 = true;
				}
			}
			CheckTrailLights ();
		}

		if (GameControllerScript.gameState == "Shockwave") {
			// One pick about every half second: a new trail 2 position from 6 to 14, a pick sound,
			// and one fewer pick left. When no picks remain, CollectTrail pays the current
			// position.
			shockwaveTimer += Time.deltaTime * 2f;
			// Counts frames, not seconds. CollectTrail requires more than one frame to have passed
			// before it pays.
			shockwaveStartTimer++;
			if (shockwaveTimer > 1f) {
				shockwaveTimer = 0f;

				shockwaveAmount = Random.Range (6, 15);

				SoundEffectsHelper.Instance.PickSound ();
				featurePickerAmount--;
				if (featurePickerAmount <= 0) {
					CollectTrail ();
				}
			}

			// Written every frame, so the lamps hold the latest pick between ticks.
			// CheckTrailLights lights trail 2 cumulatively up to this position in Shockwave.
			GameControllerScript.trail2 = shockwaveAmount;

			CheckTrailLights ();
		}

		if (GameControllerScript.gameState == "Thunderstorm") {
			// Every half second, three distinct positions from 6 to 14 are drawn. Each redraw loop
			// can always end, because nine values are available for at most two exclusions.
			thunderstormTimer += Time.deltaTime * 2f;
			if (thunderstormTimer > 1f) {
				SoundEffectsHelper.Instance.PickSound ();
				thunderstormTimer = 0f;

				thunderstormAmount1 = Random.Range (6, 15);

				thunderstormAmount2 = Random.Range (6, 15);
				while (thunderstormAmount2 == thunderstormAmount1) {
					thunderstormAmount2 = Random.Range (6, 15);
				}

				thunderstormAmount3 = Random.Range (6, 15);
				while (thunderstormAmount3 == thunderstormAmount1 || thunderstormAmount3 == thunderstormAmount2) {
					thunderstormAmount3 = Random.Range (6, 15);
				}

				featurePickerAmount--;
				if (featurePickerAmount <= 0) {
					CollectTrail ();
				}
			}

			// Thunderstorm is not among the states whose trail 2 block runs in CheckTrailLights.
			// So this code lights exactly the picked lamps and their prize images, not a
			// cumulative run. Example: picks 7, 9 and 12 light the lemon, plum and bell rows and
			// dim all the others.
			if (thunderstormAmount1 == 6 || thunderstormAmount2 == 6 || thunderstormAmount3 == 6) {
				trail2_6.color = redLight;
				cherry1.color = alphaNone;
				cherry2.color = alphaNone;
				cherry3.color = alphaNone;
			} else {
				trail2_6.color = redDark;
				cherry1.color = alphaHalf;
				cherry2.color = alphaHalf;
				cherry3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 7 || thunderstormAmount2 == 7 || thunderstormAmount3 == 7) {
				trail2_7.color = redLight;
				lemon1.color = alphaNone;
				lemon2.color = alphaNone;
				lemon3.color = alphaNone;
			} else {
				trail2_7.color = redDark;
				lemon1.color = alphaHalf;
				lemon2.color = alphaHalf;
				lemon3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 8 || thunderstormAmount2 == 8 || thunderstormAmount3 == 8) {
				trail2_8.color = redLight;
				orange1.color = alphaNone;
				orange2.color = alphaNone;
				orange3.color = alphaNone;
			} else {
				trail2_8.color = redDark;
				orange1.color = alphaHalf;
				orange2.color = alphaHalf;
				orange3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 9 || thunderstormAmount2 == 9 || thunderstormAmount3 == 9) {
				trail2_9.color = redLight;
				plum1.color = alphaNone;
				plum2.color = alphaNone;
				plum3.color = alphaNone;
			} else {
				trail2_9.color = redDark;
				plum1.color = alphaHalf;
				plum2.color = alphaHalf;
				plum3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 10 || thunderstormAmount2 == 10 || thunderstormAmount3 == 10) {
				trail2_10.color = redLight;
				straw1.color = alphaNone;
				straw2.color = alphaNone;
				straw3.color = alphaNone;
			} else {
				trail2_10.color = redDark;
				straw1.color = alphaHalf;
				straw2.color = alphaHalf;
				straw3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 11 || thunderstormAmount2 == 11 || thunderstormAmount3 == 11) {
				trail2_11.color = redLight;
				melon1.color = alphaNone;
				melon2.color = alphaNone;
				melon3.color = alphaNone;
			} else {
				trail2_11.color = redDark;
				melon1.color = alphaHalf;
				melon2.color = alphaHalf;
				melon3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 12 || thunderstormAmount2 == 12 || thunderstormAmount3 == 12) {
				trail2_12.color = redLight;
				bell1.color = alphaNone;
				bell2.color = alphaNone;
				bell3.color = alphaNone;
			} else {
				trail2_12.color = redDark;
				bell1.color = alphaHalf;
				bell2.color = alphaHalf;
				bell3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 13 || thunderstormAmount2 == 13 || thunderstormAmount3 == 13) {
				trail2_13.color = redLight;
				bar1.color = alphaNone;
				bar2.color = alphaNone;
				bar3.color = alphaNone;
			} else {
				trail2_13.color = redDark;
				bar1.color = alphaHalf;
				bar2.color = alphaHalf;
				bar3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 14 || thunderstormAmount2 == 14 || thunderstormAmount3 == 14) {
				trail2_14.color = redLight;
				seven1.color = alphaNone;
				seven2.color = alphaNone;
   				seven3.color = alphaNone;
			} else {
				trail2_14.color = redDark;
				seven1.color = alphaHalf;
				seven2.color = alphaHalf;
				seven3.color = alphaHalf;
			}
			if (thunderstormAmount1 == 15 || thunderstormAmount2 == 15 || thunderstormAmount3 == 15) {
				trail2_15.color = redLight;
				diamond1.color = alphaNone;
				diamond2.color = alphaNone;
				diamond3.color = alphaNone;
			} else {
				trail2_15.color = redDark;
				diamond1.color = alphaHalf;
				diamond2.color = alphaHalf;
				diamond3.color = alphaHalf;
			}
		}

		//max 3 steps
		if (GameControllerScript.steps > 3) {
			GameControllerScript.steps = 3;
		}

		// Concatenation with the empty string turns the int into display text.
		hiloText.text = string.Empty + hiLoNumber;

		// For spinLength frames a new random number is shown each frame. After that the result is
		// judged.
		if (GameControllerScript.gameState == "HiLoSpinning") {
			if (currentSpin < spinLength) {
				SpinningHiLo ();
				currentSpin++;
			}
			// A spin that lands on the previous number is rerolled frame by frame until it
			// differs, so CheckHiLoWin never sees a tie. Once judged, the state leaves
			// HiLoSpinning and this block stops.
			if (currentSpin == spinLength) {
				if (previousHiLoNumber == hiLoNumber) {
					SpinningHiLo ();
				} else {
					CheckHiLoWin ();
				}
			}
		}

		// In the trail states the gamble and collect buttons flash with the flash clock. The step
		// button flashes only while steps remain.
		if (GameControllerScript.gameState == "Trail1" || GameControllerScript.gameState == "Trail2" || GameControllerScript.gameState == "Trail3") {
			if (flashTimer < flashTimerMax/2) {
				hiButton.image.color = redDarkButton;
				loButton.image.color = redDarkButton;
				collectButton.image.color = redDarkButton;
				if (GameControllerScript.steps > 0) {
					stepButton.image.color = redDarkButton;
				}
			} else {
				hiButton.image.color = redLight;
				loButton.image.color = redLight;
				collectButton.image.color = redLight;
				if (GameControllerScript.steps > 0) {
					stepButton.image.color = redLight;
				}
			}

			// Step lamps follow the step count: 0 gives all dark, and 1, 2 or 3 light that many
			// from the left.
			if (GameControllerScript.steps < 1) {
				step1Text.color = greenDark;
				step2Text.color = greenDark;
				step3Text.color = greenDark;
			}
			if (GameControllerScript.steps == 1) {
				step1Text.color = greenLight;
				step2Text.color = greenDark;
				step3Text.color = greenDark;
			}
			if (GameControllerScript.steps == 2) {
				step1Text.color = greenLight;
				step2Text.color = greenLight;
				step3Text.color = greenDark;
			}
			if (GameControllerScript.steps == 3) {
				step1Text.color = greenLight;
				step2Text.color = greenLight;
				step3Text.color = greenLight;
			}

		}

		// During the two timed pickers only the collect button flashes, which lets the player stop
		// early.
		if (GameControllerScript.gameState == "Shockwave" || GameControllerScript.gameState == "Thunderstorm") {
			if (flashTimer < flashTimerMax/2) {
				collectButton.image.color = redDarkButton;
			} else {
				collectButton.image.color = redLight;
			}
		}

		// Runs after the flashing code above, so with no steps left the step button ends every
		// frame dark.
		if (GameControllerScript.steps < 1) {
			stepButton.image.color = redDarkButton;
		}

		// Lamps and exchange availability are recomputed every frame from the static positions,
		// whatever changed them.
		CheckTrailLights ();

		CheckIfCanExchange ();

		// Only the active trail keeps its position. Zeroing the other two every frame is what
		// empties the source trail after an exchange copies its position across.
		if (GameControllerScript.gameState == "Trail1") {
			ClearTrail2 ();
			ClearTrail3 ();
		}
		if (GameControllerScript.gameState == "Trail2") {
			ClearTrail1 ();
			ClearTrail3 ();
		}
		if (GameControllerScript.gameState == "Trail3") {
			ClearTrail1 ();
			ClearTrail2 ();
		}
	}

	/// <summary>
	/// Collect handler, also called when a picker runs out. The branch depends on gameState. Each
	/// branch that changes gameState makes the later checks in this method see the new state, so
	/// the order of the blocks matters.
	/// </summary>
	public void CollectTrail() {
		if (GameControllerScript.gameState == "Trail1") {
			// Trail 1 positions 6 to 16 each start a different feature state. Positions below 6
			// fall to the final else and return to idle.
			if (GameControllerScript.trail1 == 6) {
				//Spin-A-Win
				GameControllerScript.gameState = "SpinAWinStart";
				//clear bank trail exchanges
				for (int i = 0; i < 10; i++) {
					canExchange1 [i] = false;
					canExchange2 [i] = false;
				}
				for (int i = 0; i < 10; i++) {
					exchange1 [i].image.enabled = false;
					exchange2 [i].image.enabled = false;
				}
			} else if (GameControllerScript.trail1 == 7) {
				//Hold & Chance
				ReelControllerScript.hiddenCash1 = Random.Range (2, 5);
				ReelControllerScript.hiddenCash2 = Random.Range (2, 5);
				ReelControllerScript.hiddenCash3 = Random.Range (2, 5);
				ClearAllTrails ();
				GameControllerScript.gameState = "HiddenCash";
			} else if (GameControllerScript.trail1 == 8) {
				//Cash Flash
				featurePickerAmount = 12;
				ClearAllTrails ();
				GameControllerScript.gameState = "CashFlash";
			} else if (GameControllerScript.trail1 == 9) {
				//StoppaFruit
				ClearAllTrails ();
				GameControllerScript.gameState = "StoppaFruit";
			} else if (GameControllerScript.trail1 == 10) {
				//Super Hold
				ClearAllTrails ();
				GameControllerScript.gameState = "SuperHold";
			} else if (GameControllerScript.trail1 == 11) {
				//PickAWin
				ReelControllerScript.pickAWinSpins = 5;
				GameControllerScript.gameState = "PickAWinStart";
				ClearAllTrails ();
			} else if (GameControllerScript.trail1 == 12) {
				//ReelSkill
				GameControllerScript.gameState = "ReelSkill";
				ReelControllerScript.reelSkillStarted = true;
				ClearAllTrails ();
			} else if (GameControllerScript.trail1 == 13) {
				//SkillShot
				GameControllerScript.gameState = "SkillShot";
				ClearAllTrails ();
			} else if (GameControllerScript.trail1 == 14) {
				//winseries
				GameControllerScript.gameState = "WinSeriesStart";
				GameControllerScript.winSeriesRepeat = true;
				ClearAllTrails ();
			} else if (GameControllerScript.trail1 == 15) {
				//Shockwave
				featurePickerAmount = 12;
				// Shockwave runs on trail 2. The frame counter restarts so the Shockwave block
				// below refuses a payout during this call and the next frame.
				shockwaveStartTimer = 0f;
				GameControllerScript.gameState = "Shockwave";
				GameControllerScript.shockwaveRepeat = true;
				ClearAllTrails ();
				GameControllerScript.trailPosition = 2;
			} else if (GameControllerScript.trail1 == 16) {
				//Thunderstorm
				featurePickerAmount = 12;
				GameControllerScript.gameState = "Thunderstorm";
				ClearAllTrails ();
			} else {
				TrailToIdle ();
			}
		}

		if (GameControllerScript.gameState == "Trail2") {
			// Position 15 on trail 2 collects the jackpot. Position 16 is handled by the trigger
			// in Update. Positions below 6 win nothing and return to idle.
			if (GameControllerScript.trail2 == 15) {
				GameObject.Find ("FeatureMusic").GetComponent <AudioSource> ().Stop ();
				GameControllerScript.gameState = "JackpotAnim";
				GameControllerScript.totalJackpots++;
				gameController.GAsendJackpot ();
				SoundEffectsHelper.Instance.JackpotSound ();
			} else if (GameControllerScript.trail2 < 6) {
				TrailToIdle ();
			} else {
				// Bank values for trail 2 positions 6 to 14: 1, 2, 5, 10, 15, 20, 30, 50, 75.
				// Example: collecting at 10 sets addToBank to 15 and hands off to AddToBank.
				if (GameControllerScript.trail2 == 6) {
					reelController.addToBank = 1;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 7) {
					reelController.addToBank = 2;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 8) {
					reelController.addToBank = 5;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 9) {
					reelController.addToBank = 10;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 10) {
					reelController.addToBank = 15;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 11) {
					reelController.addToBank = 20;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 12) {
					reelController.addToBank = 30;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 13) {
					reelController.addToBank = 50;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 14) {
					reelController.addToBank = 75;
					GameControllerScript.gameState = "AddToBank";
				}
				// The win sound plays for every position from 6 to 14, since each of them sets a
				// bank value above.
				SoundEffectsHelper.Instance.WinCashSound ();
			}
		}

		// This check must come first. TrailToIdle moves the state to Idle or GoToGameOver, so the
		// nudges block below is skipped for positions under 6.
		if (GameControllerScript.gameState == "Trail3" && GameControllerScript.trail3 < 6) {
			TrailToIdle ();
		}
		// Any trail 3 position from 6 up collects nudges. The count was already set by the nudge
		// table at the top of Update, and the music switches from feature to nudge.
		if (GameControllerScript.gameState == "Trail3") {
			//nudges
			GameControllerScript.gameState = "Nudges";
			GameObject.Find ("FeatureMusic").GetComponent <AudioSource> ().Stop ();
			GameObject.Find ("NudgeMusic").GetComponent <AudioSource> ().Play ();
			ClearAllTrails ();
		}
		if (GameControllerScript.gameState == "Shockwave") {
			// Pays only after more than one frame in Shockwave. Without this check, the Shockwave
			// entry through the Trail1 branch above would pay at once in the same call. The bank
			// values match the Trail2 table, with 100 added for position 15.
			if (shockwaveStartTimer > 1f) {
				if (GameControllerScript.trail2 == 6) {
					reelController.addToBank = 1;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 7) {
					reelController.addToBank = 2;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 8) {
					reelController.addToBank = 5;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 9) {
					reelController.addToBank = 10;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 10) {
					reelController.addToBank = 15;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 11) {
					reelController.addToBank = 20;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 12) {
					reelController.addToBank = 30;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 13) {
					reelController.addToBank = 50;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 14) {
					reelController.addToBank = 75;
					GameControllerScript.gameState = "AddToBank";
				}
				if (GameControllerScript.trail2 == 15) {
					reelController.addToBank = 100;
					GameControllerScript.gameState = "AddToBank";
				}
				SoundEffectsHelper.Instance.WinCashSound ();
				collectButton.image.color = redDarkButton;
			}
		}
		// Adds the value of each distinct pick on top of addToBank. Example: picks 6, 9 and 12 add
		// 1 + 10 + 30 = 41.
		if (GameControllerScript.gameState == "Thunderstorm") {
			if (thunderstormAmount1 == 6 || thunderstormAmount2 == 6 || thunderstormAmount3 == 6) {
				reelController.addToBank += 1;
			}
			if (thunderstormAmount1 == 7 || thunderstormAmount2 == 7 || thunderstormAmount3 == 7) {
				reelController.addToBank += 2;
			}
			if (thunderstormAmount1 == 8 || thunderstormAmount2 == 8 || thunderstormAmount3 == 8) {
				reelController.addToBank += 5;
			}
			if (thunderstormAmount1 == 9 || thunderstormAmount2 == 9 || thunderstormAmount3 == 9) {
				reelController.addToBank += 10;
			}
			if (thunderstormAmount1 == 10 || thunderstormAmount2 == 10 || thunderstormAmount3 == 10) {
				reelController.addToBank += 15;
			}
			if (thunderstormAmount1 == 11 || thunderstormAmount2 == 11 || thunderstormAmount3 == 11) {
				reelController.addToBank += 20;
			}
			if (thunderstormAmount1 == 12 || thunderstormAmount2 == 12 || thunderstormAmount3 == 12) {
				reelController.addToBank += 30;
			}
			if (thunderstormAmount1 == 13 || thunderstormAmount2 == 13 || thunderstormAmount3 == 13) {
				reelController.addToBank += 50;
			}
			if (thunderstormAmount1 == 14 || thunderstormAmount2 == 14 || thunderstormAmount3 == 14) {
				reelController.addToBank += 75;
			}
			if (thunderstormAmount1 == 15 || thunderstormAmount2 == 15 || thunderstormAmount3 == 15) {
				reelController.addToBank += 100;
			}

			SoundEffectsHelper.Instance.WinCashSound ();
			collectButton.image.color = redDarkButton;
			GameControllerScript.gameState = "AddToBank";
		}
	}
		
	/// <summary>
	/// One spin frame. Random.Range(1, 13) gives 1 to 12.
	/// </summary>
	public void SpinningHiLo() {
		hiLoNumber = Random.Range (1, 13);
	}

	/// <summary>
	/// Judges a finished spin against previousHiLoNumber. A win advances the trail named by
	/// trailPosition by one lamp and goes back to that trail's state. A loss clears everything
	/// through TrailToIdle.
	/// </summary>
	public void CheckHiLoWin() {
		//for hi win
		if (gambleHi == true) {
			// A strict comparison. Ties cannot arrive here, because Update rerolls them first.
			if (hiLoNumber > previousHiLoNumber) {
				SoundEffectsHelper.Instance.YesSound ();
				// trailPosition (1 to 3) records which trail is in play. It is kept in step with
				// gameState by the exchange handlers and by Shockwave entry.
				if (GameControllerScript.trailPosition == 1) {
					GameControllerScript.trail1++;
					GameControllerScript.gameState = "Trail1";
				}
				if (GameControllerScript.trailPosition == 2) {
					GameControllerScript.trail2++;
					GameControllerScript.gameState = "Trail2";
				}
				if (GameControllerScript.trailPosition == 3) {
					GameControllerScript.trail3++;
					GameControllerScript.gameState = "Trail3";
					// Moving along trail 3 changes the nudges on offer, so the reel controller
					// refreshes its best-nudge text.
					reelController.SetBestNudgeWinText ();
				}
			} else {
				SoundEffectsHelper.Instance.LoseSound ();
				// The hi path also writes LOSE to the reel controller's LCD text before returning
				// to idle.
				reelController.lcdText.text = "LOSE";
				TrailToIdle ();
			}
		}

		//for lo win
		if (gambleHi == false) {
			if (hiLoNumber < previousHiLoNumber) {
				SoundEffectsHelper.Instance.YesSound ();
				if (GameControllerScript.trailPosition == 1) {
					GameControllerScript.trail1++;
					GameControllerScript.gameState = "Trail1";
				}
				if (GameControllerScript.trailPosition == 2) {
					GameControllerScript.trail2++;
					GameControllerScript.gameState = "Trail2";
				}
				if (GameControllerScript.trailPosition == 3) {
					GameControllerScript.trail3++;
					GameControllerScript.gameState = "Trail3";
					reelController.SetBestNudgeWinText ();
				}
			} else {
				SoundEffectsHelper.Instance.LoseSound ();
				TrailToIdle ();
			}
		}
	}

	/// <summary>
	/// Accepted only in a trail state. It records the current number as the one to beat, restarts
	/// the spin count, and hands control to Update through HiLoSpinning.
	/// </summary>
	public void GambleHi() {
		if (GameControllerScript.gameState == "Trail1" || GameControllerScript.gameState == "Trail2" || GameControllerScript.gameState == "Trail3") {
			gambleHi = true;
			previousHiLoNumber = hiLoNumber;
			currentSpin = 0;
			GameControllerScript.gameState = "HiLoSpinning";
		}
	}

	/// <summary>
	/// Mirror of GambleHi with gambleHi false, so CheckHiLoWin asks for a lower number.
	/// </summary>
	public void GambleLo() {
		if (GameControllerScript.gameState == "Trail1" || GameControllerScript.gameState == "Trail2" || GameControllerScript.gameState == "Trail3") {
			gambleHi = false;
			previousHiLoNumber = hiLoNumber;
			currentSpin = 0;
			GameControllerScript.gameState = "HiLoSpinning";
		}
	}

	/// <summary>
	/// Spends one step to swap the current number for a fixed replacement without gambling. The
	/// table covers all twelve values in one cycle: 1 to 6 to 8 to 2 to 7 to 9 to 5 to 12 to 3 to
	/// 11 to 4 to 10 and back to 1. So three steps starting from 1 show 6, then 8, then 2.
	/// </summary>
	public void StepHiLo() {
		if (GameControllerScript.steps > 0) {
			if (GameControllerScript.gameState == "Trail1" || GameControllerScript.gameState == "Trail2" || GameControllerScript.gameState == "Trail3") {
				// The step is spent before the table lookup. Numbers outside 1 to 12 still cost a
				// step and stay unchanged.
				GameControllerScript.steps--;

				if (hiLoNumber == 1) {
					hiLoNumber = 6;
				} else if (hiLoNumber == 2) {
					hiLoNumber = 7;
				} else if (hiLoNumber == 3) {
					hiLoNumber = 11;
				} else if (hiLoNumber == 4) {
					hiLoNumber = 10;
				} else if (hiLoNumber == 5) {
					hiLoNumber = 12;
				} else if (hiLoNumber == 6) {
					hiLoNumber = 8;
				} else if (hiLoNumber == 7) {
					hiLoNumber = 9;
				} else if (hiLoNumber == 8) {
					hiLoNumber = 2;
				} else if (hiLoNumber == 9) {
					hiLoNumber = 5;
				} else if (hiLoNumber == 10) {
					hiLoNumber = 1;
				} else if (hiLoNumber == 11) {
					hiLoNumber = 4;
				} else if (hiLoNumber == 12) {
					hiLoNumber = 3;
				}
				SoundEffectsHelper.Instance.StepSound ();
			}
		}
	}

	/// <summary>
	/// Zeroes the trail 1 position and darkens all sixteen of its lamps. Callers that need a redraw
	/// call CheckTrailLights afterwards.
	/// </summary>
	public void ClearTrail1() {
		GameControllerScript.trail1 = 0;
		trail1_1.color = blueDark;
		trail1_2.color = blueDark;
		trail1_3.color = blueDark;
		trail1_4.color = blueDark;
		trail1_5.color = blueDark;
		trail1_6.color = blueDark;
		trail1_7.color = blueDark;
		trail1_8.color = blueDark;
		trail1_9.color = blueDark;
		trail1_10.color = blueDark;
		trail1_11.color = blueDark;
		trail1_12.color = blueDark;
		trail1_13.color = blueDark;
		trail1_14.color = blueDark;
		trail1_15.color = blueDark;
		trail1_16.color = blueDark;
	}

	/// <summary>
	/// As ClearTrail1, but it also sets every prize image back to half alpha, since those images
	/// belong to trail 2.
	/// </summary>
	public void ClearTrail2() {
		GameControllerScript.trail2 = 0;
		trail2_1.color = redDark;
		trail2_2.color = redDark;
		trail2_3.color = redDark;
		trail2_4.color = redDark;
		trail2_5.color = redDark;
		trail2_6.color = redDark;
		trail2_7.color = redDark;
		trail2_8.color = redDark;
		trail2_9.color = redDark;
		trail2_10.color = redDark;
		trail2_11.color = redDark;
		trail2_12.color = redDark;
		trail2_13.color = redDark;
		trail2_14.color = redDark;
		trail2_15.color = redDark;
		trail2_16.color = redDark;
		cherry1.color = alphaHalf;
		cherry2.color = alphaHalf;
		cherry3.color = alphaHalf;
		lemon1.color = alphaHalf;
		lemon2.color = alphaHalf;
		lemon3.color = alphaHalf;
		orange1.color = alphaHalf;
		orange2.color = alphaHalf;
		orange3.color = alphaHalf;
		plum1.color = alphaHalf;
		plum2.color = alphaHalf;
		plum3.color = alphaHalf;
		straw1.color = alphaHalf;
		straw2.color = alphaHalf;
		straw3.color = alphaHalf;
		melon1.color = alphaHalf;
		melon2.color = alphaHalf;
		melon3.color = alphaHalf;
		bell1.color = alphaHalf;
		bell2.color = alphaHalf;
		bell3.color = alphaHalf;
		bar1.color = alphaHalf;
		bar2.color = alphaHalf;
		bar3.color = alphaHalf;
		seven1.color = alphaHalf;
		seven2.color = alphaHalf;
		seven3.color = alphaHalf;
		diamond1.color = alphaHalf;
		diamond2.color = alphaHalf;
		diamond3.color = alphaHalf;
	}

	/// <summary>
	/// Zeroes the trail 3 position and darkens its sixteen lamps.
	/// </summary>
	public void ClearTrail3() {
		GameControllerScript.trail3 = 0;
		trail3_1.color = greenDark;
		trail3_2.color = greenDark;
		trail3_3.color = greenDark;
		trail3_4.color = greenDark;
		trail3_5.color = greenDark;
		trail3_6.color = greenDark;
		trail3_7.color = greenDark;
		trail3_8.color = greenDark;
		trail3_9.color = greenDark;
		trail3_10.color = greenDark;
		trail3_11.color = greenDark;
		trail3_12.color = greenDark;
		trail3_13.color = greenDark;
		trail3_14.color = greenDark;
		trail3_15.color = greenDark;
		trail3_16.color = greenDark;
	}

	/// <summary>
	/// Blinks the trail 1 lamp of the feature that is running, from lamp 6 for SpinAWin through
	/// lamp 16 for Thunderstorm. These state names match what CollectTrail sets for positions 6 to
	/// 16, apart from the Start variants, which presumably change to these names elsewhere.
	/// </summary>
	public void FlashFeature() {
		//flash light on feature trail 1
		if (GameControllerScript.gameState == "SpinAWin") {
			if (flashTimer < flashTimerMax/2) {
				trail1_6.color = blueLight;
			} else {
				trail1_6.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "HiddenCash") {
			if (flashTimer < flashTimerMax/2) {
				trail1_7.color = blueLight;
			} else {
				trail1_7.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "CashFlash") {
			if (flashTimer < flashTimerMax/2) {
				trail1_8.color = blueLight;
			} else {
				trail1_8.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "StoppaFruit") {
			if (flashTimer < flashTimerMax/2) {
				trail1_9.color = blueLight;
			} else {
				trail1_9.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "SuperHold") {
			if (flashTimer < flashTimerMax/2) {
				trail1_10.color = blueLight;
			} else {
				trail1_10.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "PickAWin") {
			if (flashTimer < flashTimerMax/2) {
				trail1_11.color = blueLight;
			} else {
				trail1_11.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "ReelSkill") {
			if (flashTimer < flashTimerMax/2) {
				trail1_12.color = blueLight;
			} else {
				trail1_12.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "SkillShot") {
			if (flashTimer < flashTimerMax/2) {
				trail1_13.color = blueLight;
			} else {
				trail1_13.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "WinSeries") {
			if (flashTimer < flashTimerMax/2) {
				trail1_14.color = blueLight;
			} else {
				trail1_14.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "Shockwave") {
			if (flashTimer < flashTimerMax/2) {
				trail1_15.color = blueLight;
			} else {
				trail1_15.color = blueDark;
			}
		}
		if (GameControllerScript.gameState == "Thunderstorm") {
			if (flashTimer < flashTimerMax/2) {
				trail1_16.color = blueLight;
			} else {
				trail1_16.color = blueDark;
			}
		}
	}

	/// <summary>
	/// Repaints lamps from the static positions. Which trails are drawn depends on gameState, so a
	/// trail that is not drawn keeps whatever colours it last had.
	/// </summary>
	public void CheckTrailLights() {
		// && binds tighter than ||. The first block therefore runs in any state other than the six
		// listed, and StartScreen and GameOver are already covered by that. It only lights lamps 1
		// to 5 up to each position and never darkens them.
		if (GameControllerScript.gameState != "Trail1" && GameControllerScript.gameState != "Trail2" && GameControllerScript.gameState != "Trail3" && GameControllerScript.gameState != "Big Shot" && GameControllerScript.gameState != "SkillShot" && GameControllerScript.gameState != "JackpotAnim" || GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "GameOver") {

			if (GameControllerScript.trail1 >= 1) {
				trail1_1.color = blueLight;
			}
			if (GameControllerScript.trail1 >= 2) {
				trail1_2.color = blueLight;
			}
			if (GameControllerScript.trail1 >= 3) {
				trail1_3.color = blueLight;
			}
			if (GameControllerScript.trail1 >= 4) {
				trail1_4.color = blueLight;
			}
			if (GameControllerScript.trail1 >= 5) {
				trail1_5.color = blueLight;
			}

			if (GameControllerScript.trail2 >= 1) {
				trail2_1.color = redLight;
			}
			if (GameControllerScript.trail2 >= 2) {
				trail2_2.color = redLight;
			}
			if (GameControllerScript.trail2 >= 3) {
				trail2_3.color = redLight;
			}
			if (GameControllerScript.trail2 >= 4) {
				trail2_4.color = redLight;
			}
			if (GameControllerScript.trail2 >= 5) {
				trail2_5.color = redLight;
			}

			if (GameControllerScript.trail3 >= 1) {
				trail3_1.color = greenLight;
			}
			if (GameControllerScript.trail3 >= 2) {
				trail3_2.color = greenLight;
			}
			if (GameControllerScript.trail3 >= 3) {
				trail3_3.color = greenLight;
			}
			if (GameControllerScript.trail3 >= 4) {
				trail3_4.color = greenLight;
			}
			if (GameControllerScript.trail3 >= 5) {
				trail3_5.color = greenLight;
			}
		}
		//*** trail1 ***
		if (GameControllerScript.gameState == "Trail1" || GameControllerScript.gameState == "Big Shot" || GameControllerScript.gameState == "SkillShot" || GameControllerScript.gameState == "Shockwave" || GameControllerScript.gameState == "JackpotAnim" || GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "GameOver" || GameControllerScript.gameState == "AddingToTrail" || GameControllerScript.gameState == "PickATrail") {
			// The trail 1 block draws all sixteen lamps in Trail1 and in the shared animation
			// states: each lamp up to the position is lit and the rest are dark. Example: position
			// 9 lights lamps 1 to 9.
			if (GameControllerScript.trail1 >= 1) {
				trail1_1.color = blueLight;
			} else {
				trail1_1.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 2) {
				trail1_2.color = blueLight;
			} else {
				trail1_2.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 3) {
				trail1_3.color = blueLight;
			} else {
				trail1_3.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 4) {
				trail1_4.color = blueLight;
			} else {
				trail1_4.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 5) {
				trail1_5.color = blueLight;
			} else {
				trail1_5.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 6) {
				trail1_6.color = blueLight;
			} else {
				trail1_6.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 7) {
				trail1_7.color = blueLight;
			} else {
				trail1_7.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 8) {
				trail1_8.color = blueLight;
			} else {
				trail1_8.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 9) {
				trail1_9.color = blueLight;
			} else {
				trail1_9.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 10) {
				trail1_10.color = blueLight;
			} else {
				trail1_10.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 11) {
				trail1_11.color = blueLight;
			} else {
				trail1_11.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 12) {
				trail1_12.color = blueLight;
			} else {
				trail1_12.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 13) {
				trail1_13.color = blueLight;
			} else {
				trail1_13.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 14) {
				trail1_14.color = blueLight;
			} else {
				trail1_14.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 15) {
				trail1_15.color = blueLight;
			} else {
				trail1_15.color = blueDark;
			}
			if (GameControllerScript.trail1 >= 16) {
				trail1_16.color = blueLight;
			} else {
				trail1_16.color = blueDark;
			}
		}
		//*** trail2 ***
		if (GameControllerScript.gameState == "Trail2" || GameControllerScript.gameState == "Big Shot" || GameControllerScript.gameState == "SkillShot" || GameControllerScript.gameState == "Shockwave" || GameControllerScript.gameState == "JackpotAnim" || GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "GameOver" || GameControllerScript.gameState == "AddingToTrail" || GameControllerScript.gameState == "PickATrail") {
			// The trail 2 block also draws the prize images. Thunderstorm is not among its states,
			// which leaves the picked-prize lighting in Update untouched.
			if (GameControllerScript.trail2 >= 1) {
				trail2_1.color = redLight;
			} else {
				trail2_1.color = redDark;
			}
			if (GameControllerScript.trail2 >= 2) {
				trail2_2.color = redLight;
			} else {
				trail2_2.color = redDark;
			}
			if (GameControllerScript.trail2 >= 3) {
				trail2_3.color = redLight;
			} else {
				trail2_3.color = redDark;
			}
			if (GameControllerScript.trail2 >= 4) {
				trail2_4.color = redLight;
			} else {
				trail2_4.color = redDark;
			}
			if (GameControllerScript.trail2 >= 5) {
				trail2_5.color = redLight;
			} else {
				trail2_5.color = redDark;
			}
			// Each prize row from 6 upward becomes fully opaque once the position reaches it, so
			// position 8 shows cherry, lemon and orange at full alpha.
			if (GameControllerScript.trail2 >= 6) {
				trail2_6.color = redLight;
				cherry1.color = alphaNone;
				cherry2.color = alphaNone;
				cherry3.color = alphaNone;
			} else {
				trail2_6.color = redDark;
				cherry1.color = alphaHalf;
				cherry2.color = alphaHalf;
				cherry3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 7) {
				trail2_7.color = redLight;
				lemon1.color = alphaNone;
				lemon2.color = alphaNone;
				lemon3.color = alphaNone;
			} else {
				trail2_7.color = redDark;
				lemon1.color = alphaHalf;
				lemon2.color = alphaHalf;
				lemon3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 8) {
				trail2_8.color = redLight;
				orange1.color = alphaNone;
				orange2.color = alphaNone;
				orange3.color = alphaNone;
			} else {
				trail2_8.color = redDark;
				orange1.color = alphaHalf;
				orange2.color = alphaHalf;
				orange3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 9) {
				trail2_9.color = redLight;
				plum1.color = alphaNone;
				plum2.color = alphaNone;
				plum3.color = alphaNone;
			} else {
				trail2_9.color = redDark;
				plum1.color = alphaHalf;
				plum2.color = alphaHalf;
				plum3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 10) {
				trail2_10.color = redLight;
				straw1.color = alphaNone;
				straw2.color = alphaNone;
				straw3.color = alphaNone;
			} else {
				trail2_10.color = redDark;
				straw1.color = alphaHalf;
				straw2.color = alphaHalf;
				straw3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 11) {
				trail2_11.color = redLight;
				melon1.color = alphaNone;
				melon2.color = alphaNone;
				melon3.color = alphaNone;
			} else {
				trail2_11.color = redDark;
				melon1.color = alphaHalf;
				melon2.color = alphaHalf;
				melon3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 12) {
				trail2_12.color = redLight;
				bell1.color = alphaNone;
				bell2.color = alphaNone;
				bell3.color = alphaNone;
			} else {
				trail2_12.color = redDark;
				bell1.color = alphaHalf;
				bell2.color = alphaHalf;
				bell3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 13) {
				trail2_13.color = redLight;
				bar1.color = alphaNone;
				bar2.color = alphaNone;
				bar3.color = alphaNone;
			} else {
				trail2_13.color = redDark;
				bar1.color = alphaHalf;
				bar2.color = alphaHalf;
				bar3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 14) {
				trail2_14.color = redLight;
				seven1.color = alphaNone;
				seven2.color = alphaNone;
				seven3.color = alphaNone;
			} else {
				trail2_14.color = redDark;
				seven1.color = alphaHalf;
				seven2.color = alphaHalf;
				seven3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 15) {
				trail2_15.color = redLight;
				diamond1.color = alphaNone;
				diamond2.color = alphaNone;
				diamond3.color = alphaNone;
			} else {
				trail2_15.color = redDark;
				diamond1.color = alphaHalf;
				diamond2.color = alphaHalf;
				diamond3.color = alphaHalf;
			}
			if (GameControllerScript.trail2 >= 16) {
				trail2_16.color = redLight;
			} else {
				trail2_16.color = redDark;
			}
		}
		//*** trail3 ***
		if (GameControllerScript.gameState == "Trail3" || GameControllerScript.gameState == "Big Shot" || GameControllerScript.gameState == "SkillShot" || GameControllerScript.gameState == "Shockwave" || GameControllerScript.gameState == "JackpotAnim" || GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "GameOver" || GameControllerScript.gameState == "AddingToTrail" || GameControllerScript.gameState == "PickATrail") {
			// The trail 3 block draws all sixteen lamps in Trail3 and in the same shared states as
			// the other two blocks.
			if (GameControllerScript.trail3 >= 1) {
				trail3_1.color = greenLight;
			} else {
				trail3_1.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 2) {
				trail3_2.color = greenLight;
			} else {
				trail3_2.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 3) {
				trail3_3.color = greenLight;
			} else {
				trail3_3.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 4) {
				trail3_4.color = greenLight;
			} else {
				trail3_4.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 5) {
				trail3_5.color = greenLight;
			} else {
				trail3_5.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 6) {
				trail3_6.color = greenLight;
			} else {
				trail3_6.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 7) {
				trail3_7.color = greenLight;
			} else {
				trail3_7.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 8) {
				trail3_8.color = greenLight;
			} else {
				trail3_8.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 9) {
				trail3_9.color = greenLight;
			} else {
				trail3_9.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 10) {
				trail3_10.color = greenLight;
			} else {
				trail3_10.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 11) {
				trail3_11.color = greenLight;
			} else {
				trail3_11.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 12) {
				trail3_12.color = greenLight;
			} else {
				trail3_12.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 13) {
				trail3_13.color = greenLight;
			} else {
				trail3_13.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 14) {
				trail3_14.color = greenLight;
			} else {
				trail3_14.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 15) {
				trail3_15.color = greenLight;
			} else {
				trail3_15.color = greenDark;
			}
			if (GameControllerScript.trail3 >= 16) {
				trail3_16.color = greenLight;
			} else {
				trail3_16.color = greenDark;
			}
		}
	}

	/// <summary>
	/// Checks whether the position of any trail has an unused exchange at index position - 6. Trail
	/// 1 checks the first array, trail 3 the second, and trail 2 both, since it sits between them.
	/// Inactive trails are zero, so in practice only the active trail can match.
	/// </summary>
	public void CheckIfCanExchange() {

		canExchange = false;

		if (GameControllerScript.trail1 == 6) {
			if (canExchange1 [0]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 7) {
			if (canExchange1 [1]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 8) {
			if (canExchange1 [2]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 9) {
			if (canExchange1 [3]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 10) {
			if (canExchange1 [4]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 11) {
			if (canExchange1 [5]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 12) {
			if (canExchange1 [6]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 13) {
			if (canExchange1 [7]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 14) {
			if (canExchange1 [8]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail1 == 15) {
			if (canExchange1 [9]) {
				canExchange = true;
			}
		}

		// Trail 2 position p is served by canExchange1[p - 6] (back to trail 1) or canExchange2[p
		// - 6] (on to trail 3).
		if (GameControllerScript.trail2 == 6) {
			if (canExchange1 [0]) {
				canExchange = true;
			}
			if (canExchange2 [0]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 7) {
			if (canExchange1 [1]) {
				canExchange = true;
			}
			if (canExchange2 [1]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 8) {
			if (canExchange1 [2]) {
				canExchange = true;
			}
			if (canExchange2 [2]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 9) {
			if (canExchange1 [3]) {
				canExchange = true;
			}
			if (canExchange2 [3]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 10) {
			if (canExchange1 [4]) {
				canExchange = true;
			}
			if (canExchange2 [4]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 11) {
			if (canExchange1 [5]) {
				canExchange = true;
			}
			if (canExchange2 [5]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 12) {
			if (canExchange1 [6]) {
				canExchange = true;
			}
			if (canExchange2 [6]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 13) {
			if (canExchange1 [7]) {
				canExchange = true;
			}
			if (canExchange2 [7]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 14) {
			if (canExchange1 [8]) {
				canExchange = true;
			}
			if (canExchange2 [8]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail2 == 15) {
			if (canExchange1 [9]) {
				canExchange = true;
			}
			if (canExchange2 [9]) {
				canExchange = true;
			}
		}

		if (GameControllerScript.trail3 == 6) {
			if (canExchange2 [0]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 7) {
			if (canExchange2 [1]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 8) {
			if (canExchange2 [2]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 9) {
			if (canExchange2 [3]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 10) {
			if (canExchange2 [4]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 11) {
			if (canExchange2 [5]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 12) {
			if (canExchange2 [6]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 13) {
			if (canExchange2 [7]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 14) {
			if (canExchange2 [8]) {
				canExchange = true;
			}
		}
		if (GameControllerScript.trail3 == 15) {
			if (canExchange2 [9]) {
				canExchange = true;
			}
		}
	}

	/// <summary>
	/// Button handler for exchange1 index 0, which sits at position 6 between trails 1 and 2.
	/// SwapTrail1 to SwapTrail10 share this shape, with handler n serving position n + 5 and index
	/// n - 1. From Trail1 it moves to trail 2, and from Trail2 back to trail 1.
	/// </summary>
	public void SwapTrail1 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			// The position check comes first, and && short-circuits, so the array index is
			// evaluated only when the position is 6. An out-of-range position never reaches the
			// array.
			if (GameControllerScript.trail1 == 6 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				// Copies the position to the other trail and switches state. Update then zeroes
				// the old trail, so the player keeps the same position on the new trail.
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				// Each exchange grants a step. Update clamps steps to 3.
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				// Clearing the flag makes the exchange single use. Together with the hidden image,
				// CheckIfCanExchange stops reporting it.
				canExchange1 [0] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			// From trail 2 the same exchange leads back to trail 1, still using the first array.
			if (GameControllerScript.trail2 == 6 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [0] = false;
			}
		}
	}

	/// <summary>
	/// Position 7, index 1, between trails 1 and 2.
	/// </summary>
	public void SwapTrail2 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 7 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [1] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 7 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [1] = false;
			}
		}
	}

	/// <summary>
	/// Position 8, index 2, between trails 1 and 2.
	/// </summary>
	public void SwapTrail3 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 8 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [2] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 8 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [2] = false;
			}
		}
	}

	/// <summary>
	/// Position 9, index 3, between trails 1 and 2.
	/// </summary>
	public void SwapTrail4 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 9 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [3] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 9 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [3] = false;
			}
		}
	}

	/// <summary>
	/// Position 10, index 4, between trails 1 and 2.
	/// </summary>
	public void SwapTrail5 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 10 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [4] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 10 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [4] = false;
			}
		}
	}

	/// <summary>
	/// Position 11, index 5, between trails 1 and 2.
	/// </summary>
	public void SwapTrail6 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 11 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [5] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 11 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [5] = false;
			}
		}
	}

	/// <summary>
	/// Position 12, index 6, between trails 1 and 2.
	/// </summary>
	public void SwapTrail7 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 12 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [6] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 12 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [6] = false;
			}
		}
	}

	/// <summary>
	/// Position 13, index 7, between trails 1 and 2.
	/// </summary>
	public void SwapTrail8 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 13 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [7] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 13 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [7] = false;
			}
		}
	}

	/// <summary>
	/// Position 14, index 8, between trails 1 and 2.
	/// </summary>
	public void SwapTrail9 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 14 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [8] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 14 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [8] = false;
			}
		}
	}

	/// <summary>
	/// Position 15, index 9, between trails 1 and 2.
	/// </summary>
	public void SwapTrail10 () {

		if (GameControllerScript.gameState == "Trail1") {
			int normalizeNumber = GameControllerScript.trail1;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail1 == 15 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail1;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [9] = false;
			}
		} else if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 15 && canExchange1 [normalizeNumber]) {
				exchange1 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 1;
				GameControllerScript.trail1 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail1";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange1 [9] = false;
			}
		}
	}

	/// <summary>
	/// Handler for exchange2 index 0, which sits at position 6 between trails 2 and 3. SwapTrail11
	/// to SwapTrail20 serve positions 6 to 15 in order. From Trail2 they move to trail 3, and from
	/// Trail3 back to trail 2.
	/// </summary>
	public void SwapTrail11 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 6 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [0] = false;
				// Arriving on trail 3 changes the nudge prize in view, so the reel controller text
				// is refreshed. The move back to trail 2 does not call this.
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 6 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [0] = false;
			}
		}
	}

	/// <summary>
	/// Position 7, index 1, between trails 2 and 3.
	/// </summary>
	public void SwapTrail12 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 7 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [1] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 7 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [1] = false;
			}
		}
	}

	/// <summary>
	/// Position 8, index 2, between trails 2 and 3.
	/// </summary>
	public void SwapTrail13 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4
			if (GameControllerScript.trail2 == 8 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [2] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4
			if (GameControllerScript.trail3 == 8 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [2] = false;
			}
		}
	}

	/// <summary>
	/// Position 9, index 3, between trails 2 and 3.
	/// </summary>
	public void SwapTrail14 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 9 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [3] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 9 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [3] = false;
			}
		}
	}

	/// <summary>
	/// Position 10, index 4, between trails 2 and 3.
	/// </summary>
	public void SwapTrail15 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 10 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [4] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 10 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [4] = false;
			}
		}
	}

	/// <summary>
	/// Position 11, index 5, between trails 2 and 3.
	/// </summary>
	public void SwapTrail16 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 11 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [5] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 11 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [5] = false;
			}
		}
	}

	/// <summary>
	/// Position 12, index 6, between trails 2 and 3.
	/// </summary>
	public void SwapTrail17 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 12 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [6] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 12 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [6] = false;
			}
		}
	}

	/// <summary>
	/// Position 13, index 7, between trails 2 and 3.
	/// </summary>
	public void SwapTrail18 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 13 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [7] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 13 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [7] = false;
			}
		}
	}

	/// <summary>
	/// Position 14, index 8, between trails 2 and 3.
	/// </summary>
	public void SwapTrail19 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 14 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [8] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 14 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [8] = false;
			}
		}
	}

	/// <summary>
	/// Position 15, index 9, between trails 2 and 3.
	/// </summary>
	public void SwapTrail20 () {

		if (GameControllerScript.gameState == "Trail2") {
			int normalizeNumber = GameControllerScript.trail2;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail2 == 15 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 3;
				GameControllerScript.trail3 = GameControllerScript.trail2;
				GameControllerScript.gameState = "Trail3";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [9] = false;
				reelController.SetBestNudgeWinText ();
			}
		} else if (GameControllerScript.gameState == "Trail3") {
			int normalizeNumber = GameControllerScript.trail3;
			normalizeNumber = normalizeNumber - 6; //spinawin =0, hiddencash =1, cashflash =2, stoppafruit =3, superhold =4 etc.
			if (GameControllerScript.trail3 == 15 && canExchange2 [normalizeNumber]) {
				exchange2 [normalizeNumber].image.enabled = false;
				GameControllerScript.trailPosition = 2;
				GameControllerScript.trail2 = GameControllerScript.trail3;
				GameControllerScript.gameState = "Trail2";
				GameControllerScript.steps++;
				SoundEffectsHelper.Instance.ExchangeSound ();
				canExchange2 [9] = false;
			}
		}
	}

	/// <summary>
	/// Runs once when a trail is entered, driven by featureTrailStarted in Update. It draws how
	/// many exchanges to offer and shows and arms a fixed button layout for that count and the
	/// starting trail. It only turns buttons on; clearing is left to ClearAllTrails and
	/// TrailToIdle.
	/// </summary>
	public void StartFeatureTrail () {

		if (GameControllerScript.gameState == "Trail3") {
			reelController.SetBestNudgeWinText ();
		}

		// Random.Range(4, 9) gives 4 to 8, which matches the five layouts below.
		numberOfExchanges = Random.Range (4, 9);

		featurePickerAmount = 12;

		// Starting on trail 1, the offered exchanges sit at even indices of the first array
		// (positions 8, 10, 12, 14) and odd indices of the second (positions 9, 11, 13, 15). Lower
		// counts drop buttons from these sets. Example: 5 offers first-array indices 2, 6, 8 and
		// second-array indices 3, 5.
		if (GameControllerScript.gameState == "Trail1") {
			if (numberOfExchanges == 8) {
				exchange1 [2].image.enabled = true;
				canExchange1 [2] = true;
				exchange1 [4].image.enabled = true;
				canExchange1 [4] = true;
				exchange1 [6].image.enabled = true;
				canExchange1 [6] = true;
				exchange1 [8].image.enabled = true;
				canExchange1 [8] = true;
				exchange2 [3].image.enabled = true;
				canExchange2 [3] = true;
				exchange2 [5].image.enabled = true;
				canExchange2 [5] = true;
				exchange2 [7].image.enabled = true;
				canExchange2 [7] = true;
				exchange2 [9].image.enabled = true;
				canExchange2 [9] = true;
			}
			if (numberOfExchanges == 7) {
				exchange1 [2].image.enabled = true;
				canExchange1 [2] = true;
				exchange1 [4].image.enabled = true;
				canExchange1 [4] = true;
				exchange1 [6].image.enabled = true;
				canExchange1 [6] = true;
				exchange1 [8].image.enabled = true;
				canExchange1 [8] = true;
				exchange2 [3].image.enabled = true;
				canExchange2 [3] = true;
				exchange2 [5].image.enabled = true;
				canExchange2 [5] = true;
				exchange2 [7].image.enabled = true;
				canExchange2 [7] = true;
			}
			if (numberOfExchanges == 6) {
				exchange1 [2].image.enabled = true;
				canExchange1 [2] = true;
				exchange1 [6].image.enabled = true;
				canExchange1 [6] = true;
				exchange1 [8].image.enabled = true;
				canExchange1 [8] = true;
				exchange2 [3].image.enabled = true;
				canExchange2 [3] = true;
				exchange2 [5].image.enabled = true;
				canExchange2 [5] = true;
				exchange2 [7].image.enabled = true;
				canExchange2 [7] = true;
			}
			if (numberOfExchanges == 5) {
				exchange1 [2].image.enabled = true;
				canExchange1 [2] = true;
				exchange1 [6].image.enabled = true;
				canExchange1 [6] = true;
				exchange1 [8].image.enabled = true;
				canExchange1 [8] = true;
				exchange2 [3].image.enabled = true;
				canExchange2 [3] = true;
				exchange2 [5].image.enabled = true;
				canExchange2 [5] = true;
			}
			if (numberOfExchanges == 4) {
				exchange1 [2].image.enabled = true;
				canExchange1 [2] = true;
				exchange1 [8].image.enabled = true;
				canExchange1 [8] = true;
				exchange2 [3].image.enabled = true;
				canExchange2 [3] = true;
				exchange2 [5].image.enabled = true;
				canExchange2 [5] = true;
			}
		}
		// Starting on trail 3, the pattern flips: odd indices of the first array and even indices
		// of the second. With 4, only first-array 3 and 5 and second-array 2 and 8 are offered.
		if (GameControllerScript.gameState == "Trail3") {
			if (numberOfExchanges == 8) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange1 [7].image.enabled = true;
				canExchange1 [7] = true;
				exchange1 [9].image.enabled = true;
				canExchange1 [9] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [4].image.enabled = true;
				canExchange2 [4] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 7) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange1 [7].image.enabled = true;
				canExchange1 [7] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [4].image.enabled = true;
				canExchange2 [4] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 6) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange1 [7].image.enabled = true;
				canExchange1 [7] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 5) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 4) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
		}
		// Starting on trail 2 uses exactly the same layouts as starting on trail 3.
		if (GameControllerScript.gameState == "Trail2") {
			if (numberOfExchanges == 8) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange1 [7].image.enabled = true;
				canExchange1 [7] = true;
				exchange1 [9].image.enabled = true;
				canExchange1 [9] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [4].image.enabled = true;
				canExchange2 [4] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 7) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange1 [7].image.enabled = true;
				canExchange1 [7] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [4].image.enabled = true;
				canExchange2 [4] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 6) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange1 [7].image.enabled = true;
				canExchange1 [7] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 5) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [6].image.enabled = true;
				canExchange2 [6] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
			if (numberOfExchanges == 4) {
				exchange1 [3].image.enabled = true;
				canExchange1 [3] = true;
				exchange1 [5].image.enabled = true;
				canExchange1 [5] = true;
				exchange2 [2].image.enabled = true;
				canExchange2 [2] = true;
				exchange2 [8].image.enabled = true;
				canExchange2 [8] = true;
			}
		}
	}

	/// <summary>
	/// Ends a trail with nothing won. It releases the three reel holds, stops the feature music,
	/// removes all exchanges, zeroes and darkens every trail, and dims the step lamps.
	/// </summary>
	public void TrailToIdle() {
		//clear wild hold
		reelController.hold1 = false;
		reelController.hold2 = false;
		reelController.hold3 = false;

		GameObject.Find ("FeatureMusic").GetComponent <AudioSource> ().Stop ();

		//clear bank trail exchanges
		for (int i = 0; i < 10; i++) {
			canExchange1 [i] = false;
			canExchange2 [i] = false;
		}
		for (int i = 0; i < 10; i++) {
			exchange1 [i].image.enabled = false;
			exchange2 [i].image.enabled = false;
		}

		ClearTrail1 ();
		ClearTrail2 ();
		ClearTrail3 ();

		step1Text.color = greenDark;
		step2Text.color = greenDark;
		step3Text.color = greenDark;

		// With no plays left the game goes to GoToGameOver and restarts the reel controller's
		// game-over timer. Otherwise it returns to Idle.
		if (GameControllerScript.plays <= 0) {
			GameControllerScript.gameState = "GoToGameOver";
			reelController.gameOverTimer = 0f;
		} else {
			GameControllerScript.gameState = "Idle";
		}
	}

	/// <summary>
	/// The same reset as TrailToIdle, minus the holds, the music and the state change. The callers
	/// set the next state themselves.
	/// </summary>
	public void ClearAllTrails() {

		//bank trail exchanges
		for (int i = 0; i < 10; i++) {
			canExchange1 [i] = false;
			canExchange2 [i] = false;
		}
		for (int i = 0; i < 10; i++) {
			exchange1 [i].image.enabled = false;
			exchange2 [i].image.enabled = false;
		}

		ClearTrail1 ();
		ClearTrail2 ();
		ClearTrail3 ();

		step1Text.color = greenDark;
		step2Text.color = greenDark;
		step3Text.color = greenDark;
	}

	/// <summary>
	/// Dims or brightens all twenty exchange buttons together with the flash clock. It changes only
	/// their colour alpha, so buttons whose image is disabled stay hidden.
	/// </summary>
	public void FlashExchangeButtons() {
		if (flashTimer < flashTimerMax/2) {
			for (int i = 0; i < 10; i++) {
				
				exchange1 [i].image.color = alphaHalf;
				exchange2 [i].image.color = alphaHalf;
			}
		} else {
			for (int i = 0; i < 10; i++) {
				
				exchange1 [i].image.color = alphaNone;
				exchange2 [i].image.color = alphaNone;
			}
		}
	}

	/// <summary>
	/// Sets all twenty exchange buttons back to full alpha. Like FlashExchangeButtons, it does not
	/// change whether their images are enabled.
	/// </summary>
	public void MakeExchangeButtonsVisible() {
		for (int i = 0; i < 10; i++) {
			
			exchange1 [i].image.color = alphaNone;
			exchange2 [i].image.color = alphaNone;
		}
	}
}
