using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// One memory level: ten tiles flash numbers from bands in the order of level 9, then hide them,
/// and the player must reveal all ten in ascending order before the result is judged.
/// </summary>
public class GenerateNumbersLevel8 : MonoBehaviour
{
    GameManagerScript GMS;
    public Text message;
    public Button but1;
    public Button but2;
    public Button but3;
    public Button but4;
    public Button but5;
    public Button but6;
    public Button but7;
    public Button but8;
    public Button but9;
    public Button but10;
    public Button button;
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
    public Text img7;
    public Text img8;
    public Text img9;
    public Text img10;
    string str = string.Empty;
    string msg = string.Empty;
    Button b;
    int count;
    string index1;
    string index2;
    string index3;
    string index4;
    string index5;
    string index6;
    string index7;
    string index8;
    string index9;
    string index10;
    int comp1;
    int comp2;
    int comp3;
    int comp4;
    int comp5;
    int comp6;
    int comp7;
    int comp8;
    int comp9;
    int comp10;
    /// <summary>
    /// Static, so the count survives the scene reloads done by RestartLevel; Start overwrites it
    /// only when "AttemptsLeft" was stored by the previous level.
    /// </summary>
    static int noofchances = 3;
    string no1;
    int num1;
    int num2;
    int num3;
    int num4;
    int num5;
    int num6;
    int num7;
    int num8;
    int num9;
    int num10;
    public Image b1;
    public Image b2;
    public Image b3;
    public Image b4;
    public Image b5;
    public Image b6;
    public Image b7;
    public Image b8;
    public Image b9;
    public Image b10;
    int temp1;
    int temp2;
    int temp3;
    int temp4;
    int temp5;
    int temp6;
    int temp7;
    int temp8;
    int temp9;
    int temp10;

    void Start()
    {
        if (PlayerPrefs.HasKey("AttemptsLeft"))
        {
            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            // The key is deleted once read, so a later reload of this scene keeps the static count
            // instead of resetting to the carried-over value.
            PlayerPrefs.DeleteKey("AttemptsLeft");
        }
        but1.gameObject.SetActive(false);
        but2.gameObject.SetActive(false);
        but3.gameObject.SetActive(false);
        but4.gameObject.SetActive(false);
        but5.gameObject.SetActive(false);
        but6.gameObject.SetActive(false);
        but7.gameObject.SetActive(false);
        but8.gameObject.SetActive(false);
        but9.gameObject.SetActive(false);
        but10.gameObject.SetActive(false);
        button.gameObject.SetActive(false);
        img1.enabled = false;
        img2.enabled = false;
        img3.enabled = false;
        img4.enabled = false;
        img5.enabled = false;
        img6.enabled = false;
        img7.enabled = false;
        img8.enabled = false;
        img9.enabled = false;
        img10.enabled = false;
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        timer.gameObject.SetActive(true);
        chances.text = "Turns Left: " + noofchances;
    }

    /// <summary>
    /// Waits four seconds, shows the numbers for two, then hides them and unlocks the tiles. Runs
    /// only while GMS.countDownDone is false; otherwise the tiles stay hidden and the level never
    /// starts.
    /// </summary>
    IEnumerator DealRound()
    {
        if (!GMS.countDownDone)
        {
            yield return new WaitForSeconds(4);
            // Random.Range with ints excludes the upper bound, so each range gives 1-9, 11-19, up
            // to 91-99. The ranges never overlap, so the correct order is fixed by range:
            // tiles 3, 4, 1, 2, 5, 6, 8, 9, 7, 10.
            num3 = UnityEngine.Random.Range(1, 10);
            num4 = UnityEngine.Random.Range(11, 20);
            num1 = UnityEngine.Random.Range(21, 30);
            num2 = UnityEngine.Random.Range(31, 40);
            num5 = UnityEngine.Random.Range(41, 50);
            num6 = UnityEngine.Random.Range(51, 60);
            num8 = UnityEngine.Random.Range(61, 70);
            num9 = UnityEngine.Random.Range(71, 80);
            num7 = UnityEngine.Random.Range(81, 90);
            num10 = UnityEngine.Random.Range(91, 100);
            but1.gameObject.SetActive(true);
            but2.gameObject.SetActive(true);
            but3.gameObject.SetActive(true);
            but4.gameObject.SetActive(true);
            but5.gameObject.SetActive(true);
            but6.gameObject.SetActive(true);
            but7.gameObject.SetActive(true);
            but8.gameObject.SetActive(true);
            but9.gameObject.SetActive(true);
            but10.gameObject.SetActive(true);
            // Tiles are visible but locked while the numbers show, so clicks during the preview
            // cannot count.
            but1.interactable = false;
            but2.interactable = false;
            but3.interactable = false;
            but4.interactable = false;
            but5.interactable = false;
            but6.interactable = false;
            but7.interactable = false;
            but8.interactable = false;
            but9.interactable = false;
            but10.interactable = false;
            img1.enabled = true;
            img2.enabled = true;
            img3.enabled = true;
            img4.enabled = true;
            img5.enabled = true;
            img6.enabled = true;
            img7.enabled = true;
            img8.enabled = true;
            img9.enabled = true;
            img10.enabled = true;
            img1.text = num1.ToString();
            img2.text = num2.ToString();
            img3.text = num3.ToString();
            img4.text = num4.ToString();
            img5.text = num5.ToString();
            img6.text = num6.ToString();
            img7.text = num7.ToString();
            img8.text = num8.ToString();
            img9.text = num9.ToString();
            img10.text = num10.ToString();
            yield return new WaitForSeconds(2);
            // The temp copies keep the values after the labels are cleared below; click handlers
            // and the last comparison read from them.
            temp1 = num1;
            temp2 = num2;
            temp3 = num3;
            temp4 = num4;
            temp5 = num5;
            temp6 = num6;
            temp7 = num7;
            temp8 = num8;
            temp9 = num9;
            temp10 = num10;
            img1.text = string.Empty;
            img2.text = string.Empty;
            img3.text = string.Empty;
            img4.text = string.Empty;
            img5.text = string.Empty;
            img6.text = string.Empty;
            img7.text = string.Empty;
            img8.text = string.Empty;
            img9.text = string.Empty;
            img10.text = string.Empty;
            b1.sprite = Resources.Load<Sprite>("1");
            b2.sprite = Resources.Load<Sprite>("1");
            b3.sprite = Resources.Load<Sprite>("1");
            b4.sprite = Resources.Load<Sprite>("1");
            b5.sprite = Resources.Load<Sprite>("1");
            b6.sprite = Resources.Load<Sprite>("1");
            b7.sprite = Resources.Load<Sprite>("1");
            b8.sprite = Resources.Load<Sprite>("1");
            b9.sprite = Resources.Load<Sprite>("1");
            b10.sprite = Resources.Load<Sprite>("1");
            but1.interactable = true;
            but2.interactable = true;
            but3.interactable = true;
            but4.interactable = true;
            but5.interactable = true;
            but6.interactable = true;
            but7.interactable = true;
            but8.interactable = true;
            but9.interactable = true;
            but10.interactable = true;
            timer.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Appends the clicked object's name per click. The parsing in CompareNumbers assumes every
    /// name is eight characters of the form "ButtonNN", e.g. "Button03", so the tenth name starts
    /// at offset 72. Clicks past ten are ignored, and CompareNumbers runs exactly once, on the
    /// tenth.
    /// </summary>
    public void btnClick()
    {
        count = count + 1;
        if (count <= 10)
        {
            str = str + EventSystem.current.currentSelectedGameObject.name;
        }
        if (count == 10)
        {
            CompareNumbers();
        }
    }

    public void CompareNumbers()
    {
        // Offsets 6, 14, ..., 78 are 8 * k + 6, the two-digit suffix of the k-th eight-character
        // name; "Button07Button10" gives "07" then "10".
        index1 = str.Substring(6, 2);
        index2 = str.Substring(14, 2);
        index3 = str.Substring(22, 2);
        index4 = str.Substring(30, 2);
        index5 = str.Substring(38, 2);
        index6 = str.Substring(46, 2);
        index7 = str.Substring(54, 2);
        index8 = str.Substring(62, 2);
        index9 = str.Substring(70, 2);
        index10 = str.Substring(78, 2);
        // The first nine values are read back from the tile labels, which the click handlers
        // refilled from the temp fields; the lookup needs scene objects named "Button" plus the
        // suffix.
        comp1 = int.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text);
        comp2 = int.Parse(GameObject.Find("Button" + index2).GetComponentInChildren<Text>().text);
        comp3 = int.Parse(GameObject.Find("Button" + index3).GetComponentInChildren<Text>().text);
        comp4 = int.Parse(GameObject.Find("Button" + index4).GetComponentInChildren<Text>().text);
        comp5 = int.Parse(GameObject.Find("Button" + index5).GetComponentInChildren<Text>().text);
        comp6 = int.Parse(GameObject.Find("Button" + index6).GetComponentInChildren<Text>().text);
        comp7 = int.Parse(GameObject.Find("Button" + index7).GetComponentInChildren<Text>().text);
        comp8 = int.Parse(GameObject.Find("Button" + index8).GetComponentInChildren<Text>().text);
        comp9 = int.Parse(GameObject.Find("Button" + index9).GetComponentInChildren<Text>().text);
        // The tenth value comes straight from temp by the final name, not from the label like the
        // other nine. Any suffix not matched above falls through to temp10.
        if (str.EndsWith("Button01"))
        {
            comp10 = temp1;
        }
        else if (str.EndsWith("Button02"))
        {
            comp10 = temp2;
        }
        else if (str.EndsWith("Button03"))
        {
            comp10 = temp3;
        }
        else if (str.EndsWith("Button04"))
        {
            comp10 = temp4;
        }
        else if (str.EndsWith("Button05"))
        {
            comp10 = temp5;
        }
        else if (str.EndsWith("Button06"))
        {
            comp10 = temp6;
        }
        else if (str.EndsWith("Button07"))
        {
            comp10 = temp7;
        }
        else if (str.EndsWith("Button08"))
        {
            comp10 = temp8;
        }
        else if (str.EndsWith("Button09"))
        {
            comp10 = temp9;
        }
        else
        {
            comp10 = temp10;
        }
        Debug.Log(comp1 + " " + comp2 + " " + comp3 + " " + comp4 + " " + comp5 + " " + comp6 + " " + comp7 + " " + comp8 + " " + comp9 + " " + comp10);
        // Uses <= so equal neighbours pass; with the disjoint ranges the values are always
        // distinct anyway.
        if (comp1 <= comp2 && comp2 <= comp3 && comp3 <= comp4 && comp4 <= comp5 && comp5 <= comp6 && comp6 <= comp7 && comp7 <= comp8 && comp8 <= comp9 && comp9 <= comp10)
        {
            msg = "You have completed successfully";
        }
        else
        {
            wrongClick.GetComponent<AudioSource>().Play();
            msg = "You failed";
            // A wrong order costs one turn. The label refreshes before branching, so the player
            // sees the new count during the delay.
            noofchances--;
        }
        message.text = msg;
        chances.text = "Turns Left: " + noofchances;
        // The level restarts only while at least one turn remains; reaching zero falls into the
        // game-over branch.
        if (msg == "You failed" && noofchances >= 1)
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
            // Game over stores "Restart1" as 3 and sets "Level" to 7 before opening the summary
            // scene after one second.
            PlayerPrefs.SetInt("Restart1", 3);
            message.text = "Game Over";
            PlayerPrefs.DeleteKey("Level");
            PlayerPrefs.SetInt("Level", 7);
            StartCoroutine(GameOverRestart());
        }
    }

    IEnumerator GameOverRestart()
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Summary");
    }

    /// <summary>
    /// Reloads this level's scene after a short pause. Only the static turn count carries over;
    /// every instance field starts fresh.
    /// </summary>
    IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main8");
    }

    /// <summary>
    /// Reveals the tile's number and disables the Button component so it cannot be clicked again. A
    /// second click therefore cannot add a duplicate name to str.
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

    public void Button7Click()
    {
        b7.sprite = Resources.Load<Sprite>(string.Empty);
        img7.text = temp7.ToString();
        but7.enabled = false;
    }

    public void Button8Click()
    {
        b8.sprite = Resources.Load<Sprite>(string.Empty);
        img8.text = temp8.ToString();
        but8.enabled = false;
    }

    public void Button9Click()
    {
        b9.sprite = Resources.Load<Sprite>(string.Empty);
        img9.text = temp9.ToString();
        but9.enabled = false;
    }

    public void Button10Click()
    {
        b10.sprite = Resources.Load<Sprite>(string.Empty);
        img10.text = temp10.ToString();
        but10.enabled = false;
    }

    /// <summary>
    /// Saves the remaining turns so the next level's Start can pick them up from PlayerPrefs.
    /// </summary>
    public void LoadLevel9()
    {
        PlayerPrefs.SetInt("AttemptsLeft", noofchances);
        SceneManager.LoadScene("Main9");
    }
}
