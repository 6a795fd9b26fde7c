/*
 * xUnit tests drive the menu and level 1 through Host against the stub engine. The constructor
 * resets the static level and clock before each test. The tests also share PlayerPrefs.txt in the
 * working directory and Application.quitRequested, which nothing resets.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the engine's state, so they run one at a time.
public class Tests {
    public Tests() { Application.loadedLevel = 0; Time.time = 0; }

    [Fact]
    public void FirstLaunchOpensHelp() {
        // With no file, PlayerPrefs holds no keys.
        File.Delete("PlayerPrefs.txt");
        var scene = Host.LoadMenu();
        // On this launch the first START leaves level 0, and only START after CLOSE loads level 1.
        Host.Frame("START", scene);
        Assert.Equal(0, Application.loadedLevel);
        Host.Frame("CLOSE", scene);
        Host.Frame("START", scene);
        Assert.Equal(1, Application.loadedLevel);
        // A menu loaded afterwards reads the same prefs file and starts with its help panel
        // inactive.
        Assert.False(Host.LoadMenu()[1].active);
    }

    [Fact]
    public void MenuButtons() {
        PlayerPrefs.SetInt("FirstLaunch", 1);
        var scene = Host.LoadMenu();
        Host.Frame("HELP", scene);
        Assert.True(scene[1].active);
        Host.Frame("CLOSE", scene);
        Host.Frame("START", scene);
        // Output is captured only from here, so the check sees just the frame after START.
        var screen = new StringWriter();
        Console.SetOut(screen);
        Host.Frame(null, scene);
        Assert.Contains("[...LOADING...]", screen.ToString());
        Assert.Equal(1, Application.loadedLevel);
        Host.Frame("EXIT", scene);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void SpawnMovesThenHandsBodyBack() {
        var spawn = Host.LoadLevel1();
        var thing = spawn.gameObject;
        Host.Run(spawn, 2);
        Assert.Equal(new Vector3(0, -10, 0), thing.transform.position);
        Assert.True(thing.rigidbody.isKinematic);
        // Time is already 2, so this adds one frame: Update runs at 2 and time ends at 2.5.
        Host.Run(spawn, 2.5f);
        Assert.False(thing.rigidbody.isKinematic || spawn.enabled);
    }

    [Fact]
    public void StoppedClipPlaysAgain() {
        var spawn = Host.LoadLevel1();
        // This Update runs at 0 and 0.5. The stub clip is one second long, so isPlaying is false
        // once time reaches 1.
        Host.Run(spawn, 1);
        Assert.False(spawn.animation.isPlaying);
        Host.Run(spawn, 1.5f);
        Assert.True(spawn.animation.isPlaying);
    }
}
