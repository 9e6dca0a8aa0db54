/*
 * Sets the GameManager's countDownDone flag, which GenerateNumbersLevel9's Example checks before
 * it deals a round.
 */
using UnityEngine;


using UnityEngine.SceneManagement;

using UnityEngine.UI;

 

public class SetCountDown : MonoBehaviour {


    GameManagerScript GMS;



	public void SetCountDownNow()
    {
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();


         GMS.countDownDone = true;
    }
}
