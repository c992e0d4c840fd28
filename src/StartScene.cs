/*
 * Initializes ads on start and, when StartSceneMark is invoked, hides the button, shows a loading
 * label, shows an ad and loads build scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class StartScene : MonoBehaviour
{
    public Text text;
    public Button button;
    void Start () 
	{
        Advertisement.Initialize("YOUR_GAME_ID");
    }

    public void StartSceneMark()
    {
        button.gameObject.SetActive(false);
        text.text = "Loading...";
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions());
        }
        else
        {
            Advertisement.Show();
        }
        // Loads right after requesting the ad.
        SceneManager.LoadScene(1);
    }
}
