/*
 * Opens this game's store page through a market URI when PressedRate is called; Start and Update
 * are empty.
 */
using UnityEngine;

using UnityEngine.SceneManagement;



 

public class PressedRateButton : MonoBehaviour
{

    // Use this for initialization

    void Start()
    {


    }


    // Update is called once per frame

    void Update()
    {


    }


    public void PressedRate()
    {

        Application.OpenURL("market://details?id=com.alvirix.Braingame");



    }

}
