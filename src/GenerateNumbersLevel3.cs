/*
 * Runs a five-card memory round. After a delay, each card shows a number from a separate band for
 * two seconds, then all cards flip face down and the player must pick them from lowest to highest.
 * Start restores turns saved by the previous level and starts DealRound. Button1Click to
 * Button5Click reveal the card they belong to, and btnClick appends the picked object's name until
 * the fifth pick calls CompareNumbers. That method either reloads this scene after a lost turn,
 * shows the continue button on success, or sends the player to the summary scene when no turns
 * remain. LoadLevel4 forwards the turn count to the next level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class GenerateNumbersLevel3 : MonoBehaviour
{
    private GameManagerScript GMS;
    public Text message;
    public Button but1;
    public Button but2;
    public Button but3;
    public Button but4;
    public Button but5;

    public Button button;
    /// <summary>
    /// Starts at 3 turns. Being static, the value survives RestartLevel reloading this scene, and
    /// Start overwrites it whenever AttemptsLeft was saved.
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

    private Button b;
    /// <summary>
    /// Picks made so far; only the first five names are kept, and reaching five runs the
    /// comparison.
    /// </summary>
    private int count;
    string index1 = null;
    string index2 = null;
    string index3 = null;
    string index4 = null;
    string index5 = null;
    int comp1;
    int comp2;
    int comp3;
    int comp4;
    int comp5;
    string no1;

    public Image b1;
    public Image b2;
    public Image b3;
    public Image b4;
    public Image b5;
    /// <summary>
    /// Click-ordered chain of card object names, e.g. "Button2Button1Button3Button5Button4".
    /// </summary>
    string str = string.Empty;
    string str1 = string.Empty;
    string msg = string.Empty;
    int num1, num2, num3, num4, num5;
    /// <summary>
    /// Numbers kept after the reveal. The click handlers show them again, and the last pick's value
    /// is taken from here.
    /// </summary>
    int temp1, temp2, temp3, temp4, temp5;
    int subvalue = 6;
    private float timeRemaining = 3;


    void Start()
    {
        if (PlayerPrefs.HasKey("AttemptsLeft"))
        {
            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            // The saved count is consumed, so a retry of this scene relies on the static value
            // instead.
            PlayerPrefs.DeleteKey("AttemptsLeft");
        }
        but1.gameObject.SetActive(false);
        but2.gameObject.SetActive(false);
        but3.gameObject.SetActive(false);
        but4.gameObject.SetActive(false);
        but5.gameObject.SetActive(false);
        button.gameObject.SetActive(false);
        img1.enabled = false;
        img2.enabled = false;
        img3.enabled = false;
        img4.enabled = false;
        img5.enabled = false;
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        timer.gameObject.SetActive(true);
        chances.text = "Turns Left: " + noofchances;
    }


    IEnumerator DealRound()
    {
        // Evaluated as soon as Start begins the coroutine. When the countdown flag is already
        // true, the round is never dealt.
        if (!GMS.countDownDone)
        {
            yield return new WaitForSeconds(4);
            // Integer Random.Range excludes the maximum, giving 1-9, 11-19, 21-29, 31-39 and
            // 41-49. Card N always holds a larger number than card N-1.
            num1 = Random.Range(1, 10);
            num2 = Random.Range(11, 20);
            num3 = Random.Range(21, 30);
            num4 = Random.Range(31, 40);
            num5 = Random.Range(41, 50);
            but1.gameObject.SetActive(true);
            but2.gameObject.SetActive(true);
            but3.gameObject.SetActive(true);
            but4.gameObject.SetActive(true);
            but5.gameObject.SetActive(true);
            // Numbers are shown during the two-second wait with the cards locked.
            but1.interactable = false;
            but2.interactable = false;
            but3.interactable = false;
            but4.interactable = false;
            but5.interactable = false;
            img1.enabled = true;
            img2.enabled = true;
            img3.enabled = true;
            img4.enabled = true;
            img5.enabled = true;
            img1.text = num1.ToString();
            img2.text = num2.ToString();
            img3.text = num3.ToString();
            img4.text = num4.ToString();
            img5.text = num5.ToString();
            yield return new WaitForSeconds(2);
            temp1 = num1;
            temp2 = num2;
            temp3 = num3;
            temp4 = num4;
            temp5 = num5;
            img1.text = string.Empty;
            img2.text = string.Empty;
            img3.text = string.Empty;
            img4.text = string.Empty;
            img5.text = string.Empty;
            // Face-down sprite, loaded from Resources under the name "1"; the cards become
            // clickable only after this.
            b1.sprite = Resources.Load<Sprite>("1");
            b2.sprite = Resources.Load<Sprite>("1");
            b3.sprite = Resources.Load<Sprite>("1");
            b4.sprite = Resources.Load<Sprite>("1");
            b5.sprite = Resources.Load<Sprite>("1");
            but1.interactable = true;
            but2.interactable = true;
            but3.interactable = true;
            but4.interactable = true;
            but5.interactable = true;
            timer.gameObject.SetActive(false);
        }
    }

    public void btnClick()
    {
        count = count + 1;
        if (count <= 5)
        {
            // Needs seven-character names of the form "ButtonN", since later reads use fixed
            // offsets into this string.
            str = str + EventSystem.current.currentSelectedGameObject.name;

        }
        if (count == 5)
        {
            CompareNumbers();
        }
    }

    public void CompareNumbers()
    {
        // Offsets 6, 13, 20, 27 and 34 pick the digit ending each name.
        // "Button2Button1Button3Button5Button4" yields 2, 1, 3, 5 and 4.
        index1 = str.Substring(6, 1);
        index2 = str.Substring(13, 1);
        index3 = str.Substring(20, 1);
        index4 = str.Substring(27, 1);
        index5 = str.Substring(34, 1);
        // Each of the first four values is parsed from the first Text beneath the named object. An
        // empty or non-numeric label makes int.Parse throw.
        comp1 = int.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text);
        comp2 = int.Parse(GameObject.Find("Button" + index2).GetComponentInChildren<Text>().text);
        comp3 = int.Parse(GameObject.Find("Button" + index3).GetComponentInChildren<Text>().text);
        comp4 = int.Parse(GameObject.Find("Button" + index4).GetComponentInChildren<Text>().text);

        // The fifth value uses the stored number for whichever card the chain ends with. Any
        // ending other than Button1 to Button4 falls through to card 5.
        if (str.EndsWith("Button1"))
        {
            comp5 = temp1;
        }
        else if (str.EndsWith("Button2"))
        {
            comp5 = temp2;
        }
        else if (str.EndsWith("Button3"))
        {
            comp5 = temp3;
        }
        else if (str.EndsWith("Button4"))
        {
            comp5 = temp4;
        }
        else
        {
            comp5 = temp5;
        }
        Debug.Log(comp1 + " " + comp2 + " " + comp3 + " " + comp4 + " " + comp5);


        // Every neighbouring pair must be non-decreasing. With disjoint bands, only the pick order
        // 1, 2, 3, 4, 5 passes; for example 5, 14, 27, 33, 48 succeeds, but swapping the first two
        // picks fails at 14 <= 5.
        if ((comp1 <= comp2) && (comp2 <= comp3) && (comp3 <= comp4) && (comp4 <= comp5))
        {
            msg = "You have completed successfully";
        }
        else
        {
            wrongClick.GetComponent<AudioSource>().Play();
            msg = "You failed";
            // Loses a turn. If one or more turns are left, the scene reloads below and keeps this
            // decremented static count.
            noofchances = noofchances - 1;
            
        }
        message.text = msg;
        chances.text = "Turns Left: " + noofchances;

        // The branch is chosen from the message text set above: retry, success, or game over once
        // the count reaches zero.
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
            // No turns left: sets the restart flag, stores level 2 and loads Summary after one
            // second.
            PlayerPrefs.SetInt("Restart1", 3);
            message.text = "Game Over";
            PlayerPrefs.DeleteKey("Level");
            PlayerPrefs.SetInt("Level", 2);
            StartCoroutine(GameOverRestart());


        }
    }

    IEnumerator GameOverRestart()
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Summary");
    }
    /// <summary>
    /// Waits 1.5 seconds with the failure message visible, then reloads Main3 for a freshly dealt
    /// round.
    /// </summary>
    IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main3");

    }


    /// <summary>
    /// Reveals card 1: replaces the sprite, shows its stored number and disables its Button
    /// component so it stops responding.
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
        


     /// <summary>
     /// The turn count is saved after the load call, which completes on a later frame, so the next
     /// level can read it in its Start.
     /// </summary>
     public void LoadLevel4()
    {
        SceneManager.LoadScene("Main4");
        PlayerPrefs.SetInt("AttemptsLeft", noofchances);
    }
}
