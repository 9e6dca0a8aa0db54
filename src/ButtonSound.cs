/*
 * Plays the assigned object's AudioSource when a button calls PlayButtonClick.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour
{
    public GameObject ButtonClick;
    public void PlayButtonClick()
    {


        ButtonClick.GetComponent<AudioSource>().Play();
    }

}
