// Does the engine's part: loads the menu, clicks the buttons named, then runs level 1.
using System;
using System.Linq;
using UnityEngine;

public static class Host {
    /// <summary>
    /// Feeds one click per frame only while level 0 is loaded and no quit is asked, so it stops at
    /// the first click that changes level or quits. Clicks after that are never shown. If level 1
    /// was not reached it returns. Otherwise it gives the menu one more frame with no click, then
    /// runs level 1 until time 3.
    /// </summary>
    public static void Main(string[] clicks) {
        var menu = LoadMenu();
        foreach (var click in clicks.TakeWhile(c => Application.loadedLevel == 0 && !Application.quitRequested))
            Frame(click, menu);
        if (Application.loadedLevel != 1) return;
        Frame(null, menu);
        Run(LoadLevel1(), 3);
    }

    /// <summary>
    /// The menu object comes first and the help panel second. Frame sends to them in that order,
    /// and the tests read the panel as index 1.
    /// </summary>
    public static GameObject[] LoadMenu() {
        var panel = new GameObject();
        panel.AddComponent<help>().Menu = new Texture();
        var menu = new GameObject();
        var script = menu.AddComponent<GUI_MainMenu>();
        script.help = panel;
        script.Title = script.Menu = new Texture();
        // Start is sent once, before any frame, and after the texture and panel fields it may read
        // are set.
        menu.SendMessage("Start");
        return new[] { menu, panel };
    }

    public static void Frame(string click, GameObject[] scene) {
        Console.WriteLine("-- frame " + click);
        // GUI.Button returns true only when its text equals this value, so at most the button
        // named here counts as clicked; null clicks none.
        GUI.clicked = click;
        // Every object gets Update before any object gets OnGUI.
        foreach (var message in new[] { "Update", "OnGUI" })
            foreach (var o in scene) o.SendMessage(message);
    }

    public static UndergroundSpawn LoadLevel1() {
        var thing = new GameObject();
        // The Rigidbody and Animation are added before Start, because the stub's rigidbody and
        // animation lookups give null when no component of that type exists.
        thing.AddComponent<Rigidbody>();
        thing.AddComponent<Animation>();
        thing.AddComponent<InfiniteAnimation>();
        var spawn = thing.AddComponent<UndergroundSpawn>();
        thing.SendMessage("Start");
        return spawn;
    }

    // Half-second frames until the given time.
    public static void Run(UndergroundSpawn spawn, float until) {
        var thing = spawn.gameObject;
        // Time is static and not reset here, so a second Run goes on from where the first stopped.
        // Each Update runs before time advances: Run(spawn, 2) from 0 sends Update at 0, 0.5, 1
        // and 1.5, and leaves time at 2.
        for (Time.deltaTime = 0.5f; Time.time < until;) {
            thing.SendMessage("Update");
            Time.time += Time.deltaTime;
            Console.WriteLine($"{Time.time}s {thing.transform.position} kinematic {thing.rigidbody.isKinematic} spawn {spawn.enabled} playing {thing.animation.isPlaying}");
        }
    }
}
