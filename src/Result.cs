/*
 * Shows the FPS figures MyProfiler left in static fields, turns them into a letter grade coloured
 * on both the text and an image, then shows an ad at end of frame; Exit and Restart also show an
 * ad before quitting or reloading build scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections;

public class Result : MonoBehaviour
{
    public Text avarage;
    public Text min;
    public Text max;
    public Text markT;
    public Text loading;
    public Image image;
    float mark;

    
    void Start () {

        avarage.text = "Avarage FPS: " + string.Format("{0:0.00}", MyProfiler.avarageFps);
        min.text = "Minimal FPS: " + string.Format("{0:0.00}", MyProfiler.minFpsF);
        max.text = "Maximal FPS: " + string.Format("{0:0.00}", MyProfiler.maxFpsF);
        // Equals 2.5 × (4 × average + min + max); e.g. average 5, min 3, max 10 gives 33 × 2.5 =
        // 82.5, grade C.
        mark = (MyProfiler.avarageFps*4+MyProfiler.minFpsF+MyProfiler.maxFpsF)*100/40;
        // Thresholds are checked from highest down, so the first match wins and anything below 55
        // falls to F.
        if(mark>=90) 
        {
            markT.color = Color.green;
            image.color = Color.green;
            markT.text = "A";
        }
        else if(mark>=85)
        {
            markT.color = Color.green;
            image.color = Color.green;
            markT.text = "B";
        }
        else if(mark>=75)
        {
            markT.color = Color.yellow;
            image.color = Color.yellow;
            markT.text = "C";
        }
        else if(mark>=65)
        {
            markT.color = Color.yellow;
            image.color = Color.yellow;
            markT.text = "D";
        }
        else if(mark>=55)
        {
            markT.color = Color.red;
            image.color = Color.red;
            markT.text = "E";
        }    
        else
        {
            markT.color = Color.red;
            image.color = Color.red;
            markT.text = "F";
        }

        StartCoroutine(Ads());
    }

    IEnumerator Ads()
    {
        // Waits until the end of the first frame before showing, and falls back to the default
        // placement when the rewarded one is not ready.
        yield return new WaitForEndOfFrame();
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions());
        }
        else
        {
            Advertisement.Show();
        }
    }
    
    public void Exit()
    {
        Advertisement.Show();
        Application.Quit();
    }
    public void Restart()
    {
        Advertisement.Show();
        loading.gameObject.SetActive(true);
        SceneManager.LoadScene(1);
    }
}
