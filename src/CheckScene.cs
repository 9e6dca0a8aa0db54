/*
 * Sets up StartApp ads for whichever scene holds this object: each Start initializes the SDK,
 * preloads an interstitial, then branches on the active scene's name. Preloader forwards straight
 * to Home, and Home moves the banner to the top. Main through Main13 and Summary move the banner
 * to the bottom. The first of them reached in a run also shows one interstitial, guarded by the
 * static counter. The checks are separate ifs rather than else-ifs, but because the names are
 * distinct, at most one block runs.
 */
using StartApp;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckScene : MonoBehaviour
{
   /// <summary>
   /// Static, so it is shared by every scene's instance: 0 until the first interstitial is shown,
   /// then 1. No code here sets it back, so only one interstitial is shown per run.
   /// </summary>
   public static int counter=0;
    private void Start()
        

    {
        // Runs on every scene load, before the name check, so an ad is preloaded even in Preloader
        // and Home, which never show one.
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
        Scene currentscene = SceneManager.GetActiveScene();
        string name = currentscene.name;


       
        if (name=="Preloader")
        {
            Debug.Log("This is scene:" + name);
            // LoadScene completes on the next frame, so the remaining checks still run for the
            // current name, and none of them match.
            SceneManager.LoadScene("Home");
        }
        if (name == "Home")
        {
            // The bottom banner is removed first so a player coming back from a gameplay scene
            // doesn't see two banners.
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.BOTTOM);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);
            
        }
        if (name == "Main")
        {
            // For example, entering Main first shows the ad and sets counter to 1, so a later move
            // to Main2 or Summary only swaps the banner.
            if (counter == 0)
            {
                // After showing, a fresh ad is loaded so the SDK has one ready for the next show
                // call.
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            // The order is remove then add: the top banner from Home is dropped before the bottom
            // one is placed.
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }

        // Same steps as Main: the block is repeated for each numbered scene, so a new scene name
        // needs its own copy.
        if (name == "Main2")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }

        if (name == "Main3")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main4")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main5")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main6")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main7")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main8")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main9")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main10")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main11")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main12")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        if (name == "Main13")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }
        // Summary uses the same one-ad guard, so reaching it after a gameplay scene shows no
        // second interstitial.
        if (name == "Summary")
        {
            if (counter == 0)
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                counter = 1;
            }
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
            Debug.Log("This is scene:" + name);
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }

    }
}
