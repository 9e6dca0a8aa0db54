/*
 * Runs a memory round. After a delay it shows fifteen random numbers on fifteen buttons, covers
 * them with a sprite two seconds later, and then expects the player to click the buttons in
 * ascending order of their hidden numbers. Start hides the grid and launches the DealRound
 * coroutine, which fills the num fields, copies them into the temp fields and unlocks the buttons.
 * A click reaches ButtonNClick, which reveals that button's number and disables it, and btnClick,
 * which appends the selected object's name to str. On the fifteenth click CompareNumbers rebuilds
 * the click order from str and checks that it is non-decreasing. It then reloads the level, opens
 * the summary scene or ends the game, and the remaining turns are kept in a static counter across
 * reloads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using UnityEngine.SceneManagement;

public class GenerateNumbersLevel13 : MonoBehaviour {
    /// <summary>
    /// Looked up by object name in Start; only its countDownDone flag is read, by DealRound.
    /// </summary>
    private GameManagerScript GMS;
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
    public Button but11;
    public Button but12;
    public Button but13;
    public Button but14;
    public Button but15;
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
    public Text img11;
    public Text img12;
    public Text img13;
    public Text img14;
    public Text img15;
    private Button b;
    /// <summary>
    /// Static, so the value survives the scene reload done by RestartLevel. It starts at 3 for each
    /// run of the app unless PlayerPrefs holds AttemptsLeft.
    /// </summary>
    private static int noofchances = 3;
    /// <summary>
    /// Counts btnClick calls in this scene instance; a reload creates a fresh instance, so it
    /// starts again at zero.
    /// </summary>
    int count;
    /// <summary>
    /// Two-character suffixes cut from str by CompareNumbers, one per recorded click in order.
    /// </summary>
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
    string index11;
    string index12;
    string index13;
    string index14;
    string index15;
    /// <summary>
    /// Numbers in the order the player clicked them; comp1 is the first click and comp15 the last.
    /// </summary>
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
    int comp11;
    int comp12;
    int comp13;
    int comp14;
    int comp15;
    /// <summary>
    /// Concatenation of the clicked objects' names, one per click, in click order.
    /// </summary>
    string str = string.Empty;

    string no1;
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
    public Image b11;
    public Image b12;
    public Image b13;
    public Image b14;
    public Image b15;
    /// <summary>
    /// Values drawn in DealRound; each field comes from its own band of nine integers.
    /// </summary>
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
    int num11;
    int num12;
    int num13;
    int num14;
    int num15;
    /// <summary>
    /// Snapshot of the num fields taken after the preview; ButtonNClick shows these, and
    /// CompareNumbers uses them for the last click.
    /// </summary>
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
    int temp11;
    int temp12;
    int temp13;
    int temp14;
    int temp15;
    /// <summary>
    /// Outcome text; CompareNumbers compares it against the same literals to choose the next scene.
    /// </summary>
    string msg = string.Empty;

    void Start() {
        // A stored AttemptsLeft overrides the static counter once, and the key is deleted so later
        // reloads keep using the counter.
        if (PlayerPrefs.HasKey("AttemptsLeft")) {
            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            PlayerPrefs.DeleteKey("AttemptsLeft");
        }
      
        // The grid stays hidden until DealRound finishes its initial wait.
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
        but11.gameObject.SetActive(false);
        but12.gameObject.SetActive(false);
        but13.gameObject.SetActive(false);
        but14.gameObject.SetActive(false);
        but15.gameObject.SetActive(false);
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
        img11.enabled = false;
        img12.enabled = false;
        img13.enabled = false;
        img14.enabled = false;
        img15.enabled = false;
        // Must run before StartCoroutine, because the coroutine body runs at once up to its first
        // yield and reads GMS straight away.
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        // The timer stays visible until DealRound hides it after unlocking the buttons.
        timer.gameObject.SetActive(true);
        chances.text = "Turns Left: " + noofchances;

    }

    IEnumerator DealRound() {
        // When countDownDone is already true at this point, the coroutine ends at once and the
        // buttons and numbers stay hidden.
        if(!GMS.countDownDone) {
            yield return new WaitForSeconds(4);
            // Random.Range with int arguments excludes the maximum, so the bands are 1–9, 11–19,
            // …, 141–149. The bands never overlap, so all values are distinct and the correct
            // order is fixed: num3 < num4 < num1 < num2 < num5 < num6 < num8 < num9 < num7 < num10
            // < … < num15. For example, a button showing 25 (num1) must come after one showing 15
            // (num4).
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
            num11 = UnityEngine.Random.Range(101, 110);
            num12 = UnityEngine.Random.Range(111, 120);
            num13 = UnityEngine.Random.Range(121, 130);
            num14 = UnityEngine.Random.Range(131, 140);
            num15 = UnityEngine.Random.Range(141, 150);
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
            but11.gameObject.SetActive(true);
            but12.gameObject.SetActive(true);
            but13.gameObject.SetActive(true);
            but14.gameObject.SetActive(true);
            but15.gameObject.SetActive(true);
            // Buttons are visible but locked while the numbers are on show, so clicks during the
            // preview are not recorded.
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
            but11.interactable = false;
            but12.interactable = false;
            but13.interactable = false;
            but14.interactable = false;
            but15.interactable = false;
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
            img11.enabled = true;
            img12.enabled = true;
            img13.enabled = true;
            img14.enabled = true;
            img15.enabled = true;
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
            img11.text = num11.ToString();
            img12.text = num12.ToString();
            img13.text = num13.ToString();
            img14.text = num14.ToString();
            img15.text = num15.ToString();
            // The player has two seconds to memorise the layout.
            yield return new WaitForSeconds(2);
            // Copied before the labels are cleared; ButtonNClick and the last-click lookup in
            // CompareNumbers read these copies.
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
            temp11 = num11;
            temp12 = num12;
            temp13 = num13;
            temp14 = num14;
            temp15 = num15;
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
            img11.text = string.Empty;
            img12.text = string.Empty;
            img13.text = string.Empty;
            img14.text = string.Empty;
            img15.text = string.Empty;
            // Every button gets the same cover sprite loaded from Resources under the path "1".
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
            b11.sprite = Resources.Load<Sprite>("1");
            b12.sprite = Resources.Load<Sprite>("1");
            b13.sprite = Resources.Load<Sprite>("1");
            b14.sprite = Resources.Load<Sprite>("1");
            b15.sprite = Resources.Load<Sprite>("1");
            // Unlocked only after the numbers are cleared and covered.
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
            but11.interactable = true;
            but12.interactable = true;
            but13.interactable = true;
            but14.interactable = true;
            but15.interactable = true;
            timer.gameObject.SetActive(false);

        }

    }

    /// <summary>
    /// Relies on EventSystem.current.currentSelectedGameObject being the button just clicked.
    /// Clicks after the fifteenth still raise count but add nothing to str.
    /// </summary>
    public void btnClick() {
        count = count + 1;
        if (count <= 15) {
            str = str + EventSystem.current.currentSelectedGameObject.name;

        }
        // Equality means the comparison runs exactly once per round, on the fifteenth click.
        if (count == 15) {
            CompareNumbers();
        }

    }

    /// <summary>
    /// Assumes every recorded name is eight characters, such as Button07. Click k then starts at
    /// offset 8·(k−1), and its two digits sit at offset 8·(k−1)+6. For example, with str beginning
    /// "Button03Button12", index1 is "03" and index2 is "12". Names of another length shift every
    /// later offset.
    /// </summary>
    public void CompareNumbers() {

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
        index11 = str.Substring(86, 2);
        index12 = str.Substring(94, 2);
        index13 = str.Substring(102, 2);
        index14 = str.Substring(110, 2);
        index15 = str.Substring(118, 2);
        // Finds the button by rebuilt name and parses the first Text in its hierarchy, which is
        // expected to hold the number revealed by its click handler. int.Parse throws if that text
        // is empty or not numeric.
        comp1 = int.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text);
        comp2 = int.Parse(GameObject.Find("Button" + index2).GetComponentInChildren<Text>().text);
        comp3 = int.Parse(GameObject.Find("Button" + index3).GetComponentInChildren<Text>().text);
        comp4 = int.Parse(GameObject.Find("Button" + index4).GetComponentInChildren<Text>().text);
        comp5 = int.Parse(GameObject.Find("Button" + index5).GetComponentInChildren<Text>().text);
        comp6 = int.Parse(GameObject.Find("Button" + index6).GetComponentInChildren<Text>().text);
        comp7 = int.Parse(GameObject.Find("Button" + index7).GetComponentInChildren<Text>().text);
        comp8 = int.Parse(GameObject.Find("Button" + index8).GetComponentInChildren<Text>().text);
        comp9 = int.Parse(GameObject.Find("Button" + index9).GetComponentInChildren<Text>().text);
        comp10 = int.Parse(GameObject.Find("Button" + index10).GetComponentInChildren<Text>().text);
        comp11 = int.Parse(GameObject.Find("Button" + index11).GetComponentInChildren<Text>().text);
        comp12 = int.Parse(GameObject.Find("Button" + index12).GetComponentInChildren<Text>().text);
        comp13 = int.Parse(GameObject.Find("Button" + index13).GetComponentInChildren<Text>().text);
        comp14 = int.Parse(GameObject.Find("Button" + index14).GetComponentInChildren<Text>().text);
        // The last value comes from the temp field chosen by the suffix of the final name, not
        // from on-screen text. The final else covers Button15 and any other suffix.
        if (str.EndsWith("Button01")) {
            comp15 = temp1;

        }
        else if (str.EndsWith("Button02")) {
            comp15 = temp2;

        }
        else if (str.EndsWith("Button03")) {
            comp15 = temp3;

        }
        else if (str.EndsWith("Button04")) {
            comp15 = temp4;

        }
        else if (str.EndsWith("Button05")) {
            comp15 = temp5;

        }
        else if (str.EndsWith("Button06")) {
            comp15 = temp6;

        }
        else if (str.EndsWith("Button07")) {
            comp15 = temp7;

        }
        else if (str.EndsWith("Button08")) {
            comp15 = temp8;

        }
        else if (str.EndsWith("Button09")) {
            comp15 = temp9;

        }
        else if (str.EndsWith("Button10")) {
            comp15 = temp10;

        }
        else if (str.EndsWith("Button11")) {
            comp15 = temp11;

        }
        else if (str.EndsWith("Button12")) {
            comp15 = temp12;

        }
        else if (str.EndsWith("Button13")) {
            comp15 = temp13;

        }
        else if (str.EndsWith("Button14")) {
            comp15 = temp14;

        }
        else {
            comp15 = temp15;

        }
        // Logs the fifteen values in click order for inspection in the console.
        Debug.Log(comp1 + " " + comp2 + " " + comp3 + " " + comp4 + " " + comp5 + " " + comp6 + " " + comp7 + " " + comp8 + " " + comp9 + " " + comp10 + " " + comp11 + " " + comp12 + " " + comp13 + " " + comp14 + " " + comp15);
        // The chain of ≤ tests requires a non-decreasing sequence. Because every value is
        // distinct, only the exact ascending click order passes.
        if (comp1 <= comp2 && comp2 <= comp3 && comp3 <= comp4 && comp4 <= comp5 && comp5 <= comp6 && comp6 <= comp7 && comp7 <= comp8 && comp8 <= comp9 && comp9 <= comp10 && comp10 <= comp11 && comp11 <= comp12 && comp12 <= comp13 && comp13 <= comp14 && comp14 <= comp15) {

            msg = "You have completed successfully";

        }
        else {
            // A failed round plays the wrong-click sound and costs one turn.
            wrongClick.GetComponent<AudioSource>().Play();
            msg = "You failed";
            noofchances--;
        }
        message.text = msg;
        // Shows the updated count; after a failure this is already one lower.
        chances.text = "Turns Left: " + noofchances;
        // A failure with at least one turn left reloads the level; a failure that reaches zero
        // falls through to the game-over branch.
        if (msg == "You failed" && noofchances >= 1) {
            StartCoroutine(RestartLevel());
        }
        else if (msg == "You have completed successfully") {
            correctClick.GetComponent<AudioSource>().Play();
            StartCoroutine(LoadSummary());
        }
        else {
            // Game over: records Restart1 and sets Level to 12, one below the value stored on
            // success.
            PlayerPrefs.SetInt("Restart1", 3);

            message.text = "Game Over";

            PlayerPrefs.DeleteKey("Level");
            PlayerPrefs.SetInt("Level", 12);
            StartCoroutine(GameOverRestart());


        }


    }
    /// <summary>
    /// The one-second wait keeps "Game Over" on screen before the summary scene loads.
    /// </summary>
    IEnumerator GameOverRestart() {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Summary");
    }




    /// <summary>
    /// Reloading Main13 rebuilds this object with fresh fields; only the static turn counter
    /// carries over. For example, starting from 3, two failures show "Turns Left: 1", and a third
    /// failure ends the game.
    /// </summary>
    IEnumerator RestartLevel() {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main13");

    }
    /// <summary>
    /// Replaces the cover sprite by loading an empty Resources path, shows this button's stored
    /// number, and disables its Button component so further clicks on it are not handled.
    /// </summary>
    public void Button1Click() {
        b1.sprite = Resources.Load<Sprite>(string.Empty);
        img1.text = temp1.ToString();
        but1.enabled = false;
    }
    public void Button2Click() {
        b2.sprite = Resources.Load<Sprite>(string.Empty);
        img2.text = temp2.ToString();
        but2.enabled = false;
    }

    public void Button3Click() {
        b3.sprite = Resources.Load<Sprite>(string.Empty);
        img3.text = temp3.ToString();
        but3.enabled = false;
    }
    public void Button4Click() {
        b4.sprite = Resources.Load<Sprite>(string.Empty);
        img4.text = temp4.ToString();
        but4.enabled = false;
    }
    public void Button5Click() {
        b5.sprite = Resources.Load<Sprite>(string.Empty);
        img5.text = temp5.ToString();
        but5.enabled = false;
    }
    public void Button6Click() {
        b6.sprite = Resources.Load<Sprite>(string.Empty);
        img6.text = temp6.ToString();
        but6.enabled = false;
    }
    public void Button7Click() {
        b7.sprite = Resources.Load<Sprite>(string.Empty);
        img7.text = temp7.ToString();
        but7.enabled = false;
    }
    public void Button8Click() {
        b8.sprite = Resources.Load<Sprite>(string.Empty);
        img8.text = temp8.ToString();
        but8.enabled = false;
    }
    public void Button9Click() {
        b9.sprite = Resources.Load<Sprite>(string.Empty);
        img9.text = temp9.ToString();
        but9.enabled = false;
    }
    public void Button10Click() {
        b10.sprite = Resources.Load<Sprite>(string.Empty);
        img10.text = temp10.ToString();
        but10.enabled = false;
    }
    public void Button11Click() {
        b11.sprite = Resources.Load<Sprite>(string.Empty);
        img11.text = temp11.ToString();
        but11.enabled = false;
    }
    public void Button12Click() {
        b12.sprite = Resources.Load<Sprite>(string.Empty);
        img12.text = temp12.ToString();
        but12.enabled = false;
    }
    public void Button13Click() {
        b13.sprite = Resources.Load<Sprite>(string.Empty);
        img13.text = temp13.ToString();
        but13.enabled = false;
    }
    public void Button14Click() {
        b14.sprite = Resources.Load<Sprite>(string.Empty);
        img14.text = temp14.ToString();
        but14.enabled = false;
    }
    public void Button15Click() {
        b15.sprite = Resources.Load<Sprite>(string.Empty);
        img15.text = temp15.ToString();
        but15.enabled = false;
    }


    /// <summary>
    /// Success path: stores Level 13 and opens the summary scene after one second.
    /// </summary>
    IEnumerator LoadSummary() {
        yield return new WaitForSeconds(1);
        PlayerPrefs.DeleteKey("Level");
        PlayerPrefs.SetInt("Level", 13);
        SceneManager.LoadScene("Summary");

    }
}
