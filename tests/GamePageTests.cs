/*
 * Drives Example.Main through scripted console lines and matches the state lines it prints against
 * regular expressions. Expect resets the static time scale, ad counters and three PlayerPrefs
 * keys, swaps Console input and output, and runs Main until its input ends. Each test is one
 * Expect call whose pattern walks the printed lines in order. OnlyCubesFall also calls a fresh
 * falldown directly with a kinematic body and checks that the body stays kinematic.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests take turns at the engine's static state.
public class GamePageTests
{
    // Runs the start on the lines, from the same saved state.
    static void Expect(string lines, string pattern, int soundvalue = 0)
    {
        // These statics outlive a test, so a pause left at time scale 0 would otherwise stall the
        // next one.
        Time.timeScale = 1f;
        Nortavel_CB_Ads.CB_AdsInstance.asked = NortavelUnityAds._NortavelUnityads.asked = 0;
        // PauseHoldsTheScore passes 1 and expects clicks=0, while StartKeepsTheBest with the
        // default 0 expects clicks=1.
        PlayerPrefs.SetInt("soundvalue", soundvalue);
        PlayerPrefs.SetInt("HighScore", 1);
        PlayerPrefs.SetInt("ShowAfter2click", 0);
        var output = new StringWriter();
        // Main loops until ReadLine gives null, which happens once these lines run out.
        Console.SetIn(new StringReader(lines));
        Console.SetOut(output);
        Example.Main();
        // In the patterns .* does not cross a newline, so each \n steps to the next printed line.
        Assert.Matches(pattern, output.ToString());
    }

    [Fact]
    public void StartKeepsTheBest() => Expect("Pause_Button\n1", "score=0 best=1 popup=True .* clicks=1 .*\n.*pause=0 failed=0 timeScale=1 ");

    [Fact]
    public void TapStartsTheScore() => Expect("TouchToStart\n1\n1.6", "popup=False.*\n.*best=1 .*\n.*score=2 best=2");

    [Fact]
    public void TrackScrollsDuringPlay() => Expect("TouchToStart\n1\n5.72\nPause_Button\n1", "=0,131 .*\n.*=-20,111 .*\n.*=-3.4,127.6 .*\n.*\n.*=-3.4,127.6 ");

    [Fact]
    public void PauseHoldsTheScore() => Expect("TouchToStart\n1.5\nPause_Button\n2", "score=1 .* timeScale=0 clicks=0 .*\n.*score=1 .* pause=1 ", 1);

    [Fact]
    public void ContinueWaitsForTheTap() => Expect("TouchToStart\n1.5\nPause_Button\n1\nPause_Continue\n1\nTouchToStart\n1.5", "popup=True pause=1 .* clicks=2 .* rewarded=1 .*\n.*score=1 .* popup=True pause=0 .* timeScale=0 .*\n.*\n.*score=2 ");

    [Fact]
    public void LostBallShowsTheFailedPanelOnce() => Expect("TouchToStart\n1.5\nfall\n0.9\n0.2\n2", "failed=0 .* interstitials=0 .*\n.*interstitials=1 .*\n.*score=1 .* failed=1 .* interstitials=1 .*=-30,101 ");

    [Fact]
    public void HomeLeavesThePage() => Expect("fall\n1.1\nHome", "scene MainPage\n.*interstitials=2 .* segments= ");

    [Fact]
    public void RetryShowsAnAdEverySecondTime() => Expect("TouchToStart\n1.5\nfall\n1.1\nRetry\n0.1\nTouchToStart\n1\nRetry\nRetry", "rewarded=0 .*\nscore=0 .* popup=True .*\n.*\n.*=-20,111 .*\n.*\n.*rewarded=1 .*\n.*\n.*rewarded=1 ");

    [Fact]
    public void OnlyCubesFall()
    {
        Expect("cube", "cubes=1");
        var wall = new GameObject().AddComponent<Rigidbody>();
        wall.isKinematic = true;
        Player.Call(new falldown(), "OnTriggerEnter", wall.gameObject.AddComponent<Collider>());
        Assert.True(wall.isKinematic);
    }
}
