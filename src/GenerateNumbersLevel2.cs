/*
 * Runs a memory round with four cards. After a delay, each card briefly shows a number from its
 * own band. Then all cards are turned face down and the player must pick them in ascending order.
 * Start restores the carried-over turn count and launches DealRound. Button1Click to Button4Click
 * reveal a card, and btnClick records the clicked object's name; on the fourth pick CompareNumbers
 * checks the order. A wrong order costs a turn and reloads this scene, running out of turns leads
 * to the summary scene, and success shows the continue button, while LoadLevel3 passes the
 * remaining turns on through PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class GenerateNumbersLevel2 : MonoBehaviour
{
    private GameManagerScript GMS;
    public Text message;
    public Button but1;
    public Button but2;
    public Button but3;
    public Button but4;

    public Button button;
    /// <summary>
    /// Static, so the count outlives the reload of this scene by RestartLevel. Start replaces it
    /// with AttemptsLeft when that key exists.
    /// </summary>
    private static int noofchances;
    public Text chances;
    public GameObject wrongClick;
    public GameObject correctClick;
    public Image timer;
    public Text img1;
    public Text img2;
    public Text img3;
    public Text img4;

    private Button b;
    /// <summary>
    /// Counts card picks this round. Only the first four are recorded, and the fourth triggers the
    /// check.
    /// </summary>
    private int count;
    string index1 = null;
    string index2 = null;
    string index3 = null;
    string index4 = null;
    int comp1;
    int comp2;
    int comp3;
    int comp4;
    string no1;

    public Image b1;
    public Image b2;
    public Image b3;
    public Image b4;
    /// <summary>
    /// Object names of the picked cards, joined in click order, e.g.
    /// "Button3Button1Button4Button2".
    /// </summary>
    string str = string.Empty;
    string msg = string.Empty;
    int num1, num2, num3, num4;
    /// <summary>
    /// Copies of the dealt numbers, taken when the reveal ends. The click handlers and the last
    /// comparison read these.
    /// </summary>
    int temp1, temp2, temp3, temp4;

    void Start()
    {
        if (PlayerPrefs.HasKey("AttemptsLeft"))
        {
            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            // The key is removed after reading, so a later start of this scene keeps the static
            // count instead of reading the same saved value again.
            PlayerPrefs.DeleteKey("AttemptsLeft");
        }
        but1.gameObject.SetActive(false);
        but2.gameObject.SetActive(false);
        but3.gameObject.SetActive(false);
        but4.gameObject.SetActive(false);
        button.gameObject.SetActive(false);
        img1.enabled = false;
        img2.enabled = false;
        img3.enabled = false;
        img4.enabled = false;
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        timer.gameObject.SetActive(true);
        chances.text = "Turns Left: " + noofchances;
    }

    
   IEnumerator DealRound()
   {
        // Checked once, when Start launches the coroutine. If the countdown flag is already set,
        // nothing is dealt and the cards stay hidden.
        if (!GMS.countDownDone)
        {
            yield return new WaitForSeconds(4);
            // Integer Random.Range excludes its upper bound, so the bands are 1-9, 11-19, 21-29
            // and 31-39. Each card therefore outranks the one before it, and the only ascending
            // order is card 1 to card 4.
            num1 = Random.Range(1, 10);
            num2 = Random.Range(11, 20);
            num3 = Random.Range(21, 30);
            num4 = Random.Range(31, 40);
            but1.gameObject.SetActive(true);
            but2.gameObject.SetActive(true);
            but3.gameObject.SetActive(true);
            but4.gameObject.SetActive(true);
            // Cards are visible but not clickable during the two-second reveal.
            but1.interactable = false;
            but2.interactable = false;
            but3.interactable = false;
            but4.interactable = false;
            img1.enabled = true;
            img2.enabled = true;
            img3.enabled = true;
            img4.enabled = true;
            img1.text = num1.ToString();
            img2.text = num2.ToString();
            img3.text = num3.ToString();
            img4.text = num4.ToString();
            yield return new WaitForSeconds(2);
            temp1 = num1;
            temp2 = num2;
            temp3 = num3;
            temp4 = num4;
            img1.text = string.Empty;
            img2.text = string.Empty;
            img3.text = string.Empty;
            img4.text = string.Empty;
            // Shows the face-down sprite, loaded from Resources under the name "1", before the
            // cards are unlocked for picking.
            b1.sprite = Resources.Load<Sprite>("1");
            b2.sprite = Resources.Load<Sprite>("1");
            b3.sprite = Resources.Load<Sprite>("1");
            b4.sprite = Resources.Load<Sprite>("1");
            but1.interactable = true;
            but2.interactable = true;
            but3.interactable = true;
            but4.interactable = true;
            timer.gameObject.SetActive(false);
        }
   }

    public void btnClick()
    {
        count = count + 1;
        if (count <= 4)
        {
            // Each card object must be named "ButtonN" with one digit (seven characters), because
            // CompareNumbers reads that digit at fixed offsets.
            str = str + EventSystem.current.currentSelectedGameObject.name;

        }
        if (count == 4)
        {
            CompareNumbers();
        }
    }

    public void CompareNumbers()
    {
        // Offsets 6, 13, 20 and 27 are the last character of each seven-character name. For
        // "Button3Button1Button4Button2" they give 3, 1, 4 and 2.
        index1 = str.Substring(6, 1);
        index2 = str.Substring(13, 1);
        index3 = str.Substring(20, 1);
        index4 = str.Substring(27, 1);
        // The first three values are read back from the first Text found under each picked object.
        // That text must hold the revealed number, or int.Parse throws.
        comp1 = int.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text);
        comp2 = int.Parse(GameObject.Find("Button" + index2).GetComponentInChildren<Text>().text);
        comp3 = int.Parse(GameObject.Find("Button" + index3).GetComponentInChildren<Text>().text);

        // The last value comes from the stored temp copy, chosen by the last name appended, so it
        // does not depend on that card's label already being filled.
        if(str.EndsWith("Button1"))
        {
            comp4 = temp1;
        }
        else if (str.EndsWith("Button2"))
        {
            comp4 = temp2;
        }
        else if (str.EndsWith("Button3"))
        {
            comp4 = temp3;
        }
        else
        {
            comp4 = temp4;
        }
        Debug.Log(comp1 + " " + comp2 + " " + comp3 + " " + comp4);


        // A non-strict chain. Because the bands never overlap, it passes only when the cards were
        // picked in slot order.
        if ((comp1 <= comp2) && (comp2 <= comp3) && (comp3 <= comp4))
        {
            msg = "You have completed successfully";
        }
        else
        {
            wrongClick.GetComponent<AudioSource>().Play();
            msg = "You failed";
            noofchances = noofchances - 1;
            
        }
        message.text = msg;
        chances.text = "Turns Left: " + noofchances;

        // Three outcomes: failed with turns left, succeeded, or failed with none left.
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
            // Out of turns: stores the restart flag and level 1, then goes to Summary after one
            // second.
            PlayerPrefs.SetInt("Restart1", 3);
            message.text = "Game Over";
            PlayerPrefs.DeleteKey("Level");
            PlayerPrefs.SetInt("Level", 1);
            StartCoroutine(GameOverRestart());


        }
    }

    IEnumerator GameOverRestart()
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Summary");
    }
    /// <summary>
    /// Reloads this level after 1.5 seconds, leaving the failure message visible meanwhile. The new
    /// instance deals fresh numbers, while the static turn count carries over.
    /// </summary>
    IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main2");

    }


    /// <summary>
    /// Turns card 1 face up. It swaps the sprite, writes the stored number and disables the Button
    /// component so the card stops responding.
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

    


    /// <summary>
    /// SceneManager.LoadScene completes on a later frame, so the save after it still runs. The
    /// Start of the level 3 script reads and deletes AttemptsLeft.
    /// </summary>
    public void LoadLevel3()
    {
        SceneManager.LoadScene("Main3");
        PlayerPrefs.SetInt("AttemptsLeft", noofchances);
    }
}
