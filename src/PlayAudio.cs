/*
 * Plays the AudioSource on the assigned Addmusic object when PlayMusic is called.
 */
using UnityEngine;



 

public class PlayAudio : MonoBehaviour
{


    public GameObject Addmusic;


    public void PlayMusic()
    {

        Addmusic.GetComponent<AudioSource>().Play();


    }

}
