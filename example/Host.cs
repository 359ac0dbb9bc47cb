// Stands in for the Unity engine player: sets the build's scenes, lays each one out as its scene file
// would, and plays the frames, input, clicks and contacts that typed lines ask for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Every object of the current scene, in the order added; Settle clears it on each scene load,
    /// and Run, Find and State search it by name.
    /// </summary>
    public static readonly List<GameObject> objects = new();

    public static void Main()
    {
        Start();
        // Quit is checked before each read, so once a line leads to Application.Quit no further
        // line is read; end of input also stops the loop.
        for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null;)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        // Eleven scenes: index 0 is Menu and 1 to 10 are Level1 to Level10, so a level's build
        // index equals its number.
        SceneManager.scenes = Enumerable.Range(0, 11).Select(i => i == 0 ? "Menu" : "Level" + i).ToArray();
        // Cursor and input are static and outlive a scene, so Start resets them each time the
        // tests call it in one process.
        Cursor.lockState = CursorLockMode.None;
        Input.Release();
        // LoadScene only records a pending index; Settle then builds that scene and prints the
        // state.
        SceneManager.LoadScene(0);
        Settle();
    }

    public static void Run(string line)
    {
        // Split at the first space only, so the argument keeps its spaces: "axis Mouse X 10" gives
        // command axis and argument "Mouse X 10".
        var words = line.Split(' ', 2);
        var name = words.Length > 1 ? words[1] : "";
        var player = Find("Player");
        var other = objects.FirstOrDefault(o => o.name == name && o.activeSelf);
        switch (words[0])
        {
            // A click on a missing, buttonless or non-interactable object fails this guard and
            // falls to default, which prints it as refused.
            case "click" when other?.GetComponent<Button>()?.interactable == true:
                other.GetComponent<Button>().onClick();
                break;
            case "key":
            case "press":
                Input.held.Add(name);
                break;
            case "axis":
                // The value follows the last space: for "Mouse X 10" the split is at 7, giving
                // axis "Mouse X" and value 10; invariant culture reads "0.5" the same on any
                // locale.
                var split = name.LastIndexOf(' ');
                Input.axes[name[..split]] = float.Parse(name[(split + 1)..], CultureInfo.InvariantCulture);
                break;
            case "frame":
                // Active objects are listed before any Update runs, so an object activated during
                // this frame first updates on the next one.
                objects.Where(o => o.activeSelf).ToList().ForEach(o => o.SendMessage("Update"));
                // Input lasts exactly one frame, so a second jump needs a second press line.
                Input.Release();
                break;
            // enter sends OnTriggerEnter with a Collider and land sends OnCollisionEnter with a
            // Collision, to both sides, each carrying the other object.
            case "enter" or "land" when player != null && other != null:
                Touch(words[0] == "enter", player, other);
                Touch(words[0] == "enter", other, player);
                break;
            default:
                Console.WriteLine("refused: " + line);
                break;
        }
        Settle();
    }

    static void Settle()
    {
        // Loops because a Start message can load yet another scene; pending is cleared first so
        // such a request is seen on the next pass.
        while (SceneManager.pending is int index)
        {
            SceneManager.pending = null;
            SceneManager.active = new Scene { name = SceneManager.scenes[index], buildIndex = index };
            objects.Clear();
            if (index == 0)
            {
                Menu();
            }
            else
            {
                Level(index);
            }
            // Start goes out only after every object of the scene exists, so a script's Start can
            // rely on fields that Menu or Level set.
            objects.ToList().ForEach(o => o.SendMessage("Start"));
        }
        Console.WriteLine(State());
    }

    static void Menu()
    {
        var menu = Add("Menu");
        Set(menu.AddComponent<Savelevel>(), "newgamelevel", "Level1");
        menu.AddComponent<Manucontroller>();
        // Ten buttons, loadlevel1 to loadlevel10, go to SelectLevel; each click sends its own name
        // as a message to the Menu object.
        menu.AddComponent<SelectLevel>().buttons = Buttons(menu, Enumerable.Range(1, 10).Select(i => "loadlevel" + i).ToArray());
        Buttons(menu, "newgamebotton", "Loadbotton", "Quite");
    }

    static void Level(int index)
    {
        var ui = Add("UIManagment").AddComponent<UIManagment>();
        // For Level10 this gives Level11, which is not among the scene names set in Start.
        ui.nextlevet = "Level" + (index + 1);
        ui.resumegamepanel = Add("resumegamepanel", shown: false);
        // Six buttons send their names to the UIManagment object; only the first, resumepanel, is
        // kept as resumebutton.
        ui.resumebutton = Buttons(ui.gameObject, "resumepanel", "resume", "restart", "Nextlevel", "mainmanu", "Exit")[0].gameObject;
        var player = Add("Player", "Player");
        player.transform.position = new Vector3(0, 1, 0);
        player.AddComponent<Rigidbody>();
        var controller = player.AddComponent<PlayerController>();
        controller.movespeed = 0.1f;
        controller.Youwinpanel = Add("Youwinpanel", shown: false).AddComponent<Animator>().gameObject;
        controller.Gameoverpanel = Add("Gameoverpanel", shown: false).AddComponent<Animator>().gameObject;
        controller.gameoversound = Add("gameoversound").AddComponent<AudioSource>();
        controller.gamestartsound = Add("gamestartsound").AddComponent<AudioSource>();
        controller.gamewinsound = Add("gamewinsound").AddComponent<AudioSource>();
        controller.gamestartsound.Play();
        controller.resumebotton = ui.resumebutton;
        Add("Ground", "Ground");
        controller.downfall = Add("Platform").AddComponent<DownFall>().gameObject;
        controller.downfall.AddComponent<Rigidbody>().useGravity = false;
        Set(Add("Spinner").AddComponent<Rotateobject>(), "rotation", new Vector3(0, 100, 0));
        Add("Finish", "Finish");
        Add("DownLimit", "DownLimit");
        Add("Goal").AddComponent<Movenextlevel>();
    }

    static GameObject Add(string name, string tag = "Untagged", bool shown = true)
    {
        var o = new GameObject { name = name, tag = tag, activeSelf = shown };
        objects.Add(o);
        return o;
    }

    static Button[] Buttons(GameObject target, params string[] methods) => methods.Select(method =>
    {
        var button = Add(method).AddComponent<Button>();
        button.onClick = () => target.SendMessage(method);
        return button;
    }).ToArray();

    static void Touch(bool trigger, GameObject target, GameObject other) => target.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter",
        trigger ? new Collider { gameObject = other } : new Collision { gameObject = other });

    /// <summary>
    /// Looks only at non-public instance fields; a public or misspelt field makes GetField return
    /// null and SetValue throw a NullReferenceException.
    /// </summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);

    static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);

    static string Names(Func<GameObject, bool> which) => string.Join(" ", objects.Where(which)
        .Select(o => o.name + (o.GetComponent<Animator>()?.state is string state ? $" ({state})" : "")));

    /// <summary>
    /// A scene with no Player lists its non-interactable buttons; a level reports player, spinner
    /// and platform, the shown panels and buttons, and the playing sounds.
    /// </summary>
    public static string State()
    {
        var state = $"scene {SceneManager.GetActiveScene().name} | cursor {Cursor.lockState} | LevelAt {PlayerPrefs.GetInt("LevelAt")} | LevelsSaved {PlayerPrefs.GetString("LevelsSaved")}\n";
        var player = Find("Player")?.GetComponent<PlayerController>();
        return state + (player == null
            ? "locked: " + Names(o => o.GetComponent<Button>()?.interactable == false)
            : $"player {player.transform.position} rotation {player.transform.eulerAngles} velocity {player.rb.velocity} may jump {player.BoxIsOnGround}"
                + $" | spinner {Find("Spinner").transform.eulerAngles} | platform falls {Find("Platform").GetComponent<Rigidbody>().useGravity}\nshown: "
                + Names(o => o.activeSelf && (o.name.EndsWith("panel") || o.GetComponent<Button>() != null))
                + " | playing: " + Names(o => o.GetComponent<AudioSource>()?.isPlaying == true));
    }
}
