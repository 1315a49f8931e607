/*
 * Drives the game's scripts from text commands on standard input, with Engine running the frame
 * loop. Main registers a builder per scene, loads the menu, then reads one command per line until
 * quit or end of input. The tap, drag and load commands each end in Settle, so the game has
 * finished reacting before the next line is read. Each builder runs inside Scene, which first
 * makes the main camera, then creates the objects and scripts that scene uses, giving clickable
 * ones a screen rectangle from Hit. The static fields camera and colliders are reset on every
 * scene build and used only while that build runs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: a console host that does the engine's part for the game's scripts. It builds each
/// scene's objects, runs the frames and passes typed taps and drags to the game.
/// </summary>
public static class Host
{
    /// <summary>
    /// Main camera of the scene being built. Scene sets it before calling the builder, and the
    /// LEVEL builders rely on that when they add cameranew to it.
    /// </summary>
    static GameObject camera;
    /// <summary>
    /// Count of colliders Hit has placed in the current scene. It picks each one's grid cell and is
    /// reset to 0 when a scene starts building.
    /// </summary>
    static int colliders;

    public static void Main()
    {
        RegisterScenes();
        Load("Menu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                continue;
            // Echoed only when commands come from a file or pipe, so a transcript shows each
            // command above the output it caused.
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            // A command without an argument gets an empty name, which Tap, Drag and Load then
            // report as not found.
            string arg = w.Length > 1 ? w[1] : "";
            switch (w[0])
            {
                case "tap": Tap(arg); break;
                // A missing or unparsable DY or SECONDS becomes 0 through Number, so "drag X"
                // presses and releases without moving.
                case "drag": Drag(arg, Number(w, 2)); break;
                case "load": Load(arg); break;
                case "wait": Wait(Number(w, 1)); break;
                case "show": Show(); break;
                case "quit": return;
                default: Console.WriteLine("commands: tap NAME, drag NAME DY, load SCENE, wait SECONDS, show, quit"); break;
            }
        }
    }

    /// <summary>Registers a builder for every scene the scripts load or the host opens.</summary>
    public static void RegisterScenes()
    {
        Scene("Menu", () => Script<Menu>("playbtn moregamesbtn settingsbtn storebtn"));
        Scene("Selectlevel", () =>
        {
            // Level buttons are made before Script runs, so a field of the same name would reuse
            // these objects. They get colliders but no Onbtnclick, since Script adds that only to
            // objects it creates itself.
            for (int i = 1; i <= 10; i++)
                Hit(new GameObject("level" + i));
            // The right arrow object (arrowright) is set inactive right after Script makes it,
            // before any frame has run.
            Script<selectlevel>("homebtn storebtn moregamesbtn arrowleft arrowright", "L_Arrow=arrowleft R_Arrow=arrowright").R_Arrow.SetActive(false);
        });
        Scene("TruckSelection", () =>
        {
            for (int i = 1; i <= 5; i++)
                Hit(new GameObject("flightupg" + i));
            Script<selectedBikeData>("homebtn moregamesbtn sharebtn arrowlefttsel arrowrighttsel", "ShareButton=sharebtn LeftArrow=arrowlefttsel RightArrow=arrowrighttsel");
        });
        Scene("Loading", () =>
        {
            new GameObject("LoadingScreen").AddComponent<GUITexture>();
            Script<Loading>("");
        });
        // All ten level scenes share one builder body: n only forms the scene name, so the lambda
        // does not depend on which level is loaded.
        for (int n = 1; n <= 10; n++)
            Scene("LEVEL" + n, () =>
            {
                // Uses the camera that Scene made just before calling this builder.
                camera.AddComponent<cameranew>();
                // Only the first plane object is tagged Player here; flight2 to flight5 start
                // untagged.
                new GameObject("flight") { tag = "Player" };
                foreach (string name in "flight2 flight3 flight4 flight5 cam CamTarget".Split(' '))
                    new GameObject(name);
                foreach (string key in "AccelerationKey UpKey LeftKey RightKey BrakeKey DownKey CamerazoomKey GearRodKey GearBox".Split(' '))
                    new GameObject(key).AddComponent<GUITexture>();
                Script<planeactive>("");
                Script<MobileControls>("").gameObject.AddComponent<Rigidbody>();
            });
        Scene("Store", () => Script<Store>("homebtn moregamesbtn noadsbtn unlockplanesbtn unlockall2", "Noads_Btn=noadsbtn UnlockPlane_Btn=unlockplanesbtn UnlockPlaneLevels_Btn=unlockall2"));
        Scene("Settings", () => Script<Settings>("homebtn moregamesbtn"));
        Scene("Levelcomplete", () => Script<Levelcomplete>("homebtn moregamesbtn nextbtn sharebtn", "share_Btn=sharebtn"));
        Scene("Levelfail", () => Script<Levelfail>("homebtn moregamesbtn retrybtn"));
        Scene("Gamewin", () => Script<Gamewin>("homebtn moregamesbtn sharebtn", "share_Btn=sharebtn"));
    }

    /// <summary>Every scene has a main camera; the builder adds the rest.</summary>
    static void Scene(string name, Action build)
    {
        // The wrapper runs on each load of the scene, so every build gets a new camera and
        // restarts the collider grid at its first cell.
        Engine.Register(name, () =>
        {
            colliders = 0;
            camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            build();
        });
    }

    /// <summary>
    /// Puts the script on an object named after it and gives each unset GameObject, TextMesh or
    /// GUIText field an object named after the field (or its rename); buttons get an Onbtnclick.
    /// </summary>
    static T Script<T>(string buttons, string renames = "") where T : MonoBehaviour
    {
        // The script's object is named after its type, for example Menu or selectlevel.
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        // Renames map a field name to an object name: "L_Arrow=arrowleft" makes the L_Arrow field
        // use the object arrowleft. A rename without "=" throws on r[1], and a repeated field name
        // throws in ToDictionary.
        var names = renames.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(r => r.Split('=')).ToDictionary(r => r[0], r => r[1]);
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Fields the script already set itself, and fields of any other type, are left alone.
            if (f.GetValue(script) != null || !new[] { typeof(GameObject), typeof(TextMesh), typeof(GUIText) }.Contains(f.FieldType))
                continue;
            string name = names.ContainsKey(f.Name) ? names[f.Name] : f.Name;
            // Searched in Engine.Objects rather than with GameObject.Find, so an object the
            // builder already made is reused even if inactive. The first object with that name
            // wins.
            GameObject go = Engine.Objects.FirstOrDefault(g => g.name == name);
            if (!go)
            {
                go = new GameObject(name);
                // A name starting with cloudes gets a Renderer, whose material offset the menu
                // test reads.
                if (name.StartsWith("cloudes"))
                    go.AddComponent<Renderer>();
                // Only objects made here can become buttons. A button gets a collider cell from
                // Hit and an Onbtnclick on the same object.
                if (buttons.Split(' ').Contains(name))
                    Hit(go).gameObject.AddComponent<Onbtnclick>();
            }
            // GameObject fields get the object itself; TextMesh and GUIText fields get a new
            // component of that type added to it.
            if (f.FieldType == typeof(GameObject))
                f.SetValue(script, go);
            else
                f.SetValue(script, go.AddComponent(f.FieldType));
        }
        return script;
    }

    /// <summary>A collider at its own screen rectangle, one after another across the screen.</summary>
    static Collider Hit(GameObject go)
    {
        Collider c = go.AddComponent<Collider>();
        // Cells are 100 px squares on a 120 px pitch, ten per row from (20, 20). The 12th collider
        // (colliders = 11) gets x = 20 + 1 * 120 = 140 and y = 20 + 1 * 120 = 140.
        c.screenRect = new Rect(20 + colliders % 10 * 120, 20 + colliders / 10 * 120, 100, 100);
        colliders++;
        return c;
    }

    public static void Tap(string name)
    {
        // Find sees only active objects, so a hidden button is reported the same way as a missing
        // one.
        GameObject go = GameObject.Find(name);
        Collider c = go ? go.GetComponent<Collider>() : null;
        if (!c)
        {
            Console.WriteLine(name + " is not an active object with a collider in " + Application.loadedLevelName);
            return;
        }
        // The press lands at the centre of the collider's rectangle, for example (70, 70) for the
        // first cell. One frame sees it held before the release.
        Engine.Press(Center(c.screenRect));
        Engine.Step();
        Engine.Release();
        Settle();
    }

    /// <summary>Presses on a GUITexture, moves the pointer dy pixels up over five frames and releases.</summary>
    public static void Drag(string name, float dy)
    {
        GameObject go = GameObject.Find(name);
        // Drag uses the GUITexture's rectangle, not a Collider, so it reaches the on-screen
        // controls of the levels, which have no collider for Tap.
        GUITexture g = go ? go.guiTexture : null;
        if (!g)
        {
            Console.WriteLine(name + " is not an active GUITexture in " + Application.loadedLevelName);
            return;
        }
        Vector2 p = Center(g.GetScreenRect());
        Engine.Press(p);
        Engine.Step();
        for (int i = 1; i <= 5; i++)
        {
            // Five equal steps to the full offset: with dy = 100 and a start at y = 50, the
            // pointer moves to 70, 90, 110, 130 and 150.
            Engine.Move(new Vector2(p.x, p.y + dy * i / 5));
            Engine.Step();
        }
        Engine.Release();
        Settle();
    }

    public static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Settle();
    }

    public static void Wait(float seconds)
    {
        // Rounds to a whole number of frames; a positive duration of at most half a frame, or a
        // negative one, runs no frames.
        for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--)
            Engine.Step();
    }

    /// <summary>Runs frames until loads, delays and tweens are done (at most a minute), then two seconds more.</summary>
    static void Settle()
    {
        // Stops after 3000 frames even if something stays busy, so the host cannot hang. The
        // following Wait(2) runs even when nothing was busy.
        for (int i = 0; Engine.Busy && i < 3000; i++)
            Engine.Step();
        Wait(2);
    }

    public static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevelName);
        // Inactive objects and those under an inactive parent are left out.
        foreach (GameObject g in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            string line = "  " + g.name + " " + g.transform.position;
            if (g.tag != "Untagged")
                line += " tag " + g.tag;
            if (g.GetComponent<TextMesh>())
                line += " text \"" + g.GetComponent<TextMesh>().text + "\"";
            if (g.guiTexture)
                line += " inset " + g.guiTexture.pixelInset;
            Console.WriteLine(line);
        }
        // Ends with the three stored totals, each 0 if the key was never set.
        Console.WriteLine("prefs " + string.Join(", ", new[] { GameEnums.Totalscore, GameEnums.TotalUnlockedLevs, GameEnums.Totalflights }.Select(k => k + " " + PlayerPrefs.GetInt(k))));
    }

    static Vector2 Center(Rect r)
    {
        return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
    }

    static float Number(string[] w, int i)
    {
        float n;
        // Parsed with the invariant culture, so "0.5" reads the same under any system locale.
        // Missing or unparsable text gives 0.
        return w.Length > i && float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n) ? n : 0;
    }
}
