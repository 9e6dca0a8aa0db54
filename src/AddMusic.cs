/*
 * Mutes or unmutes all game audio from the parity of a toggle count that is stored in PlayerPrefs
 * under "Audio". An odd count shows sprite Misc/2, pauses the music source and sets
 * AudioListener.pause; an even count shows Misc/1 and plays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AddMusic : MonoBehaviour
{
    
    public Image imageMusic;
    public GameObject Addmusic;
    /// <summary>
    /// Static, so the count outlives scene reloads within a run; only its parity matters.
    /// </summary>
    static int value = 0;
    // Start is called before the first frame update
    void Start()
    {
       
        if (PlayerPrefs.HasKey("Audio"))
        {


            // A saved 3 is odd, so music starts muted; a saved 4 starts it playing.
            value = PlayerPrefs.GetInt("Audio");
            if (value % 2 == 1)
            {

                imageMusic.sprite = Resources.Load<Sprite>("Misc/2");

                Addmusic.GetComponent<AudioSource>().Pause();


                AudioListener.pause = true;

            }
            else
            {
                imageMusic.sprite = Resources.Load<Sprite>("Misc/1");

                Addmusic.GetComponent<AudioSource>().Play();



                AudioListener.pause = false;
            }

        }

        else {
            // With no saved key, the static value is used, which starts at 0 and so plays music.
            if (value % 2 == 1)
            {

                imageMusic.sprite = Resources.Load<Sprite>("Misc/2");

                Addmusic.GetComponent<AudioSource>().Pause();


                AudioListener.pause = true;

            }
            else
            {
                imageMusic.sprite = Resources.Load<Sprite>("Misc/1");

                Addmusic.GetComponent<AudioSource>().Play();



                AudioListener.pause = false;
            }

        }
       

    } 

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ToggleMusic()
    { 
        
        
            // The count keeps growing without being reduced to 0 or 1: from 0 a press gives 1
            // (mute), the next gives 2 (unmute), and each value is saved.
            value = value + 1;
         
            if (value % 2 == 1)
            {
            imageMusic.sprite = Resources.Load<Sprite>("Misc/2");

            Addmusic.GetComponent<AudioSource>().Pause();
                
            
            AudioListener.pause = true;
            PlayerPrefs.SetInt("Audio",value);

        }
            else
            {
            imageMusic.sprite = Resources.Load<Sprite>("Misc/1");

            Addmusic.GetComponent<AudioSource>().Play();
                
            
            AudioListener.pause = false;
            PlayerPrefs.SetInt("Audio", value);
        }
        
       
      
    }
}
