/*
 * Starts an Android ACTION_SEND intent carrying the mensaje text when ShareLink is called. The
 * intent is built through Unity's Java wrappers and started from Unity's current activity, and in
 * the editor nothing happens.
 */
using UnityEngine;



public class ShareScript : MonoBehaviour
{
    /// <summary>
    /// Text put into the shared intent; it can be set in the Inspector or by another script.
    /// </summary>
    public string mensaje = string.Empty;

    public void ShareLink()
    {
        // AndroidJavaClass needs the Android runtime, so the call is made only outside the editor.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");


            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), string.Empty + mensaje);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), string.Empty);
            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // startActivity has to be called on the running activity, which UnityPlayer exposes as
            // currentActivity.
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
        }
    }

}
