/*
 * Builds a playable text version of the game's scene. Build creates the GameObjects, fills every
 * inspector field of the four scripts and binds each command word to the methods its button calls.
 * Launch comes first, sending Awake and then Start to the scripts; Screen and Wait read
 * reelController.lcdText, which Build never assigns, so they only work once those messages have
 * set it. After that, Press runs one button's actions and Wait advances Update frames. Screen then
 * reads back the texts, reel positions, lamps, canvases and the static game state that the scripts
 * leave behind.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The game's scene, built in code as Unity would load it: a GameObject for each inspector reference, the scripts'
// Awake, Start and each frame's Update, the buttons' OnClick lists, and the screen as text.
public class Scene
{
    public GameControllerScript gameController;
    public ReelControllerScript reelController;
    public TrailControllerScript trailController;
    /// <summary>
    /// Maps each command word to the action its button runs; Buttons fills it and Press reads it.
    /// </summary>
    public Dictionary<string, Action> buttons;

    // The fruits 1 to 10 of the reel arrays' first column.
    public static string[] fruits = {"", "cherry", "lemon", "orange", "plum", "strawberry", "melon", "bell", "bar", "seven", "diamond"};

    /// <summary>
    /// Holds the order sound, game, reel, trail. Every Awake, Start and Update goes to the scripts
    /// in this order, so within one frame the game controller updates before the reels and the
    /// trail.
    /// </summary>
    private MonoBehaviour[] scripts;

    public static Scene Build()
    {
        Scene scene = new Scene();
        // Each script gets its own GameObject, and AddComponent also sets the script's gameObject.
        GameControllerScript game = new GameObject("GameController").AddComponent<GameControllerScript>();
        ReelControllerScript reel = new GameObject("ReelController").AddComponent<ReelControllerScript>();
        TrailControllerScript trail = new GameObject("TrailController").AddComponent<TrailControllerScript>();
        SoundEffectsHelper sound = new GameObject("SoundEffects").AddComponent<SoundEffectsHelper>();

        game.PlaysText = NewText("PlaysText");
        game.BankText = NewText("BankText");
        // NewCanvas creates every canvas disabled, so Screen lists one as open only after a script
        // enables it.
        game.CreditsCanvas = NewCanvas("CreditsCanvas");
        game.InstructionsCanvas = NewCanvas("InstructionsCanvas");
        game.GameOverCanvas = NewCanvas("GameOverCanvas");
        game.MoreGamesCanvas = NewCanvas("MoreGamesCanvas");
        game.reelController = reel;
        game.googleAnalytics = new GameObject("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();

        reel.unityAdsObject = new GameObject("UnityAds").AddComponent<UnityAdsScript>();
        reel.RateMyAppCanvas = NewCanvas("RateMyAppCanvas");
        reel.trailController = trail;
        reel.gameController = game;
        // Each reel is an array of 26 symbol objects placed by NewReel; Symbol later finds which
        // of them sits at each row.
        reel.reel1 = NewReel(1);
        reel.reel2 = NewReel(2);
        reel.reel3 = NewReel(3);
        reel.StartButton = NewButton("StartButton");
        reel.Hold1Button = NewButton("Hold1Button");
        reel.Hold2Button = NewButton("Hold2Button");
        reel.Hold3Button = NewButton("Hold3Button");
        reel.CollectButton = NewButton("CollectButton");
        reel.HiButton = NewButton("HiButton");
        reel.LoButton = NewButton("LoButton");
        reel.StepButton = NewButton("StepButton");
        reel.Hold1ButtonText = NewText("Hold1ButtonText");
        reel.Hold2ButtonText = NewText("Hold2ButtonText");
        reel.Hold3ButtonText = NewText("Hold3ButtonText");
        reel.CollectButtonText = NewText("CollectButtonText");
        reel.LCDText = NewText("LCDText");
        reel.GameOverBankText = NewText("GameOverBankText");
        reel.GameOverHighScoreText = NewText("GameOverHighScoreText");
        // Nine highlight images are named ReelHighlight1 to ReelHighlight9 but stored at indexes 0
        // to 8.
        reel.ReelHighlight = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            reel.ReelHighlight[i] = NewImage("ReelHighlight" + (i + 1));
        }

        trail.gameController = game;
        trail.reelController = reel;
        // Twenty exchange buttons go into two arrays of ten; Screen numbers Exchange1[i] as lamp i
        // + 1 and Exchange2[i] as lamp i + 11.
        trail.Exchange1 = new GameObject[10];
        trail.Exchange2 = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            trail.Exchange1[i] = NewButton("Exchange1_" + (i + 1));
            trail.Exchange2[i] = NewButton("Exchange2_" + (i + 1));
        }
        // The trail controller gets the very same button objects as the reel controller, so a
        // change either script makes to one of these buttons is seen by both.
        trail.HiButton = reel.HiButton;
        trail.LoButton = reel.LoButton;
        trail.StepButton = reel.StepButton;
        trail.CollectButton = reel.CollectButton;
        trail.HiLoText = NewText("HiLoText");
        trail.Step1Text = NewText("Step1Text");
        trail.Step2Text = NewText("Step2Text");
        trail.Step3Text = NewText("Step3Text");
        trail.ThunderstormText = NewText("ThunderstormText");
        // Trail lamps go by reflection into public fields named TrailT_L, for example Trail2_7;
        // lamps 1 to 5 of each trail are images, lamps 6 to 16 are texts.
        for (int t = 1; t <= 3; t++)
        {
            for (int lamp = 1; lamp <= 16; lamp++)
            {
                string name = "Trail" + t + "_" + lamp;
                SetField(trail, name, lamp <= 5 ? NewImage(name) : NewText(name));
            }
        }
        // Three images per fruit go into fields such as Straw2 or Diamond3.
        foreach (string fruit in new[] {"Cherry", "Lemon", "Orange", "Plum", "Straw", "Melon", "Bell", "Bar", "Seven", "Diamond"})
        {
            for (int i = 1; i <= 3; i++)
            {
                SetField(trail, fruit + i, NewImage(fruit + i));
            }
        }

        // Every public AudioClip field of SoundEffectsHelper gets a clip named after that field,
        // so each printed sound names the field that was played.
        foreach (FieldInfo field in typeof(SoundEffectsHelper).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(sound, new AudioClip { name = field.Name });
            }
        }
        // These two objects are kept in no field, so scripts can reach them only by name through
        // GameObject.Find.
        new GameObject("FeatureMusic").AddComponent<AudioSource>();
        new GameObject("NudgeMusic").AddComponent<AudioSource>();

        scene.gameController = game;
        scene.reelController = reel;
        scene.trailController = trail;
        scene.scripts = new MonoBehaviour[] {sound, game, reel, trail};
        scene.buttons = Buttons(game, reel, trail);
        return scene;
    }

    // Each button calls what its OnClick list in the scene would, in that order; each method checks the game state itself.
    private static Dictionary<string, Action> Buttons(GameControllerScript game, ReelControllerScript reel, TrailControllerScript trail)
    {
        // Start runs six methods and collect runs four, in this order within one press, so a
        // method later in a list already sees what the earlier ones changed.
        Dictionary<string, Action> buttons = new Dictionary<string, Action>
        {
            {"start", () => { reel.SpinReels(); reel.BonusStop(); reel.BigShotStop(); reel.CashFlashStop(); reel.StoppaFruitStop(); reel.PickAWinSpinAgain(); }},
            {"hold1", reel.NudgeReel1},
            {"hold2", reel.NudgeReel2},
            {"hold3", reel.NudgeReel3},
            {"collect", () => { trail.CollectTrail(); reel.CancelHold(); reel.TakePickAWin(); game.ShowCredits(); }},
            {"hi", trail.GambleHi},
            {"lo", trail.GambleLo},
            {"step", trail.StepHiLo},
            {"credits", game.ShowCredits},
            {"instructions", game.ShowInstructions},
            {"moregames", game.ShowMoreGames},
            {"rate", game.RateMyApp},
            {"developer", game.SylaTiaGamesLink},
            {"thunderstorm2", game.Thunderstorm2},
            {"privacy", game.PrivacyPolicy},
            {"closecredits", game.HideCredits},
            {"closeinstructions", game.HideInstructions},
            {"closegameover", game.HideGameOverCanvas},
            {"closemoregames", game.HideMoreGames},
            {"closerate", reel.HideRateMyApp}
        };
        // The commands exchange 1 to exchange 20 bind to SwapTrail1 to SwapTrail20 by name when
        // the scene is built. Delegate.CreateDelegate throws if no matching method exists, so such
        // an error appears at Build, not on the press.
        for (int n = 1; n <= 20; n++)
        {
            buttons.Add("exchange " + n, (Action)Delegate.CreateDelegate(typeof(Action), trail, "SwapTrail" + n));
        }
        return buttons;
    }

    // Awake on every script, then Start on every script.
    public void Launch()
    {
        // Every script's Awake runs before any script's Start, as in Unity for objects present
        // when the scene loads.
        SendToScripts("Awake");
        SendToScripts("Start");
    }

    // Runs the given seconds of frames, printing each new LCD text.
    public void Wait(float seconds)
    {
        // The frame count is seconds × 60, rounded. For example, wait 1.5 runs 90 frames, wait
        // 0.01 runs one (0.6 rounds up) and wait 0.005 runs none.
        string shown = Lcd();
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
        {
            // Each frame counts as exactly 1/60 s, so timers that add up deltaTime advance by the
            // same steps every run.
            Time.deltaTime = 1f / 60;
            SendToScripts("Update");
            // The LCD is compared only after all scripts have updated, so a text set and changed
            // again within one frame prints only its final value.
            if (Lcd() != shown)
            {
                shown = Lcd();
                Console.WriteLine("LCD: " + shown);
            }
        }
    }

    public bool Press(string command)
    {
        Action button;
        // The lookup is exact and case-sensitive; Program has already collapsed repeated spaces,
        // so "exchange  3" with two spaces still matches.
        if (!buttons.TryGetValue(command, out button))
        {
            return false;
        }
        button();
        return true;
    }

    public string Lcd()
    {
        return reelController.lcdText.text;
    }

    public string Screen()
    {
        string screen = "LCD: " + Lcd() + "\n"
            + TextOf(gameController.PlaysText) + "  " + TextOf(gameController.BankText) + "  HI-LO " + TextOf(trailController.HiLoText)
            + "  [" + TextOf(reelController.Hold1ButtonText) + "] [" + TextOf(reelController.Hold2ButtonText) + "] [" + TextOf(reelController.Hold3ButtonText)
            + "] [" + TextOf(reelController.CollectButtonText) + "]\n";
        // The middle row, marked >>>, is the win line.
        string[] rows = {"   ", ">>>", "   "};
        for (int row = 0; row < 3; row++)
        {
            screen += rows[row];
            // The row heights are 125, 25 and -75: the symbol just above the win line, the one on
            // it, and the one just below.
            screen += Symbol(reelController.reel1, ReelControllerScript.reel1Array, 125 - 100 * row);
            screen += Symbol(reelController.reel2, ReelControllerScript.reel2Array, 125 - 100 * row);
            screen += Symbol(reelController.reel3, ReelControllerScript.reel3Array, 125 - 100 * row);
            screen += rows[row] + "\n";
        }
        screen += "trails: feature " + GameControllerScript.trail1 + "  cash " + GameControllerScript.trail2 + "  nudge " + GameControllerScript.trail3 + "  exchange lamps:";
        // A lamp counts as lit when its button's Image is enabled, and only lit lamp numbers are
        // listed.
        for (int lamp = 0; lamp < 20; lamp++)
        {
            GameObject exchange = lamp < 10 ? trailController.Exchange1[lamp] : trailController.Exchange2[lamp - 10];
            screen += exchange.GetComponent<Button>().image.enabled ? " " + (lamp + 1) : string.Empty;
        }
        screen += "\n";
        string open = string.Empty;
        open += IsOpen(gameController.CreditsCanvas) ? " [credits]" : string.Empty;
        open += IsOpen(gameController.InstructionsCanvas) ? " [instructions]" : string.Empty;
        open += IsOpen(gameController.MoreGamesCanvas) ? " [more games]" : string.Empty;
        open += IsOpen(reelController.RateMyAppCanvas) ? " [rate this app]" : string.Empty;
        open += IsOpen(gameController.GameOverCanvas) ? " [game over: " + TextOf(reelController.GameOverBankText) + ", " + TextOf(reelController.GameOverHighScoreText) + "]" : string.Empty;
        // gameState is static on GameControllerScript, so it is read without an instance.
        return screen + "open:" + (open.Length > 0 ? open : " none") + "\nstate: " + GameControllerScript.gameState;
    }

    // The symbol of a reel nearest to the given height: y = 25 is the win line.
    private string Symbol(GameObject[] reel, int[,] reelArray, float y)
    {
        // Scans all 26 symbols linearly, and the strict < keeps the lower index on a tie. Right
        // after NewReel, y = 125 gives symbol 1, y = 25 gives symbol 0 and y = -75 gives symbol
        // 25.
        int nearest = 0;
        for (int k = 1; k < 26; k++)
        {
            if (Math.Abs(reel[k].transform.position.y - y) < Math.Abs(reel[nearest].transform.position.y - y))
            {
                nearest = k;
            }
        }
        // Column 0 picks the fruit name and column 1's number is printed beside it; padding to 14
        // characters keeps the three reels aligned.
        return (" " + fruits[reelArray[nearest, 0]] + " " + reelArray[nearest, 1]).PadRight(14);
    }

    private void SendToScripts(string message)
    {
        foreach (MonoBehaviour script in scripts)
        {
            // Both public and non-public instance methods are searched, so private Awake, Start or
            // Update methods are found; a script without the method is skipped.
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                // DoNotWrapExceptions lets a script's exception reach Program as itself rather
                // than as TargetInvocationException. The exception also skips this message for the
                // scripts after it and ends Wait's remaining frames.
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public static string TextOf(GameObject gameObject)
    {
        // Returns the object's first Text component; an object without one makes this throw
        // NullReferenceException.
        return gameObject.GetComponent<Text>().text;
    }

    public static bool IsOpen(GameObject gameObject)
    {
        return gameObject.GetComponent<Canvas>().enabled;
    }

    private static void SetField(object script, string name, GameObject gameObject)
    {
        // GetField finds only public fields; a name with no such field gives null, and Build then
        // throws NullReferenceException.
        script.GetType().GetField(name).SetValue(script, gameObject);
    }

    private static GameObject NewText(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<Text>();
        return gameObject;
    }

    private static GameObject NewImage(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<Image>();
        return gameObject;
    }

    private static GameObject NewButton(string name)
    {
        GameObject gameObject = new GameObject(name);
        // The Button's image is its own Image, which is what Screen checks for the exchange lamps.
        gameObject.AddComponent<Button>().image = gameObject.AddComponent<Image>();
        return gameObject;
    }

    private static GameObject NewCanvas(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<Canvas>().enabled = false;
        return gameObject;
    }

    // Symbol k of reel N is row k of reelNArray: row 0 on the win line (y = 25), one symbol every 100 upwards,
    // the last six below, in the window that the reel controller wraps (below -650, above 2000, by 2600).
    private static GameObject[] NewReel(int number)
    {
        GameObject[] reel = new GameObject[26];
        for (int k = 0; k < 26; k++)
        {
            reel[k] = new GameObject("Reel" + number + "_" + k);
            // Worked positions: k = 3 sits at 325, k = 19 at 1925, k = 20 at -575 and k = 25 at
            // -75. Since -575 is 2025 minus 2600, the slot just above symbol 19 after one wrap,
            // the 26 symbols form an unbroken loop 100 apart.
            reel[k].transform.position = new Vector3(0, 25 + 100 * (k < 20 ? k : k - 26), 0);
        }
        return reel;
    }
}
