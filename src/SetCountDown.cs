/*
 * Sets the GameManager's countDownDone flag, which every level's DealRound checks before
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
