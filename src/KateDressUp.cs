/*
 * Loads the AnnaDressUp scene whenever its button handler btnClick is called.
 */
using UnityEngine;


using UnityEngine.SceneManagement;

using UnityEngine.UI;

 

public class KateDressUp : MonoBehaviour
{


    bool shown;

    void Start()
    {
        shown = false;
    }


    void Update()
    {


    }

    public void btnClick()
    {

        SceneManager.LoadScene("AnnaDressUp");

    }
}
