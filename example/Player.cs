// Plays the game on the stand-in engine from typed commands, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each command's first word picks the action in Do and the remaining words are its arguments,
/// split as Run splits them.
/// </summary>
public static class Player
{
    /// <summary>Starts from an empty engine and loads the main menu.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        // Set after Engine.Reset because Reset clears SceneLoaded.
        Engine.SceneLoaded = index => Console.WriteLine("Scene " + index + " loaded");
        // LoadLevel only records index 0 as pending; Settle then builds the main menu and runs its
        // Awake and Start calls, so no object exists before it returns.
        Application.LoadLevel(0);
        Engine.Settle();
    }

    public static void Run(string line)
    {
        // Splits on whitespace, but a double-quoted run becomes one word without its quotes: click
        // "Ad Controller" ShowInterstitial gives click, Ad Controller, ShowInterstitial.
        string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        try
        {
            if (words.Length > 0)
            {
                Do(words);
            }
        }
        catch (Exception e)
        {
            // A missing word, a bad number or an unknown name ends here as one line starting with
            // ?, and reading goes on; what a script throws is logged by Engine.Call instead.
            Console.WriteLine("? " + e.Message);
        }
    }

    static void Do(string[] words)
    {
        switch (words[0])
        {
            case "click":
                // Click picks the method by these int argument types, so click LevelController
                // GamePlay 3 needs a method taking one int.
                object[] args = words.Skip(3).Select(w => (object)int.Parse(w)).ToArray();
                if (!Engine.Click(Find(words[1]), words[2], args))
                {
                    Console.WriteLine("? " + words[1] + " has no method " + words[2]);
                }
                break;
            case "wait":
                // Invariant culture parses 0.5 the same on every locale; Engine.Run rounds it to
                // 25 frames of 0.02 s.
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "touch":
                Engine.Collide(Find(words[1]), Find(words[2]));
                break;
            case "key":
                Engine.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "show":
                // Unlike Find, this also reaches hidden objects.
                GameObject shown = Engine.Lookup(words[1], false) ?? throw new ArgumentException("no object " + words[1]);
                Text text = shown.GetComponent<Text>();
                Console.WriteLine(shown.name + ": " + (shown.activeSelf ? "active" : "hidden") + ", position " + shown.transform.position
                    + ", rotation " + shown.transform.rotation + (text == null ? "" : ", text \"" + text.text + "\", colour " + text.color) + "; "
                    + string.Join(", ", shown.GetComponents<Component>().Select(c => c.GetType().Name + (c is Behaviour { enabled: false } ? " (off)" : ""))));
                break;
            case "pref":
                if (words.Length > 2)
                {
                    PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                }
                Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1]));
                break;
            default:
                Console.WriteLine("? unknown command " + words[0] + " (click, wait, touch, key, show, pref)");
                break;
        }
    }

    /// <summary>
    /// Only active objects are found, so clicking or touching a hidden one fails here.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
}
