/*
 * Measures per-frame FPS, shows current, max and min, and publishes max, min and running average
 * in static fields that Result reads later.
 */
using UnityEngine;
using UnityEngine.UI;
public class MyProfiler : MonoBehaviour
{
    float frames;
    float fpsF;
    public Text fps;
    public Text maxFps;
    public Text minFps;
    float sum;
    public static float maxFpsF;
    public static float avarageFps;
    public static float minFpsF = 1000;
    float elapsed;
    void Start()
    {
        maxFpsF = 0;
        minFpsF = 1000;
    }
    void Update ()
    {
        elapsed += Time.deltaTime;
        // Instantaneous rate from one frame's duration, e.g. 0.02 s gives 50.
        fpsF = 1 / Time.deltaTime;
        // Max and min are only tracked after 1.5 s, while the average includes every frame.
        if(elapsed>1.5)
        {
            
            if(fpsF>maxFpsF)
            {
                maxFpsF = fpsF;
            }
            if(fpsF<minFpsF)
            {
                minFpsF = fpsF;
            }
            maxFps.text = "MAX: " + string.Format("{0:0.00}", maxFpsF);
            minFps.text = "MIN: " + string.Format("{0:0.00}", minFpsF);
        }
        fps.text = "FPS: " + string.Format("{0:0.00}", fpsF);
        sum += fpsF;
        frames++;
        avarageFps = sum / frames;
    }
	
}
