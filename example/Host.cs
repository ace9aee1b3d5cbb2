// Plays the engine player's part: builds the two scenes from the scripts, runs the frames and turns
// typed lines into taps, one command a line.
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
    // The objects that carry each scene's scripts.
    static readonly Dictionary<string, (string, Type)[]> scenes = new Dictionary<string, (string, Type)[]>
    {
        // Build walks each pair in order: Part makes the named object, turned off, and adds the
        // script type to it, so no Awake runs until the closing activation pass.
        ["menu"] = new[] { ("Loading", typeof(Loading)), ("Levels", typeof(Levels)), ("RotateBus", typeof(RotateBus)),
            ("UIManager", typeof(UIManager)), ("aSTART", typeof(aSTART)), ("cam", typeof(GRCamRotate)) },
        ["gameplay"] = new[] { ("levelmanger", typeof(levelmanger)), ("carcontrol", typeof(carcontrol)),
            ("yellowbus", typeof(trigger)), ("levelcomplete", typeof(star)), ("levelfail", typeof(Sstar)) },
    };

    // Fields that name one scene object under another name.
    static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
    {
        ["selectcar"] = "carselect", ["levelselect"] = "levelspanel", ["Levelpanel"] = "levelspanel",
        ["cantrol"] = "control", ["player1"] = "yellowbus", ["player2"] = "redbus", ["player3"] = "bluebus",
        ["rb"] = "yellowbus", ["rb2"] = "redbus", ["rb3"] = "bluebus", ["carcontrol.park"] = "parkgear",
    };

    /// <summary>
    /// After a menu build, only these names and names starting with lckedImage are on.
    /// </summary>
    static readonly string[] menuOn = { "loading", "cam2", "yellowbus", "Loading", "Levels", "RotateBus", "UIManager", "aSTART" };
    /// <summary>
    /// After a gameplay build, everything is on except these names and names starting with Level.
    /// </summary>
    static readonly string[] gameplayOff = { "levelcomplete", "levelfail", "Fail", "loading", "crash", "message", "control", "cam2", "park",
        "redbus", "bluebus" };

    /// <summary>
    /// Replaced by each Build, so after a load it holds only the new scene's objects, keyed by
    /// name.
    /// </summary>
    public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    static Dictionary<string, Button> buttons = new Dictionary<string, Button>();
    /// <summary>
    /// Set by Build and cleared by the next Show, which then prints the whole screen.
    /// </summary>
    static bool loaded;

    static Host()
    {
        // Runs before Host's first use, so the builder is set before Load reaches the engine's
        // scene load.
        Engine.SceneBuilder = Build;
    }

    public static void Load(string scene)
    {
        SceneManager.LoadSceneAsync(scene);
    }

    static GameObject Part(string name)
    {
        // Cached by name, so every field or script that names the same part gets the same object.
        if (!objects.TryGetValue(name, out GameObject o))
        {
            o = objects[name] = new GameObject(name);
            o.SetActive(false);
        }
        return o;
    }

    static object Part(string name, Type type)
    {
        GameObject o = Part(name);
        // A GameObject field gets the object itself. Any other type gets the object's component of
        // that type, added if absent, so a Text field and a Button field with one name share an
        // object.
        return type == typeof(GameObject) ? o : o.GetComponent(type) ?? o.AddComponent(type);
    }

    // Fills every field before any script of the scene wakes, then turns on what starts on.
    static void Build(string scene)
    {
        objects = new Dictionary<string, GameObject>();
        loaded = true;
        // Every script's object exists before any field is filled, so a field that names another
        // script's object finds it already carrying its script.
        scripts = scenes[scene].Select(s => (MonoBehaviour)Part(s.Item1, s.Item2)).ToList();
        foreach (MonoBehaviour script in scripts)
        {
            // Only public instance fields of the script's own class are filled; inherited and
            // non-public ones are left as they are.
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // The class-and-field key comes first, then the field key, then the field's own
                // name: carcontrol.park binds parkgear, any rb binds yellowbus, and any other
                // field binds its own name.
                string name = aliases.GetValueOrDefault(script.GetType().Name + "." + f.Name) ?? aliases.GetValueOrDefault(f.Name, f.Name);
                Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (f.FieldType.IsArray)
                {
                    // Each array gets 25 distinct objects named with their index, levelButtons[0]
                    // to levelButtons[24].
                    Array items = Array.CreateInstance(type, 25);
                    for (int i = 0; i < 25; i++)
                    {
                        items.SetValue(Part(name + "[" + i + "]", type), i);
                    }
                    f.SetValue(script, items);
                }
                else
                {
                    f.SetValue(script, Part(name, type));
                }
            }
        }
        buttons = new Dictionary<string, Button>();
        if (scene == "menu")
        {
            // The level buttons are bound in name order: level1, level10, level11 ...
            string[] levels = typeof(Levels).GetMethods().Select(m => m.Name).Where(n => n.StartsWith("level"))
                .OrderBy(n => n, StringComparer.Ordinal).ToArray();
            for (int i = 0; i < levels.Length; i++)
            {
                // A name's position in the sorted list picks its button: where level1 and level10
                // sort first, tapping level10 checks levelButtons[1].
                buttons[levels[i]] = (Button)Part("levelButtons[" + i + "]", typeof(Button));
                buttons[levels[i]].interactable = false;
            }
            buttons["Select"] = (Button)Part("selectBtn", typeof(Button));
        }
        foreach (GameObject o in objects.Values.ToArray())
        {
            o.SetActive(scene == "menu" ? menuOn.Contains(o.name) || o.name.StartsWith("lckedImage")
                : !gameplayOff.Contains(o.name) && !o.name.StartsWith("Level"));
        }
    }

    // Taps the button bound to a public method ("Back" or "RotateBus.Back"); a locked button ignores it.
    public static bool Tap(string method)
    {
        // The last part is the method, so RotateBus.Back looks for Back, and the prefix must then
        // equal the declaring class.
        string name = method.Split('.').Last();
        // Only bound names can be refused, and only when their button is disabled or not
        // interactable; nothing is called then.
        if (buttons.TryGetValue(name, out Button b) && !(b.enabled && b.interactable))
        {
            Console.WriteLine(method + " is locked");
            return false;
        }
        GameObject android = GameObject.Find("AndroidObj");
        foreach (MonoBehaviour s in android == null ? scripts : scripts.Append(android.GetComponent<AndroidTool>()))
        {
            MethodInfo m = s.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            // A bare name goes to the first script in table order that declares a public
            // parameterless method of that name; a class prefix reaches a later one.
            if (m != null && (method == name || method == s.GetType().Name + "." + name))
            {
                m.Invoke(s, BindingFlags.DoNotWrapExceptions, null, null, null);
                return true;
            }
        }
        Console.WriteLine("no button for " + method);
        return false;
    }

    // What the Android side sends back, as UnitySendMessage does.
    public static void Send(string obj, string method, string text)
    {
        GameObject o = GameObject.Find(obj);
        if (o == null)
        {
            Console.WriteLine("no object " + obj);
            return;
        }
        o.SendMessage(method, text);
    }

    // The player's car meets an object with this tag: "enter", "exit" or "hit".
    public static GameObject Touch(string kind, string tag)
    {
        // The new object, named and tagged after the tag, is returned so the caller can tell
        // whether a script destroyed it, since a destroyed object equals null.
        GameObject other = new GameObject(tag);
        other.tag = tag;
        Collider collider = other.AddComponent<Collider>();
        object contact = kind == "hit" ? new Collision { gameObject = other } : collider;
        // Goes to the current yellowbus. A hit carries a Collision naming the new object, and any
        // kind other than hit or enter becomes OnTriggerExit.
        objects["yellowbus"].SendMessage(kind == "hit" ? "OnCollisionEnter" : kind == "enter" ? "OnTriggerEnter" : "OnTriggerExit", contact);
        return other;
    }

    // What the screen shows: objects on or off and where they stand, tappable buttons, texts, and the saved values.
    static Dictionary<string, string> Screen()
    {
        Dictionary<string, string> shown = new Dictionary<string, string>();
        foreach (GameObject o in objects.Values.Where(o => o != null))
        {
            shown[o.name] = o.activeSelf ? "on" : "off";
            shown[o.name + " position"] = Place(o.transform.position);
            shown[o.name + " rotation"] = Place(o.transform.eulerAngles);
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                // Quoted only while the object is on and the Text is enabled; otherwise off.
                shown[o.name + " text"] = o.activeSelf && text.enabled ? "\"" + text.text + "\"" : "off";
            }
        }
        foreach (KeyValuePair<string, Button> b in buttons)
        {
            shown["button " + b.Key] = b.Value.enabled && b.Value.interactable ? "tappable" : "off";
        }
        foreach (KeyValuePair<string, object> p in Engine.prefs)
        {
            shown["PlayerPrefs " + p.Key] = p.Value.ToString();
        }
        return shown;
    }

    static string Place(Vector3 v)
    {
        // Invariant culture keeps a dot as the decimal sign on any locale.
        return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", v.x, v.y, v.z);
    }

    // Prints what changed on the screen; a scene just loaded prints whole: what is on and not at zero.
    static Dictionary<string, string> Show(Dictionary<string, string> before)
    {
        Dictionary<string, string> after = Screen();
        before = loaded ? new Dictionary<string, string>() : before;
        loaded = false;
        foreach (KeyValuePair<string, string> now in after.OrderBy(k => k.Key, StringComparer.Ordinal))
        {
            // A key absent before counts as off, or as (0, 0, 0) for a place. So after a load, an
            // object that is on prints name: on, and one that is off at the origin prints nothing.
            if (before.GetValueOrDefault(now.Key, now.Key.EndsWith("position") || now.Key.EndsWith("rotation") ? "(0, 0, 0)" : "off") != now.Value)
            {
                Console.WriteLine("  " + now.Key + ": " + now.Value);
            }
        }
        return after;
    }

    static void Main()
    {
        Load("menu");
        // The menu as built; the single frame after it runs Start, and its changes print next.
        Dictionary<string, string> before = Show(new Dictionary<string, string>());
        Engine.RunFrames(1 / 60f);
        before = Show(before);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splits into at most four parts, so a send's text keeps its spaces: send a b c d e
            // gives the text c d e.
            string[] w = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (w.Length > 1 ? w[0] : "")
                {
                    case "tap": Tap(w[1]); break;
                    // Rounded to whole 1/60 s frames, so wait 0.5 runs 30 frames.
                    case "wait": Engine.RunFrames(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
                    case "send": Send(w[1], w[2], w.Length > 3 ? w[3] : ""); break;
                    case "enter": case "exit": case "hit": Touch(w[0], w[1]); break;
                    // The fresh scene prints whole before its first frame, and that frame's
                    // changes print after the switch.
                    case "load": Load(w[1]); before = Show(before); Engine.RunFrames(1 / 60f); break;
                    default: Console.WriteLine("not a command: " + line); break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            before = Show(before);
        }
    }
}
