/*
 * Returns to the Home scene when the Android back key, which Unity reports as Escape, is released
 * twice within five seconds of the first press.
 */
using UnityEngine;

using UnityEngine.SceneManagement;


 

public class LoadPreviousScene : MonoBehaviour
{

    int exitCount;   // for double press back to Home

    // Update is called once per frame

    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))

        {   // counts no. of times Escape is pressed within 5 seconds and goes to Home only when pressed twice

            exitCount += 1;



            // Only the first press schedules the reset, so later presses do not extend the
            // five-second window.
            if (!IsInvoking("disableDoubleClick"))

            {

                Invoke("disableDoubleClick", 5.0f);  // resets the count after 5 seconds

            }
        }
        if (exitCount >= 2)
        {
            CancelInvoke("disableDoubleClick");

            SceneManager.LoadScene("Home");

        }
    }

    void disableDoubleClick()
    {
        exitCount = 0;
    }

}
