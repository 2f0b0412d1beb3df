/*
 * Builds a small scene by hand and drives it from the console. It creates the event manager, the
 * texture bank filled with named placeholders, the database, the game state with its easing
 * curves, an inactive prefab root holding a card and a token slot, the deck and inventory anchors,
 * and the UI panels with the button wired to the UI handler. Each typed command becomes a button
 * click or a series of mouse messages on the current card. After each command the player runs 180
 * frames and prints the texts and cards that show. The held card is shared between drag and
 * release, so a release only works after a drag.
 */
using System;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene's objects as a Unity scene would hold them, runs the
/// frames, turns typed commands into mouse and button input and prints what the screen shows.
/// </summary>
public class Player
{
    public const float FrameTime = 1f / 60f;
    /// <summary>
    /// At FrameTime this is 180 × 1/60 s, so each command advances three simulated seconds.
    /// </summary>
    public const int FramesPerCommand = 180;
    /// <summary>
    /// 960 is half of the stub screen's 1920-pixel width, so a drag starts at the screen's middle.
    /// </summary>
    const float PressX = 960f, PressY = 540f;

    public readonly Button ContinueButton;
    /// <summary>
    /// A drag sets this and a release clears it. A second drag without a release replaces it.
    /// </summary>
    CardBehaviour held;

    public Player()
    {
        new GameObject("QueuedEventManager").AddComponent<QueuedEventManager>();

        // The texture bank's fields are filled before the Database wakes and reads them.
        TextureBankBehaviour bank = new GameObject("TextureBank").AddComponent<TextureBankBehaviour>();
        // GetFields sees only public fields. Each Texture2D or Material field gets a placeholder
        // carrying the field's own name, and that name is what Screen later prints for a card's
        // texture. Fields of other types stay unset.
        foreach (FieldInfo field in typeof(TextureBankBehaviour).GetFields())
        {
            if (field.FieldType == typeof(Texture2D))
            {
                field.SetValue(bank, new Texture2D(1, 1) { name = field.Name });
            }
            else if (field.FieldType == typeof(Material))
            {
                field.SetValue(bank, new Material { name = field.Name });
            }
        }
        new GameObject("Database").AddComponent<Database>();

        GameState state = new GameObject("GameState").AddComponent<GameState>();
        // Flat tangents at both ends give a smooth S-curve. At 0.5 the Hermite sum in Evaluate is
        // 0 + 0 + 0.5·1 + 0 = 0.5.
        state.EaseInOutCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1, 1, 0, 0));
        // The end tangent of 2 makes this start slowly. At 0.5 it gives 0.5 + (0.125 − 0.25)·2 =
        // 0.25.
        state.EaseInCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1, 1, 2, 2));
        // This is the mirror of EaseIn. At 0.5 it gives 0.125·2 + 0.5 = 0.75.
        state.EaseOutCurve = new AnimationCurve(new Keyframe(0, 0, 2, 2), new Keyframe(1, 1, 0, 0));
        // Unit tangents at both ends keep this a straight line. At 0.5 it gives 0.125 + 0.5 −
        // 0.125 = 0.5.
        state.LinearCurve = new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1));

        // Prefabs lie under an inactive root: they are active themselves, so their clones are too.
        GameObject prefabs = Make("Prefabs", null);
        // Because the root is inactive, Wake stops at it, so the components added to the prefabs
        // below never get Awake. Only their clones do.
        prefabs.SetActive(false);
        GameObject card = Make("Card", prefabs);
        // Screen reports a card as face down when cos(y) ≤ 0. With y at 180, cos is −1, so a fresh
        // clone shows face down.
        card.transform.eulerAngles = new Vector3(0, 180, 0);
        CardBehaviour cardBehaviour = card.AddComponent<CardBehaviour>();
        cardBehaviour.CardFront = Make("Front", card);
        // Screen reads the _MainTex texture name from this renderer's sharedMaterial to report
        // what a card shows.
        cardBehaviour.CardFront.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "CardFront" };
        GameObject particles = Make("Particles", card);
        cardBehaviour.Particles = particles.AddComponent<ParticleSystem>();
        particles.AddComponent<ParticleSystemRenderer>();
        state.CardPrefab = card;
        state.TokenSlotPrefab = Make("TokenSlot", prefabs);
        state.TokenSlotPrefab.AddComponent<TokenSlotBehaviour>();

        state.DeckParent = Make("Deck", null);
        state.DeckHolder = Make("DeckHolder", state.DeckParent);
        state.DeckMarker = Make("DeckMarker", state.DeckParent).AddComponent<CardBehaviour>();
        state.TokenInventory = Make("Inventory", null);
        state.TokenInventory.transform.localPosition = new Vector3(-12, -8, 0);
        state.TokenSlotHolder = Make("TokenSlots", state.TokenInventory);
        state.PeekRotationAnchor = Make("PeekRotationAnchor", null);
        state.PeekRotationAnchor.transform.localPosition = new Vector3(0, -10, 0);

        UIHandler ui = new GameObject("UI").AddComponent<UIHandler>();
        GameObject canvas = Make("Canvas", null);
        ui.TitlePanel = Make("TitlePanel", canvas);
        ui.TitleText = MakeText("TitleText", ui.TitlePanel);
        ui.IntroPanel = Make("IntroPanel", canvas);
        ui.IntroText = MakeText("IntroText", ui.IntroPanel);
        ui.MainPanel = Make("MainPanel", canvas);
        ui.MainText = MakeText("MainText", ui.MainPanel);
        ui.LeftText = MakeText("LeftText", ui.MainPanel);
        ui.RightText = MakeText("RightText", ui.MainPanel);
        // The button is kept here so that Command can check whether it shows and invoke it.
        ContinueButton = ui.ContinueButton = Make("ContinueButton", canvas).AddComponent<Button>();
        ui.ButtonText = MakeText("ButtonText", ContinueButton.gameObject);
        ContinueButton.onClick.AddListener(ui.OnButtonClick);
    }

    static GameObject Make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        // A new object starts at the world origin, and the parent setter keeps the world position.
        // A child made under a parent that has already moved therefore stays at the origin in
        // world space.
        go.transform.parent = parent == null ? null : parent.transform;
        return go;
    }

    static Text MakeText(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>Runs a few simulated seconds of frames.</summary>
    public void Run()
    {
        for (int i = 0; i < FramesPerCommand; i++)
        {
            Engine.RunFrame(FrameTime);
        }
    }

    /// <summary>Carries out one typed command, runs the frames and returns the screen.</summary>
    public string Command(string line)
    {
        // Runs of spaces are dropped, so "drag    40" parses as two words. An empty line gives no
        // words and falls through to the help text.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int pixels = 0;
        // A click on a hidden button returns at once, without running any frames.
        if (words.Length == 1 && words[0] == "click")
        {
            if (!ContinueButton.gameObject.activeInHierarchy)
            {
                return "The button is not showing.\n";
            }
            ContinueButton.onClick.Invoke();
        }
        else if (words.Length == 2 && words[0] == "drag" && int.TryParse(words[1], out pixels))
        {
            // held is overwritten even when there is no current card, so a failed drag also
            // forgets an earlier held card.
            held = GameState.Instance.CurrentCard;
            if (held == null)
            {
                return "There is no card to drag.\n";
            }
            // These three messages stand in for a hover and then a press on the card.
            held.gameObject.SendMessage("OnMouseEnter");
            held.gameObject.SendMessage("OnMouseOver");
            held.gameObject.SendMessage("OnMouseDown");
            // The drag's start point is taken in the first OnGUI after the press.
            Event.current.mousePosition = new Vector2(PressX, PressY);
            // Only this one frame sees the press point. The remaining 180 frames run with the
            // pointer moved. For example, "drag -400" puts it at x = 560.
            Engine.RunFrame(FrameTime);
            Event.current.mousePosition = new Vector2(PressX + pixels, PressY);
        }
        else if (words.Length == 1 && words[0] == "release")
        {
            if (held == null)
            {
                return "Nothing is held.\n";
            }
            held.gameObject.SendMessage("OnMouseUp");
            held = null;
        }
        else
        {
            // Unknown input returns the help text without running any frames. "quit" is handled by
            // Main and never reaches this method.
            return "Commands: click, drag N, release, quit\n";
        }
        Run();
        return Screen();
    }

    /// <summary>Each text that shows, and each card that shows with the texture on its front.</summary>
    public string Screen()
    {
        StringBuilder screen = new StringBuilder();
        // Only texts active in the hierarchy are found, so texts under hidden panels are left out.
        // The order follows the order in which objects were created.
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            // The lines after the first in a multi-line text are indented by four spaces under the
            // object's name.
            screen.AppendLine(text.gameObject.name + ": " + text.text.Replace("\n", "\n    "));
        }
        foreach (CardBehaviour card in UnityEngine.Object.FindObjectsOfType<CardBehaviour>())
        {
            if (card.Card == null)
            {
                continue;
            }
            Vector3 angles = card.transform.eulerAngles;
            // Maps 0..360 onto −180..180. For example, z = 350 prints as "tilted -10 degrees", and
            // a tilt under half a degree is not printed.
            float tilt = angles.z > 180 ? angles.z - 360 : angles.z;
            screen.AppendFormat("[{0}] {1}, face {2}{3}{4}\n", card.gameObject.name,
                card.CardFront.GetComponent<MeshRenderer>().sharedMaterial.GetTexture("_MainTex").name,
                Math.Cos(angles.y * Math.PI / 180) > 0 ? "up" : "down",
                Math.Abs(tilt) >= 0.5f ? string.Format(", tilted {0:F0} degrees", tilt) : "",
                card.Particles.isPlaying ? ", particles playing" : "");
        }
        return screen.ToString();
    }

    static void Main()
    {
        Player player = new Player();
        // The first run does Awake and Start and settles the opening screen before anything is
        // printed.
        player.Run();
        Console.Write(player.Screen());
        Console.Write("> ");
        // The loop ends at the end of input or on "quit", even with spaces around it.
        for (string line = Console.ReadLine(); line != null && line.Trim() != "quit"; line = Console.ReadLine())
        {
            Console.Write(player.Command(line) + "> ");
        }
    }
}
