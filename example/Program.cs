// Does the engine's part: loads the scenes, sends their messages and prints the screens.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// StartScreen has already sent Start, so StartSceneMark runs on a started screen.
var start = Scene.StartScreen();
start.StartSceneMark();
Print(start.text);
// RestartAndExit expects Exit to set this flag.
while (!Application.quitRequested)
{
    // requestedScene is nullable, so no request gives the result screen, as does any index but 1.
    if (SceneManager.requestedScene == 1)
    {
        var animation = Scene.Benchmark();
        var profiler = animation.GetComponent<MyProfiler>();
        // Each argument is one frame's deltaTime in seconds, and one that does not parse throws.
        for (int i = 1; i <= args.Length; i++)
        {
            Time.deltaTime = float.Parse(args[i - 1]);
            animation.gameObject.SendMessage("Update");
            Print(profiler.fps, profiler.maxFps, profiler.minFps);
            // With 9 frames, ToSecondState follows frame 3 and ToThirdState follows frame 6. With
            // 2 frames the thirds are 0 and 1, so frame 1 sends only ToThirdState. With 1 frame,
            // neither fires.
            if (i == args.Length / 3 || i == args.Length * 2 / 3)
            {
                animation.gameObject.SendMessage(i == args.Length / 3 ? "ToSecondState" : "ToThirdState");
            }
        }
        // CameraFlyThrough expects the scene request only after a second End.
        animation.End();
        animation.End();
        Print(animation.wait);
    }
    else
    {
        var result = Scene.ResultScreen();
        var color = result.markT.color;
        // Color compares by value, so any color but green or yellow prints as red.
        Console.WriteLine(result.markT.text + " in " + (color == Color.green ? "green" : color == Color.yellow ? "yellow" : "red"));
        Print(result.avarage, result.min, result.max);
        // Only the exact line restart restarts, and any other line, or the end of input, exits.
        result.gameObject.SendMessage(Console.ReadLine() == "restart" ? "Restart" : "Exit");
        Print(result.loading);
    }
}

static void Print(params Text[] texts)
{
    // Texts made by Hidden stay out until activated, and texts never set are skipped.
    var shown = texts.Where(text => text.gameObject.activeSelf && text.text != null).Select(text => text.text);
    if (shown.Any())
    {
        Console.WriteLine(string.Join("  ", shown));
    }
    // Stub adverts are printed after the texts, then cleared so each shows once.
    Advertisement.shown.ForEach(placement => Console.WriteLine("Advert: " + placement));
    Advertisement.shown.Clear();
}

// Loads a scene: creates what it holds and sends Start.
public static class Scene
{
    public static StartScene StartScreen()
    {
        var start = New<StartScene>();
        (start.text, start.button) = (New<Text>(), New<Button>());
        start.gameObject.SendMessage("Start");
        return start;
    }

    public static CameraAnimation Benchmark()
    {
        // Animator, CameraAnimation and MyProfiler share one GameObject, so GetComponent finds
        // each of them and one SendMessage reaches all three.
        var camera = New<Animator>().gameObject;
        var animation = camera.AddComponent<CameraAnimation>();
        animation.wait = Hidden("Please wait");
        var profiler = camera.AddComponent<MyProfiler>();
        (profiler.fps, profiler.maxFps, profiler.minFps) = (New<Text>(), New<Text>(), New<Text>());
        camera.SendMessage("Start");
        return animation;
    }

    public static Result ResultScreen()
    {
        var result = New<Result>();
        (result.avarage, result.min, result.max, result.markT) = (New<Text>(), New<Text>(), New<Text>(), New<Text>());
        (result.image, result.loading) = (New<Image>(), Hidden("Loading..."));
        result.gameObject.SendMessage("Start");
        return result;
    }

    static T New<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    static Text Hidden(string text)
    {
        var hidden = New<Text>();
        hidden.text = text;
        hidden.gameObject.SetActive(false);
        return hidden;
    }
}
