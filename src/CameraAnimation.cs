/*
 * Drives a camera Animator via bool parameters; the second End call stops it, shows a waiting
 * label and loads build scene 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class CameraAnimation: MonoBehaviour
{
	Animator animator;
	public Text wait;
    int count;
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    public void ToSecondState()
    {
        animator.SetBool("Second", true);
    }
    public void ToThirdState()
    {
        animator.SetBool("Third", true);
    }
    public void End()
    {
        count++;
        // Exact match, so only the second call loads the scene; later calls do nothing.
        if(count == 2)
        {
            animator.enabled = false;
            wait.gameObject.SetActive(true);
            SceneManager.LoadScene(2);
        }

    }


}
