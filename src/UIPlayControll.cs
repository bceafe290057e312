/*
 * Runs the in-game UI for one run. The static TaptoStart flag, set by the start popup, gates both
 * scoring here and track scrolling in setmovement. Update watches Ballcontrol.setmovementstop,
 * schedules the failure popup once, and every frame adds to the score and refreshes the labels.
 * Score and high score live in PlayerPrefs rather than in fields. Pausing sets timeScale to 0, and
 * play resumes only through TouchToStart.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIPlayControll : MonoBehaviour
{
    public GameObject TaptoStartPopup;
    public TweenPosition _LevelFailedTween;
    public TweenPosition _PauseTween;
    public Text _highScore;
    public Text _currentScore;
    public Text _currentScoreMainPage;
    private float tempscore;
    public static bool TaptoStart;
    public AudioSource Click_Mouse;
    private bool levelFailed;

    private void Start()
    {
        // The score resets on every scene load, while HighScore persists across runs.
        PlayerPrefs.SetInt("Score", 0);
        TaptoStartPopup.SetActive(true);
        TaptoStart = false;
    }

    private void Update()
    {
        // Only once a run.
        if(Ballcontrol.setmovementstop && !levelFailed)
        {
            levelFailed = true;
            // Invoke finds the method by its name string, so renaming LevelFailedPopup breaks this
            // call. The one-second delay counts in scaled time.
            Invoke("LevelFailedPopup", 1.0f);
        }
        scoreBoard();
    }
    void Click_Button()
    {
        // A stored value of 1 mutes the click sound. Any other value, including an unset key,
        // plays it.
        if (PlayerPrefs.GetInt("soundvalue") == 1)
        {
            return;
        }
        else
        {
            Click_Mouse.Play();
        }
    }
    void LevelFailedPopup()
    {
        Nortavel_CB_Ads.CB_AdsInstance.Show_CB_Ads();
        _LevelFailedTween.PlayForward();
    }
    public void TouchToStart()
    {
        Time.timeScale = 1.0f;
        TaptoStartPopup.SetActive(false);
        TaptoStart = true;
    }
    public void Pause_Button()
    {
        Click_Button();
        // Pausing is allowed only while running. Clearing TaptoStart also halts scoring and line
        // movement until TouchToStart.
        if (TaptoStart)
        {
            Time.timeScale = 0.0f;
            _PauseTween.PlayForward();
            TaptoStart = false;
        }
    }
    public void Pause_Continue()
    {
        Click_Button();
        NortavelUnityAds._NortavelUnityads.SkiableShowRewardedAd();
        _PauseTween.PlayReverse();
        // Continue does not resume directly. timeScale stays at 0 until the reshown popup is
        // tapped.
        TaptoStartPopup.SetActive(true);
    }
    public void Home()
    {
        Nortavel_CB_Ads.CB_AdsInstance.Show_CB_Ads();
        _LevelFailedTween.PlayReverse();
        SceneManager.LoadScene("MainPage");
    }
    public void Retry()
    {
        _LevelFailedTween.PlayReverse();
        SceneManager.LoadScene("gamepage");
        // This alternates on each retry. A counter of 0 becomes 1 with no ad, and the next retry
        // sees 1, shows the ad and resets to 0.
        if (PlayerPrefs.GetInt("ShowAfter2click") == 1)
        {
            NortavelUnityAds._NortavelUnityads.SkiableShowRewardedAd();
            PlayerPrefs.SetInt("ShowAfter2click", 0);
        }
        else
        {
            PlayerPrefs.SetInt("ShowAfter2click", PlayerPrefs.GetInt("ShowAfter2click") + 1);
        }
    }

    private void scoreBoard()
    {
        if (TaptoStart && Time.timeScale == 1.0f && !Ballcontrol.setmovementstop)
        {
            // The score gains 0.8 per second, so one point takes 1.25 seconds of unpaused play.
            tempscore += 0.8f * Time.deltaTime;
        }
        if (tempscore >= 1f)
        {
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1);
            // The fractional leftover is dropped rather than carried over.
            tempscore = 0f;
        }
        if (PlayerPrefs.GetInt("HighScore") <= PlayerPrefs.GetInt("Score"))
        {
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("Score"));
        }
        _currentScoreMainPage.text = PlayerPrefs.GetInt("Score").ToString();
        _currentScore.text = PlayerPrefs.GetInt("Score").ToString();
        _highScore.text = PlayerPrefs.GetInt("HighScore").ToString();
    }

}
