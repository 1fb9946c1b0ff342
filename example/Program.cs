// The start: a console program that plays the engine's host part. It builds each scene's objects
// as the scene files would, runs the frames and passes the player's input, a command a line from
// standard input, until the input ends.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Facebook.Unity.Example;
using UnityEngine;

// Scenes.Build is hooked up first, so a level that a script asks for is built by Engine.Frame at
// the end of that frame; Build is then called for the first scene, named by the first argument or
// else Loading. Each line's first word picks a command and the other words are its arguments. Key,
// type and mission only set state for later frames, while wait, click and enter run frames
// themselves. An argument, format or index error is printed and reading goes on.
Engine.LevelLoaded = Scenes.Build;
Scenes.Build(args.Length > 0 ? args[0] : "Loading");
for (string line; (line = Console.ReadLine()) != null;)
{
    // Split drops empty entries, so runs of spaces collapse and a blank line gives no words at
    // all, which the null case skips.
    string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    string rest = string.Join(' ', words.Skip(1));
    try
    {
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "wait":
                // Engine.Run rounds the seconds to whole 0.02 s frames: "wait 1" runs 50 frames
                // and "wait 0.005" runs none.
                Engine.Run(Number(rest));
                break;
            case "key":
                // The key name is matched ignoring case; a name that is no KeyCode throws
                // ArgumentException, which is printed below.
                Engine.Press(Enum.Parse<KeyCode>(rest, true));
                break;
            case "type":
                Engine.Type(rest);
                break;
            case "click":
                Click(rest);
                break;
            case "mission":
                // Sets the public field Mission<n> to true on the first MainScriptForAl in the
                // scene, active or not, so "mission 3" sets Mission3; a missing script or field
                // throws ArgumentException.
                var main = Engine.Objects.Select(o => o.GetComponent<MainScriptForAl>()).FirstOrDefault(m => m != null)
                           ?? throw new ArgumentException("No mission selection in this scene");
                (typeof(MainScriptForAl).GetField("Mission" + int.Parse(rest)) ?? throw new ArgumentException("No mission " + rest))
                    .SetValue(main, true);
                break;
            case "move":
                // The last three words are x, y and z, and all words between the command and them
                // form the name, so "move Main Camera 0 2 -10" puts Main Camera at (0, 2, -10),
                // children included.
                Find(string.Join(' ', words[1..^3])).transform.position = new Vector3(Number(words[^3]), Number(words[^2]), Number(words[^1]));
                break;
            case "enter":
                // Passes the second object's first Collider to OnTriggerEnter on every script of
                // the first, then runs one frame; unlike move, each name here is one word.
                Find(words[1]).SendMessage("OnTriggerEnter", Find(words[2]).GetComponent<Collider>());
                Engine.Frame();
                break;
            // A whole number is stored as an int; anything else is stored as a string of all the
            // remaining words, so "pref Name Big Bug" stores "Big Bug".
            case "pref" when words.Length > 2:
                if (int.TryParse(words[2], out int value))
                    PlayerPrefs.SetInt(words[1], value);
                else
                    PlayerPrefs.SetString(words[1], string.Join(' ', words.Skip(2)));
                break;
            case "pref":
                string text = PlayerPrefs.GetString(rest);
                Console.WriteLine($"{rest} = {(text != "" ? text : PlayerPrefs.GetInt(rest).ToString())}");
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }
    catch (Exception e) when (e is ArgumentException or FormatException or IndexOutOfRangeException)
    {
        Console.WriteLine(e.Message);
    }
}

// The invariant culture makes the dot the decimal sign on any machine; a bad number throws
// FormatException, which the loop prints.
static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

static GameObject Find(string name) =>
    Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? throw new ArgumentException("No active object " + name);

// A UI button calls a script's public method, as its On Click would; else an on-screen GUI button.
static void Click(string name)
{
    // DeclaredOnly means the script's own class must declare the public method, so an inherited
    // one doesn't count. SendMessage then calls it on every script of that object.
    var target = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.GetComponents<MonoBehaviour>().Any(
        s => s.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null));
    if (target != null)
        target.SendMessage(name);
    else if (Engine.Drawn.Contains("[" + name + "]"))
        Engine.Click(name);
    else
        throw new ArgumentException("No button " + name);
    // A click queued with Engine.Click only reaches OnGUI in this frame, and a called method's
    // effects show once the frame has run.
    Engine.Frame();
}

static void Show()
{
    foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
    {
        // A disabled Behaviour is marked (off); an object's Transform isn't listed, as it isn't in
        // the components list.
        var parts = o.GetComponents<Component>().Select(c => c.GetType().Name + (c is Behaviour { enabled: false } ? " (off)" : ""));
        var light = o.GetComponent<Light>();
        Console.WriteLine($"{o.name} {o.transform.position} [{string.Join(", ", parts)}]" + (light != null ? $" intensity {light.intensity:F2}" : ""));
    }
    foreach (string drawn in Engine.Drawn)
        Console.WriteLine("GUI: " + drawn);
}

/// <summary>
/// Builds each scene's objects and wires the fields that its scripts read, as the scene files would.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Runs at start and from Engine.Frame after it empties the scene for a requested level; an
    /// unknown name prints a message and leaves the scene empty.
    /// </summary>
    public static void Build(string level)
    {
        switch (level)
        {
            case "Loading":
                var music = Make("Music");
                music.AddComponent<AudioSource>();
                var loading = Make("Loading").AddComponent<LoadingScript>();
                loading.Ref_Audio = music;
                // Prefab keeps the Ad object out of Engine.Objects, so it only enters the scene
                // when a script instantiates it.
                loading.AdsPrefab = Prefab("Ad");
                break;
            case "GamePlay":
                GamePlay();
                break;
            case "LevelEnd":
                var screen = Make("LevelEnd");
                screen.AddComponent<AudioSource>();
                var result = screen.AddComponent<LevelScript>();
                // Each public GameObject field of LevelScript gets a new object named after it, so
                // Ref_Audio, Play_button, PopUp_ui, RatePopUp and AdsPrefab are all set before the
                // lines below use them.
                foreach (var field in typeof(LevelScript).GetFields().Where(f => f.FieldType == typeof(GameObject)))
                    field.SetValue(result, Make(field.Name));
                result.Mission_Pass = new AudioClip { name = "MissionPass" };
                result.Mission_Fail = new AudioClip { name = "MissionFail" };
                result.Ref_Audio.AddComponent<AudioSource>();
                result.Play_button.AddComponent<Animator>().enabled = false;
                result.PopUp_ui.SetActive(false);
                result.RatePopUp.SetActive(false);
                // AdsPrefab joined the scene through the loop above; removing it makes it a
                // prefab, as Prefab does.
                Engine.Objects.Remove(result.AdsPrefab);
                break;
            case "Pay":
                Make("PayMenu").AddComponent<Pay>();
                break;
            default:
                Console.WriteLine("No scene " + level);
                break;
        }
    }

    static void GamePlay()
    {
        var player = Make("Player", "Player");
        player.AddComponent<PlayerBehaviour>();
        Make("Main Camera", "MainCamera").AddComponent<PlayerCamera>().enabled = false;
        var bug = Make("MainBug", "MainBug");
        var main = bug.AddComponent<MainScriptForAl>();
        // The briefing and mission scripts start disabled: Engine still calls Awake on them, but
        // holds Start, Update and OnGUI until they are enabled.
        var briefing = Off(bug.AddComponent<TypefeelScript>());
        briefing.Bg_PrintScreen = Make("BriefingBackground", active: false);
        Off(bug.AddComponent<Mission1ManageScript>()).Player_pos = Spot(1);
        var mission2 = Off(bug.AddComponent<Mission2Script>());
        mission2.Player_pos = Spot(2);
        mission2.Player_ = player;
        mission2.TimerCounttext = Make("TimerText", active: false);
        Off(bug.AddComponent<Mission3ManageScript>()).Player_pos_to_Start = Spot(3);
        Off(bug.AddComponent<Mission4Script>()).Player_pos_To_start = Spot(4);
        Off(bug.AddComponent<Mission5ManageScript>()).Player_pos = Spot(5);
        Off(bug.AddComponent<Mission6ManageScript>()).Player_pos = Spot(6);
        Off(bug.AddComponent<Mission7Script>()).player_pos = Spot(7);
        Off(bug.AddComponent<Mission8Script>()).Player_pos = Spot(8);
        Off(bug.AddComponent<Mission9ManageScript>()).Player_Pos = Spot(9);
        Off(bug.AddComponent<Mission10Managescript>()).Player_Pos = Spot(10);
        Off(bug.AddComponent<Mission11Script>()).Player_pos = Spot(11);
        Off(bug.AddComponent<Mission12ManageScript>()).Player_pos = Spot(12);
        Off(bug.AddComponent<Mission13Script>()).Player_pos = Spot(13);
        Off(bug.AddComponent<Mission14ManageScript>()).Player_Pos = Spot(14);
        Off(bug.AddComponent<Mission15Script>()).Player_pos = Spot(15);
        var controls = bug.AddComponent<CfInput_ManageScript>();
        controls.ControlFreek = Make("TouchControls", active: false);
        controls.Cancas_ = Make("Canvas");
        controls.PauseButton = Make("PauseButton");
        bug.AddComponent<Missions_MainScript>().Mission_Button_Ref = Make("MissionButton");

        var car = Make("Car", at: new Vector3(100, 0, 5));
        car.AddComponent<VehicleControl>();
        car.AddComponent<Rigidbody>();
        // The parent link makes the car body follow the car, as setting a Transform's position
        // shifts its children by the same amount.
        Make("CarBody", "M10Col", new Vector3(100, 0, 5), parent: car).AddComponent<Collider>();

        var destination = Make("Destination", at: new Vector3(100, 0, 200), active: false);
        destination.AddComponent<Collider>();
        destination.AddComponent<Mission10Completescript>();
        main.Mission10_Assets = new[] { destination };
        var passenger = Make("Passenger", at: new Vector3(23, 0, 0), active: false);
        passenger.AddComponent<Animator>();
        passenger.AddComponent<GetInScriptM2>().Destination_seat = new Vector3(20, 1, 5);
        main.Mission2_Assets = new[] { passenger };
        var police = Make("PoliceCar", at: new Vector3(100, 0, -60), active: false);
        police.AddComponent<Follow_PlayerCarMission15>().Player_Car = car;
        main.Mission15_Assets = new[] { police };
        // Every GameObject[] field still null after the three arrays above gets one inactive
        // object named from the field: X_Assets gets XTarget.
        foreach (var field in typeof(MainScriptForAl).GetFields().Where(f => f.FieldType == typeof(GameObject[]) && f.GetValue(main) == null))
            field.SetValue(main, new[] { Make(field.Name.Replace("_Assets", "Target"), active: false) });

        var post = Make("MarkerPost", at: new Vector3(0, 0, 20));
        Make("Marker", at: new Vector3(0, 2, 20), parent: post).AddComponent<IndicateOwn>().CheckPlayerCame = true;
        var flash = Make("Flash");
        flash.AddComponent<csLightControl>()._lihgt = flash.AddComponent<Light>();
        Make("Explosion").AddComponent<DestroyEffect>();
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.Objects, and the parent setter doesn't
    /// move the child, so at stays the world position.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", Vector3 at = default, bool active = true, GameObject parent = null)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = at;
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    // A prefab is kept out of the scene until it is instantiated.
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        Engine.Objects.Remove(prefab);
        return prefab;
    }

    static T Off<T>(T script) where T : Behaviour
    {
        script.enabled = false;
        return script;
    }

    /// <summary>
    /// Mission n starts at (10n, 0, 0): Spot(3) is (30, 0, 0).
    /// </summary>
    static Vector3 Spot(int mission) => new Vector3(mission * 10, 0, 0);
}
