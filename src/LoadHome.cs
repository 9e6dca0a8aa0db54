/*
 * Initializes the StartApp ad wrapper and loads an ad when the scene starts, then loads the "Main"
 * scene: after a short delay on play, immediately on restart.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadHome : MonoBehaviour
{
    void Start()
    {
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }

    public void OnPlayClick()
    {
        StartCoroutine(LoadMain());
    }

    IEnumerator LoadMain()
    {
        // WaitForSeconds uses scaled time, so with Time.timeScale at zero the scene never loads.
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("Main");
    }

    public void OnRestartClick()
    {
        SceneManager.LoadScene("Main");
    }
}
