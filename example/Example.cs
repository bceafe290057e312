// The start: stands in for the Unity player, its gamepage scene and its physics.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Set by LoadScene each time gamepage loads; Main reads them after every input line.
    /// </summary>
    static UIPlayControll page;
    static Ballcontrol ball;
    static falldown falling;
    public static void Main()
    {
        // The stub's LoadScene clears Player.Scene and then calls this delegate, so it has to be
        // set before the first load or the call throws.
        SceneManager.sceneLoader = LoadScene;
        SceneManager.LoadScene("gamepage");
        // One frame right after loading runs Start on the behaviours LoadScene added, before any
        // input is read.
        Player.Frame(0.02f);
        string line;
        while ((line = Console.ReadLine()?.Trim()) != null)
        {
            if (float.TryParse(line, out float seconds))
            {
                // A number is seconds of play cut into 0.02 s frames: 1.6 gives Math.Round(80) =
                // 80 frames, and 5.72 gives 286.
                for (int i = 0; i < Math.Round(seconds * 50); i++)
                {
                    Player.Frame(0.02f);
                }
            }
            else if (line is "TouchToStart" or "Pause_Button" or "Pause_Continue" or "Home" or "Retry")
            {
                // Button names double as method names; Player.Call finds them by reflection and
                // does nothing if the method is missing.
                Player.Call(page, line);
            }
            else if (line == "fall")
            {
                // y = -2 is below the -1 that Ballcontrol.Update checks, so the next frame sets
                // setmovementstop.
                ball.transform.position = new Vector3(0f, -2f, 0f);
            }
            else if (line == "cube")
            {
                var cube = Player.Add("Cube");
                cube.transform.parent = Player.Scene.Find(o => o.tag == "Segment")?.transform;
                cube.AddComponent<Rigidbody>().isKinematic = true;
                // Stands in for the physics contact by calling falldown's OnTriggerEnter with the
                // cube's collider.
                Player.Call(falling, "OnTriggerEnter", cube.AddComponent<Collider>());
            }
            else
            {
                Console.WriteLine("unknown: " + line);
            }
            // Printed after every line, unknown ones too; segments lists each Segment's z, and
            // cubes counts Cube objects that are unparented and no longer kinematic.
            Console.WriteLine($"score={page._currentScore.text} best={page._highScore.text} popup={page.TaptoStartPopup.activeSelf} pause={page._PauseTween.tweenFactor:0.##} failed={page._LevelFailedTween.tweenFactor:0.##} timeScale={Time.timeScale} clicks={page.Click_Mouse.playCount} interstitials={Nortavel_CB_Ads.CB_AdsInstance.asked} rewarded={NortavelUnityAds._NortavelUnityads.asked} segments={string.Join(",", Player.Scene.Where(o => o.tag == "Segment").Select(o => o.transform.position.z.ToString("0.##")))} cubes={Player.Scene.Count(o => o.tag == "Cube" && o.transform.parent == null && !o.GetComponent<Rigidbody>().isKinematic)}");
        }
    }

    // The objects and fields that the scene would hold.
    static void LoadScene(string sceneName)
    {
        Console.WriteLine("scene " + sceneName);
        if (sceneName != "gamepage")
        {
            return;
        }
        var canvas = Player.Add();
        page = canvas.AddComponent<UIPlayControll>();
        page.TaptoStartPopup = Player.Add();
        page._PauseTween = Player.Add().AddComponent<TweenPosition>();
        page._LevelFailedTween = Player.Add().AddComponent<TweenPosition>();
        page._highScore = canvas.AddComponent<Text>();
        page._currentScore = canvas.AddComponent<Text>();
        page._currentScoreMainPage = canvas.AddComponent<Text>();
        page.Click_Mouse = canvas.AddComponent<AudioSource>();
        ball = Player.Add().AddComponent<Ballcontrol>();
        ball.SpeedAll = 20;
        var track = Player.Add().AddComponent<setmovement>();
        track._ballcontrol = ball;
        // Made with new, not Player.Add, so these stay out of Player.Scene: they get no frames and
        // show up in segments only as copies made by Instantiate.
        for (int i = 0; i < 3; i++)
        {
            // A prefab, outside the scene.
            track.Linelist.Add(new GameObject { tag = "Segment" });
        }
        falling = Player.Add().AddComponent<falldown>();
    }
}
