/*
 * Opens a store publisher search through a market URI when GoToMoreApps is called; Start and
 * Update do nothing.
 */
using UnityEngine;


using UnityEngine.SceneManagement;

 

public class MoreApps : MonoBehaviour
{


    // Use this for initialization

    void Start()
    {


    }


    // Update is called once per frame

    void Update()
    {


    }


    public void GoToMoreApps()
    {


        Application.OpenURL("market://search?q=pub:just+fun");



    }

}
