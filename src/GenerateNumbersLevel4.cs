/*
 * Plays a six-card memory round. After a four-second delay, every card displays a number from its
 * own band. The numbers are hidden after two seconds and the player has to choose the cards in
 * ascending order. Start reloads the carried turn count and starts DealRound. Button1Click to
 * Button6Click turn single cards face up, and btnClick builds a string of picked object names that
 * CompareNumbers decodes on the sixth pick. A wrong order spends a turn and retries this scene,
 * losing the last turn moves on to the summary scene with a level marker saved, and success
 * reveals the continue button. LoadLevel5 stores the remaining turns for the following level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class GenerateNumbersLevel4 : MonoBehaviour
{
    private GameManagerScript GMS;
    public Text message;
    public Button but1;
    public Button but2;
    public Button but3;
    public Button but4;
    public Button but5;
    public Button but6;

    public Button button;
    /// <summary>
    /// Static count with a starting value of 3. It persists across the scene reloads in
    /// RestartLevel and is replaced by AttemptsLeft when that key exists at Start.
    /// </summary>
    private static int noofchances = 3;
    public Text chances;
    public GameObject wrongClick;
    public GameObject correctClick;
    public Image timer;
    public Text img1;
    public Text img2;
    public Text img3;
    public Text img4;
    public Text img5;
    public Text img6;

    private Button b;
    /// <summary>
    /// Number of picks this round. Names are appended for the first six, and the sixth starts the
    /// comparison.
    /// </summary>
    private int count;
    string index1 = null;
    string index2 = null;
    string index3 = null;
    string index4 = null;
    string index5 = null;
    string index6 = null;
    int comp1;
    int comp2;
    int comp3;
    int comp4;
    int comp5;
    int comp6;
    string no1;

    public Image b1;
    public Image b2;
    public Image b3;
    public Image b4;
    public Image b5;
    public Image b6;
    /// <summary>
    /// Picked card names in click order, six per round, e.g.
    /// "Button1Button2Button3Button4Button6Button5".
    /// </summary>
    string str = string.Empty;
    string msg = string.Empty;
    int num1, num2, num3, num4, num5, num6;
    /// <summary>
    /// Snapshot of the dealt numbers, taken when the reveal finishes. The reveal handlers and the
    /// final comparison use these copies.
    /// </summary>
    int temp1, temp2, temp3, temp4, temp5, temp6;

    void Start()
    {
        if (PlayerPrefs.HasKey("AttemptsLeft"))
        {
            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            // Removing the key makes later retries of this scene keep the in-memory static count.
            PlayerPrefs.DeleteKey("AttemptsLeft");
        }
        but1.gameObject.SetActive(false);
        but2.gameObject.SetActive(false);
        but3.gameObject.SetActive(false);
        but4.gameObject.SetActive(false);
        but5.gameObject.SetActive(false);
        but6.gameObject.SetActive(false);
        button.gameObject.SetActive(false);
        img1.enabled = false;
        img2.enabled = false;
        img3.enabled = false;
        img4.enabled = false;
        img5.enabled = false;
        img6.enabled = false;
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        timer.gameObject.SetActive(true);
        chances.text = "Turns Left: " + noofchances;
    }


    IEnumerator DealRound()
    {
        // Read only once, at coroutine start from Start. If the countdown flag is already set, no
        // numbers are dealt.
        if (!GMS.countDownDone)
        {
            yield return new WaitForSeconds(4);
            // Integer ranges exclude their upper bound, so cards get 1-9, 11-19, 21-29, 31-39,
            // 41-49 and 51-59. This keeps each card strictly above the previous one.
            num1 = Random.Range(1, 10);
            num2 = Random.Range(11, 20);
            num3 = Random.Range(21, 30);
            num4 = Random.Range(31, 40);
            num5 = Random.Range(41, 50);
            num6 = Random.Range(51, 60);
            but1.gameObject.SetActive(true);
            but2.gameObject.SetActive(true);
            but3.gameObject.SetActive(true);
            but4.gameObject.SetActive(true);
            but5.gameObject.SetActive(true);
            but6.gameObject.SetActive(true);
            // Buttons are shown locked while the numbers are visible for two seconds.
            but1.interactable = false;
            but2.interactable = false;
            but3.interactable = false;
            but4.interactable = false;
            but5.interactable = false;
            but6.interactable = false;
            img1.enabled = true;
            img2.enabled = true;
            img3.enabled = true;
            img4.enabled = true;
            img5.enabled = true;
            img6.enabled = true;
            img1.text = num1.ToString();
            img2.text = num2.ToString();
            img3.text = num3.ToString();
            img4.text = num4.ToString();
            img5.text = num5.ToString();
            img6.text = num6.ToString();
            yield return new WaitForSeconds(2);
            temp1 = num1;
            temp2 = num2;
            temp3 = num3;
            temp4 = num4;
            temp5 = num5;
            temp6 = num6;
            img1.text = string.Empty;
            img2.text = string.Empty;
            img3.text = string.Empty;
            img4.text = string.Empty;
            img5.text = string.Empty;
            img6.text = string.Empty;
            // Flips every card to the face-down sprite, named "1" in Resources, and then enables
            // picking.
            b1.sprite = Resources.Load<Sprite>("1");
            b2.sprite = Resources.Load<Sprite>("1");
            b3.sprite = Resources.Load<Sprite>("1");
            b4.sprite = Resources.Load<Sprite>("1");
            b5.sprite = Resources.Load<Sprite>("1");
            b6.sprite = Resources.Load<Sprite>("1");
            but1.interactable = true;
            but2.interactable = true;
            but3.interactable = true;
            but4.interactable = true;
            but5.interactable = true;
            but6.interactable = true;
            timer.gameObject.SetActive(false);
        }
    }

    public void btnClick()
    {
        count = count + 1;
        if (count <= 6)
        {
            // Card objects must be called "ButtonN" with a single digit; the fixed-offset parsing
            // in CompareNumbers depends on every name being seven characters.
            str = str + EventSystem.current.currentSelectedGameObject.name;

        }
        if (count == 6)
        {
            CompareNumbers();
        }
    }

    public void CompareNumbers()
    {
        // Offsets 6, 13, 20, 27, 34 and 41 land on each name's digit.
        // "Button1Button2Button3Button4Button6Button5" gives 1, 2, 3, 4, 6 and 5.
        index1 = str.Substring(6, 1);
        index2 = str.Substring(13, 1);
        index3 = str.Substring(20, 1);
        index4 = str.Substring(27, 1);
        index5 = str.Substring(34, 1);
        index6 = str.Substring(41, 1);
        // Values for the first five picks are parsed from the first Text under each named object.
        // If that label is empty, int.Parse throws.
        comp1 = int.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text);
        comp2 = int.Parse(GameObject.Find("Button" + index2).GetComponentInChildren<Text>().text);
        comp3 = int.Parse(GameObject.Find("Button" + index3).GetComponentInChildren<Text>().text);
        comp4 = int.Parse(GameObject.Find("Button" + index4).GetComponentInChildren<Text>().text);
        comp5 = int.Parse(GameObject.Find("Button" + index5).GetComponentInChildren<Text>().text);


        // The sixth value is looked up from the stored numbers by the card that ends the chain,
        // with card 6 as the fallback.
        if (str.EndsWith("Button1"))
        {
            comp6 = temp1;
        }
        else if (str.EndsWith("Button2"))
        {
            comp6 = temp2;
        }
        else if (str.EndsWith("Button3"))
        {
            comp6 = temp3;
        }
        else if (str.EndsWith("Button4"))
        {
            comp6 = temp4;
        }
        else if (str.EndsWith("Button5"))
        {
            comp6 = temp5;
        }
        else
        {
            comp6 = temp6;
        }
        Debug.Log(comp1 + " " + comp2 + " " + comp3 + " " + comp4 + " " + comp5 + " " + comp6);


        // An ascending check across all six picks. Tracing the earlier example, 4, 15, 22, 36, 57,
        // 43 fails only on 57 <= 43, so a single swap at the end still loses a turn.
        if ((comp1 <= comp2) && (comp2 <= comp3) && (comp3 <= comp4) && (comp4 <= comp5) && (comp5 <= comp6))
        {
            msg = "You have completed successfully";
        }
        else
        {
            wrongClick.GetComponent<AudioSource>().Play();
            msg = "You failed";
            // One turn spent. The static count is kept if the scene reloads below.
            noofchances = noofchances - 1;
            
        }
        message.text = msg;
        chances.text = "Turns Left: " + noofchances;

        // The message string picks the branch: retry while turns remain, continue on success,
        // otherwise game over.
        if ((msg == "You failed") && (noofchances >= 1))
        {
            StartCoroutine(RestartLevel());
        }
        else if (msg == "You have completed successfully")
        {
            correctClick.GetComponent<AudioSource>().Play();
            button.gameObject.SetActive(true);
        }
        else
        {
            // Final failure: stores the restart flag and level 3, shows "Game Over" and loads
            // Summary after one second.
            PlayerPrefs.SetInt("Restart1", 3);
            message.text = "Game Over";
            PlayerPrefs.DeleteKey("Level");
            PlayerPrefs.SetInt("Level", 3);
            StartCoroutine(GameOverRestart());


        }
    }

    IEnumerator GameOverRestart()
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Summary");
    }
    /// <summary>
    /// After a 1.5-second pause, reloads Main4, where Start deals a new set of numbers.
    /// </summary>
    IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main4");

    }


    /// <summary>
    /// Face-up handler for card 1: swaps the sprite, prints the stored number and disables the
    /// Button component so the card stops responding.
    /// </summary>
    public void Button1Click()
    {
        b1.sprite = Resources.Load<Sprite>(string.Empty);
        img1.text = temp1.ToString();
        but1.enabled = false;

    }

    public void Button2Click()
    {
        b2.sprite = Resources.Load<Sprite>(string.Empty);
        img2.text = temp2.ToString();
        but2.enabled = false;
    }

    public void Button3Click()
    {
        b3.sprite = Resources.Load<Sprite>(string.Empty);
        img3.text = temp3.ToString();
        but3.enabled = false;
    }

    public void Button4Click()
    {
        b4.sprite = Resources.Load<Sprite>(string.Empty);
        img4.text = temp4.ToString();
        but4.enabled = false;
    }

    public void Button5Click()
    {
        b5.sprite = Resources.Load<Sprite>(string.Empty);
        img5.text = temp5.ToString();
        but5.enabled = false;
    }

    public void Button6Click()
    {
        b6.sprite = Resources.Load<Sprite>(string.Empty);
        img6.text = temp6.ToString();
        but6.enabled = false;
    }

        


     /// <summary>
     /// LoadScene completes on a later frame, so the turn count is still written to AttemptsLeft
     /// for the next level.
     /// </summary>
     public void LoadLevel5()
    {
        SceneManager.LoadScene("Main5");
        PlayerPrefs.SetInt("AttemptsLeft", noofchances);
    }
}
