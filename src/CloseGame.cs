/*
 * Quits the application when a button calls CloseThisGame.
 */
using UnityEngine;

public class CloseGame : MonoBehaviour
{
    public void CloseThisGame()
    {
        Application.Quit();
    }
    
}
