/*
 * Drives the src components through Scene and checks the stub statics (adverts, scene requests,
 * the quit flag) and the screen texts. The constructor clears the adverts and the scene request
 * before each test, and tests using MyProfiler statics set them first.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    public JobTests()
    {
        Advertisement.shown.Clear();
        SceneManager.requestedScene = null;
    }

    [Fact]
    public void StartScreen()
    {
        var start = Scene.StartScreen();
        Assert.Equal("YOUR_GAME_ID", Advertisement.gameId);
        start.StartSceneMark();
        // The screen is marked once with no placement ready, then with rewardedVideo ready, and
        // the expected adverts are a default one, then a rewardedVideo one.
        Advertisement.readyPlacements.Add("rewardedVideo");
        start.StartSceneMark();
        Assert.False(start.button.gameObject.activeSelf);
        Assert.Equal("Loading...", start.text.text);
        Assert.Equal(1, SceneManager.requestedScene);
        Assert.Equal(new[] { "default", "rewardedVideo" }, Advertisement.shown);
    }

    [Fact]
    public void CameraFlyThrough()
    {
        var animation = Scene.Benchmark();
        var animator = animation.GetComponent<Animator>();
        animation.ToSecondState();
        animation.ToThirdState();
        animation.End();
        // No scene is requested until the second End.
        Assert.Null(SceneManager.requestedScene);
        animation.End();
        Assert.True(animator.GetBool("Second") && animator.GetBool("Third"));
        Assert.False(animator.enabled);
        Assert.True(animation.wait.gameObject.activeSelf);
        Assert.Equal(2, SceneManager.requestedScene);
    }

    [Fact]
    public void FrameRateMeter()
    {
        (MyProfiler.maxFpsF, MyProfiler.minFpsF) = (99, 1);
        var profiler = Scene.Benchmark().GetComponent<MyProfiler>();
        // Rates are 1/deltaTime: 2, 2, 2, 20, 50, 40. The average of all six is 116/6 ≈ 19.33,
        // while the expected extremes 50 and 20 come from the last three frames and replace the
        // preset 99 and 1.
        foreach (var frame in new[] { 0.5f, 0.5f, 0.5f, 0.05f, 0.02f, 0.025f })
        {
            Time.deltaTime = frame;
            profiler.gameObject.SendMessage("Update");
        }
        Assert.Equal("FPS: 40.00 MAX: 50.00 MIN: 20.00", $"{profiler.fps.text} {profiler.maxFps.text} {profiler.minFps.text}");
        Assert.Equal(19.33, MyProfiler.avarageFps, 0.01);
    }

    [Fact]
    public void ResultGradesTheRun()
    {
        MyProfiler.minFpsF = 1;
        MyProfiler.maxFpsF = 3;
        // The mark is 10 x average + 10: each threshold, and just below it.
        var averages = new[] { 8f, 7.9f, 7.5f, 7.4f, 6.5f, 6.4f, 5.5f, 5.4f, 4.5f, 4.4f };
        // At 8 the mark is 90, an A, and at 7.9 it is 89, a B. A and B are green, C and D yellow,
        // E and F red.
        for (int i = 0; i < 10; i++)
        {
            MyProfiler.avarageFps = averages[i];
            var result = Scene.ResultScreen();
            var color = i < 3 ? Color.green : i < 7 ? Color.yellow : Color.red;
            Assert.Equal(("ABBCCDDEEF"[i] + "", color, color), (result.markT.text, result.markT.color, result.image.color));
            Assert.Equal($"Avarage FPS: {averages[i]:0.00} Minimal FPS: 1.00 Maximal FPS: 3.00", $"{result.avarage.text} {result.min.text} {result.max.text}");
        }
        // Adverts are cleared only once per test, so this counts one per result screen.
        Assert.Equal(10, Advertisement.shown.Count);
    }

    [Fact]
    public void RestartAndExit()
    {
        var result = Scene.ResultScreen();
        result.Restart();
        Assert.True(result.loading.gameObject.activeSelf);
        Assert.Equal(1, SceneManager.requestedScene);
        result.Exit();
        // The flag is static, and the constructor does not reset it.
        Assert.True(Application.quitRequested);
        Assert.Equal(3, Advertisement.shown.Count);
    }
}
