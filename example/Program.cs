// The start: a console host that does the Unity engine's part and no more. It builds each scene as
// its scene file would, runs frames of 0.25 s and passes the player's words on as buttons.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three scenes, with the objects, components and inspector values that the scripts use. Art is
/// plain named objects.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Builds scene n as Application.LoadLevel asks, right after EndScene has emptied the object
    /// list; every new GameObject adds itself to Engine.objects, and AddComponent runs a script's
    /// Awake at once, so Awake sees only the objects made before it. Any n other than 0, 1 or 2
    /// builds an empty scene.
    /// </summary>
    public static void Build(int n)
    {
        if (n == 0)
        {
            new GameObject("splash").AddComponent<AdInitialization>();
        }
        else if (n == 1)
        {
            GOTOLEVELSS levelSelect = new GameObject("level select").AddComponent<GOTOLEVELSS>();
            // The panels are listed in the order in which the script indexes them, so this order
            // must not change.
            levelSelect.panelArry = new[] { new GameObject("green mode panel"), new GameObject("level panel") };
            levelSelect.loadingObj = new GameObject("loading");
        }
        else if (n == 2)
        {
            GameObject levelObject = new GameObject("level");
            levelObject.AddComponent<AudioSource>();
            LEvelController level = levelObject.AddComponent<LEvelController>();
            // Hidden objects start inactive: Frame skips the scripts on them and FindWithTag does
            // not find them until a script activates them.
            level.pauseMenu = Inactive("pause menu");
            level.loadingObj = Inactive("loading");
            level.Cam_Object = new GameObject("camera");
            level.Cam_Object.AddComponent<RCC_Camera>();
            level.Cam_Object.AddComponent<Rigidbody>();
            level.soundfail = Inactive("fail sound");
            level.soundsuccess = Inactive("success sound");
            level.clickButton = new AudioClip { name = "click" };
            level.horn = new AudioClip { name = "horn" };

            // Six passengers are made here, so the script's array holds indices 0 to 5, all of
            // them hidden at first.
            new GameObject("destination").AddComponent<Destination>().swari = Enumerable.Range(0, 6).Select(i => Inactive("passenger " + i)).ToArray();
            GameObject marker = new GameObject("bus stop") { tag = "initiatpos" };
            marker.transform.position = new Vector3(5, 0, 12);
            // The rotation has unit length, since 0.6² + 0.8² = 1.
            marker.transform.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
            new GameObject("cylinders").AddComponent<CubeScript>().cylinders = Enumerable.Range(0, 4).Select(i => new GameObject("cylinder " + i)).ToArray();

            GameObject door = new GameObject("door");
            door.AddComponent<Animator>();
            door.AddComponent<DoorController>().speed = 10;
            // The car starts 37 units from the bus stop, since the square root of 35² + 12² is 37.
            new GameObject("car") { tag = "Player" }.transform.position = new Vector3(40, 0, 0);

            DigitalTimeInSec timer = new GameObject("timer").AddComponent<DigitalTimeInSec>();
            timer.timeLabel = timer.gameObject.AddComponent<Text>();
            // Twenty level times rising by 30 s from 60 s: index 0 is 60 and index 19 is 60 + 570
            // = 630.
            timer.levelTotaltime = Enumerable.Range(0, 20).Select(i => 60f + 30 * i).ToArray();
            CoinsController coins = new GameObject("coins").AddComponent<CoinsController>();
            coins.CoinsLabel = coins.gameObject.AddComponent<Text>();
            new GameObject("coin").AddComponent<CoinsAnimation>();
        }
    }

    static GameObject Inactive(string name)
    {
        GameObject inactive = new GameObject(name);
        inactive.SetActive(false);
        return inactive;
    }

    /// <summary>
    /// Returns the first object with that name in the current scene, active or not, or null when
    /// none has it.
    /// </summary>
    public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }

    /// <summary>The text of the label on the named object, or "-" where the scene has none.</summary>
    public static string Label(string name)
    {
        GameObject labelled = Find(name);
        return labelled == null ? "-" : labelled.GetComponent<Text>().text;
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        // Must be set before the first LoadLevel, or no scene is ever built.
        Engine.BuildScene = Scenes.Build;
        int word = 0;
        // Leading words of the form key=value, such as coins=500, become prefs before scene 0
        // loads, so the scripts read them in Awake and Start; the first word without '=' ends
        // them, and int.Parse throws on a value that is not an integer.
        for (; word < args.Length && args[word].Contains('='); word++)
        {
            string[] pref = args[word].Split('=');
            PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
        }
        Application.LoadLevel(0);
        Settle();
        for (; word < args.Length; word++)
        {
            Console.WriteLine("> " + args[word]);
            Press(args[word]);
            Settle();
        }
    }

    /// <summary>The player's word as the current scene's button, or as the signal another object of the level raises.</summary>
    static void Press(string word)
    {
        // Words are read only in the level select and level scenes; in scene 0 they are echoed and
        // then ignored.
        if (Application.loadedLevel == 1)
        {
            GOTOLEVELSS levelSelect = Scenes.Find("level select").GetComponent<GOTOLEVELSS>();
            if (word == "back") levelSelect.pannelBtn(word);
            else levelSelect.pressed(word);
        }
        else if (Application.loadedLevel == 2)
        {
            LEvelController level = Scenes.Find("level").GetComponent<LEvelController>();
            // Any word not matched below is passed to the level's ButtonClick as the name of a
            // button.
            if (word == "horn") level.hornCall();
            else if (word == "coin") Engine.Call(Scenes.Find("coin").GetComponent<CoinsAnimation>(), "AnimCall");
            else if (word == "drop") AppController.isDroping = true;
            else if (word == "cylinder")
            {
                // The counter is raised before the flag is set, so the script that reacts to the
                // flag sees the new count.
                AppController.counter++;
                AppController.iscylender = true;
            }
            else if (word == "door") AppController.IsDoorOpening = true;
            else level.ButtonClick(word);
        }
    }

    /// <summary>Runs frames until no Invoke is pending and a second has passed, then prints what the screen shows.</summary>
    static void Settle()
    {
        // Runs at least four frames (1 s at 0.25 s each), and keeps going while any Invoke is
        // still waiting.
        for (float seconds = 0; seconds < 1 || Engine.InvokePending; seconds += 0.25f) Engine.Frame(0.25f);
        // When both steering prefs are set, the wheel is reported, since it is tested first.
        Console.WriteLine("[scene " + Application.loadedLevel + " | goToLevel " + AppController.goToLevel + " | timer " + Scenes.Label("timer")
            + " | coins " + Scenes.Label("coins") + " | steering " + (RCC_Settings.Instance.useSteeringWheelForSteering ? "wheel"
            : RCC_Settings.Instance.useAccelerometerForSteering ? "tilt" : "buttons") + " | volume " + AudioListener.volume + " | " + string.Join(", ", Engine.objects.Where(o => o.activeSelf).Select(o => o.name)) + "]");
    }
}
