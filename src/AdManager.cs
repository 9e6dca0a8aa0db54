/*
 * Keeps one object alive across scene loads that starts the StartApp SDK and preloads an ad, then
 * on ShowVideo shows it and loads the next.
 */
using StartApp;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance { get; set; }


    // Start is called before the first frame update
    private void Start()
    {
        Instance = this;


        DontDestroyOnLoad(this.gameObject);
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
    }

  

    public void ShowVideo()
    {
        
        StartAppWrapper.showAd();

        StartAppWrapper.loadAd();
       
    }
   
}
