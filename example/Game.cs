// The example plays the Unity engine's part for the scripts in src/, on the stand-in in stubs/: it
// builds the scenes that the scripts load by name, delivers the engine's messages frame by frame and
// reads the player's actions from standard input, one a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine for the scripts: it builds each scene from code, sends the scripts' messages by
/// name, and turns each line of input into script calls and a number of frames.
/// </summary>
public class Game
{
    /// <summary>
    /// Printed when an action is unknown or its target is missing from the current scene, that is,
    /// when Act returns a negative count.
    /// </summary>
    const string Usage = "actions: next, prev, play, pickup, grind, edge, crash, ride SURFACE, stop, replay, change, wait SECONDS";

    /// <summary>
    /// The garage's prompts, each over a board that is locked until its stored key is 1.
    /// </summary>
    public static readonly Type[] prompts =
    {
        typeof (japan_q), typeof (tiger), typeof (tiger_q), typeof (bowie_q), typeof (mouth_q), typeof (hover_q),
        typeof (rainbow), typeof (rainbow_q), typeof (england_q), typeof (owl_q), typeof (skull), typeof (skull_q),
        typeof (murica_q), typeof (hipster_q), typeof (mexi_q), typeof (girls_q), typeof (fight_q)
    };

    public string scene;
    /// <summary>
    /// Maps each level name to the builder that creates its objects. Load indexes it directly, so a
    /// level name missing here throws KeyNotFoundException.
    /// </summary>
    readonly Dictionary<string, Action> scenes;
    /// <summary>
    /// The objects of the scene that the scripts show and hide.
    /// </summary>
    readonly List<GameObject> parts = new List<GameObject>();

    public Game()
    {
        scenes = new Dictionary<string, Action> { { "menu", BuildMenu }, { "load", () => Add<load>("load") }, { "play", BuildPlay } };
        // The first scene is built directly, and its Awake, Main and Start run before Main's first
        // Frame.
        Load("menu");
    }

    public static void Main()
    {
        PlayerPrefs.Load("playerprefs.txt");
        var game = new Game();
        game.Frame();
        game.Show();
        // Reads actions until the input ends. Preferences are written back only after that, so a
        // run that stops early keeps the file as it was loaded.
        for (string line; (line = Console.ReadLine()) != null; ) game.Do(line);
        PlayerPrefs.Save("playerprefs.txt");
    }

    /// <summary>
    /// Carries out one action of the player, runs its frames and any level load that it asks for, and
    /// shows the result.
    /// </summary>
    public void Do(string line)
    {
        int frames = Act(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        if (frames < 0)
        {
            Console.WriteLine(Usage);
            return;
        }
        // Runs the action's frames, then keeps going while a level is still pending, so a load
        // finishes within the same action. For example, an asynchronous load asked for during the
        // click needs two frames: the first marks it done and the second builds the level.
        for (int i = 0; i < frames || Application.levelToLoad != null; i++) Frame();
        Show();
    }

    int Act(string[] words)
    {
        GameObject rider = Find("rider"), board = Find("board");
        float seconds;
        // A two-word action is keyed by its first word plus " _", so one case covers any argument.
        // Other word counts are joined without spaces, so "ride a b" becomes "rideab" and falls to
        // the default.
        switch (words.Length == 2 ? words[0] + " _" : string.Concat(words))
        {
            case "next": return Click<truckscroe>(buttons => buttons.Add_board_score());
            case "prev": return Click<truckscroe>(buttons => buttons.Minus_board_score());
            case "play": return Click<menu>(buttons => buttons.playplay());
            case "replay": return Click<play_menu>(buttons => buttons.replay());
            case "change": return Click<play_menu>(buttons => buttons.change());
            case "pickup": return Contact("pickup", rider, board);
            case "grind": return Contact("rail", rider, board);
            case "edge": return Contact("edge", rider);
            case "crash": return Contact("death zone", rider);
            case "stop":
                if (rider == null) return -1;
                rider.transform.rigidbody.velocity = new Vector3();
                return 1;
            case "ride _":
                var surface = Find(words[1]);
                if (rider == null || surface == null) return -1;
                // Puts rider and board one unit above the surface's position and sets a velocity
                // of one along x. For example, "ride water" puts both at (10, 0, 0).
                rider.transform.position = board.transform.position = surface.transform.position + new Vector3(0, 1, 0);
                rider.transform.rigidbody.velocity = new Vector3(1, 0, 0);
                return 1;
            case "wait _":
                // Converts seconds to frames at the unscaled step of 0.02. For example, "wait 1"
                // gives 50 frames, while "wait 0.01" rounds 0.5 to the even 0 and only shows the
                // scene again. Negative or unparsable input gives -1.
                return float.TryParse(words[1], out seconds) && seconds >= 0 ? (int) Math.Round(seconds / Time.unscaledDeltaTime) : -1;
            default: return -1;
        }
    }

    static int Click<T>(Action<T> click) where T : MonoBehaviour
    {
        // Picks the first script of type T on a shown object, in GameObject.all order. A menu that
        // is hidden, such as the game-over panel, therefore can't be clicked.
        var script = GameObject.all.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components).OfType<T>().FirstOrDefault();
        if (script == null) return -1;
        click(script);
        return 1;
    }

    int Contact(string name, params GameObject[] movers)
    {
        var touched = Find(name);
        // Returns -1 when the scene lacks the named object, for example "grind" while the menu is
        // loaded.
        if (touched == null) return -1;
        foreach (var mover in movers) Touch(mover, touched);
        return 1;
    }

    /// <summary>
    /// A trigger contact: each object's scripts get the other's collider, while both colliders are
    /// enabled and both objects shown.
    /// </summary>
    public void Touch(GameObject a, GameObject b)
    {
        if (!a.activeSelf || !b.activeSelf || !a.collider.enabled || !b.collider.enabled) return;
        // Runs both directions, so scripts on either object react to the contact.
        foreach (var (self, other) in new[] { (a, b), (b, a) })
            foreach (var script in self.components.OfType<MonoBehaviour>()) Send(script, "OnTriggerEnter", other.collider);
    }

    /// <summary>
    /// One frame: first the level that was asked for (an asynchronous load is marked done first, and
    /// the level built in the frame after), then Update, the coroutines and repeated calls in scaled
    /// time, and OnGUI.
    /// </summary>
    public void Frame()
    {
        // LoadLevelAsync leaves loading set, so the load waits one frame here. LoadLevel clears
        // loading, so its level is built in the next frame. Update then runs in that same frame on
        // the new scene.
        if (Application.loading != null && !Application.loading.isDone) Application.loading.isDone = true;
        else if (Application.levelToLoad != null) Load(Application.levelToLoad);
        Send("Update");
        foreach (var script in Scripts()) script.Tick();
        Send("OnGUI");
    }

    void Load(string level)
    {
        // The requests are cleared before the scripts run, so an Awake or Start in the new scene
        // can ask for another level.
        Application.levelToLoad = null;
        Application.loading = null;
        GameObject.all.Clear();
        parts.Clear();
        scene = level;
        scenes[level]();
        // Each message reaches every script before the next one is sent, so every Awake runs
        // before any Main or Start.
        Send("Awake");
        Send("Main");
        Send("Start");
    }

    static IEnumerable<MonoBehaviour> Scripts()
    {
        // The list is a snapshot, so objects added to or cleared from GameObject.all during a
        // message don't disturb the loop. Objects added during a message miss that message.
        return GameObject.all.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
    }

    static void Send(string message)
    {
        foreach (var script in Scripts()) Send(script, message);
    }

    static void Send(MonoBehaviour script, string message, params object[] arguments)
    {
        // GetMethod finds only a public method by name, and a script without one is skipped. A
        // method that returns an IEnumerator becomes a coroutine, and StartCoroutine runs its
        // first step at once.
        var method = script.GetType().GetMethod(message);
        var routine = method == null ? null : method.Invoke(script, arguments) as IEnumerator;
        if (routine != null) script.StartCoroutine(routine);
    }

    /// <summary>
    /// What the player would see: the scene, the time scale, the cursor, each text, the objects that
    /// the scripts switch that are shown, and the rider.
    /// </summary>
    public void Show()
    {
        Console.WriteLine("scene: " + scene + ", time scale: " + Time.timeScale + ", cursor: " + (Screen.showCursor ? "shown" : "hidden"));
        foreach (var text in GameObject.all.SelectMany(gameObject => gameObject.components).OfType<Text>())
            Console.WriteLine(text.gameObject.name + ": " + text.text);
        // A part counts as shown only if it is active and has either no renderer or an enabled
        // one. The pickup, which has a renderer, is listed only while that renderer is enabled.
        var shown = parts.Where(part => part.activeSelf && (part.renderer == null || part.renderer.enabled));
        Console.WriteLine("shown: " + string.Join(", ", shown.Select(gameObject => gameObject.name)));
        var rider = Find("rider");
        if (rider != null) Console.WriteLine("rider: " + rider.transform.rigidbody.constraints + ", rotation " + rider.transform.eulerAngles);
    }

    public static GameObject Find(string name)
    {
        // Returns the first object with that name, or null if there is none.
        return GameObject.all.Find(gameObject => gameObject.name == name);
    }

    static T Add<T>(string name, string tag = "Untagged") where T : Component
    {
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    /// <summary>
    /// Registers the object with parts, so Show reports it. Passing false makes it start hidden.
    /// </summary>
    GameObject Part(string name, bool shown = true)
    {
        var part = new GameObject(name);
        part.SetActive(shown);
        parts.Add(part);
        return part;
    }

    static void BuildHighscore()
    {
        var best = Add<highscore>("highscore");
        best.txt = best.gameObject.AddComponent<Text>();
    }

    void BuildMenu()
    {
        Add<menu>("menu");
        var number = Add<truck_score>("garage");
        number.txt = number.gameObject.AddComponent<Text>();
        Add<truckscroe>("garage buttons").sound = Add<AudioSource>("click").gameObject;
        var boards = Add<characters>("boards");
        // Each public GameObject field declared on characters gets its own part, named after the
        // field.
        foreach (var field in typeof (characters).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(field => field.FieldType == typeof (GameObject)))
            field.SetValue(boards, Part(field.Name));
        foreach (var prompt in prompts)
            prompt.GetField("watch_ad").SetValue(new GameObject(prompt.Name).AddComponent(prompt), Part(prompt.Name + " watch_ad"));
        BuildHighscore();
    }

    void BuildPlay()
    {
        var body = Add<Rigidbody>("rider", "Player");
        var rider = body.gameObject;
        rider.AddComponent<Collider>();
        var feet = rider.AddComponent<fooooot>();
        feet.Steps = new[] { new AudioClip { name = "step on ground" } };
        feet.Steps2 = new[] { new AudioClip { name = "step in water" } };
        rider.AddComponent<mouse>();
        Add<Collider>("board", "boo").gameObject.AddComponent<sparks>().sparks1 = Part("sparks", false);
        // The ground and the water lie ten units apart along x, at y = -1. Ride therefore places
        // the rider at y = 0.
        Add<Collider>("ground", "ground").transform.position = new Vector3(0, -1, 0);
        Add<Collider>("water", "water").transform.position = new Vector3(10, -1, 0);
        var pickup = Add<get>("pickup");
        pickup.gameObject.AddComponent<AudioSource>();
        pickup.gameObject.AddComponent<Renderer>();
        pickup.gameObject.AddComponent<Collider>();
        // Added to parts by hand, because Add doesn't register it.
        parts.Add(pickup.gameObject);
        pickup.cub1 = Part("cub1");
        pickup.cub2 = Part("cub2");
        var rail = Add<grind>("rail", "grind");
        rail.gameObject.AddComponent<Collider>();
        // The rail and the edge both get the rider's Rigidbody.
        rail.rb = body;
        var edge = Add<hold_edge>("edge");
        edge.gameObject.AddComponent<Collider>();
        edge.rb = body;
        var zone = Add<ded>("death zone");
        zone.gameObject.AddComponent<Collider>();
        zone.canva = Part("game over", false);
        // play_menu sits on a part that starts hidden, so "replay" and "change" fail until a death
        // shows the game-over panel.
        zone.canva.AddComponent<play_menu>();
        zone.red = Part("red", false);
        zone.cam = Part("cam", false);
        zone.left = Part("left");
        zone.right = Part("right");
        Add<ScoreSystem>("score");
        BuildHighscore();
    }
}
