/*
 * Runs one round of a memory game. After a 4 s wait it deals three random numbers, shows them for
 * 2 s, then covers them and lets the player click the three buttons. Each click appends the
 * clicked object's name to str. After three clicks, CompareNumbers checks whether the picked
 * values are in non-decreasing order. A failure costs a turn and reloads Main, a success reveals
 * the next-level button, and running out loads Summary. The turn count lives in a static field and
 * is handed over through PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class GenerateNumbers : MonoBehaviour
{
    string str = string.Empty;
    string msg = string.Empty;
    private GameManagerScript GMS;
    public Text message;
    public Button but1, but2, but3, button;
    public GameObject wrongClick, correctClick;
    /// <summary>
    /// Static, so lost turns carry over when Main is reloaded after a failure; it is reset to 3
    /// only on game over.
    /// </summary>
    static int noofchances = 3;
    string index1, index2, index3;
    int comp1, comp2, comp3;
    public Text chances;
    public Image timer;
    public Text img1, img2, img3;
    Button b;
    int count;
    string no1;
    public Image b1, b2, b3;
    int num1 = 0, num2 = 0, num3 = 0;
    int temp1=0, temp2=0, temp3=0;
    void Start()
    {
        but1.gameObject.SetActive(false);
        but2.gameObject.SetActive(false);
        but3.gameObject.SetActive(false);
        button.gameObject.SetActive(false);
        img1.enabled = false;
        img2.enabled = false;
        img3.enabled = false;
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        timer.gameObject.SetActive(true);

        // A saved "Restart1" value overrides the static count once and is then deleted.
        if (PlayerPrefs.HasKey("Restart1"))
        {


            noofchances = PlayerPrefs.GetInt("Restart1");

            chances.text = "Turns Left: " + PlayerPrefs.GetInt("Restart1");
            PlayerPrefs.DeleteKey("Restart1");
        }
        else
        {
            chances.text = "Turns Left: " + noofchances;
        }
        

    }
    IEnumerator DealRound()
    {
        // Nothing is dealt when the GameManager's countDownDone is true, and the buttons then stay
        // hidden.
        if (GMS.countDownDone == false)
        {

            yield return new WaitForSeconds(4f);



            // The int overload of Random.Range excludes its upper bound, so the values are 1–9,
            // 11–19 and 21–29, and clicking 1, 2, 3 in order is always ascending.
            num1 = UnityEngine.Random.Range(1, 10);
            num2 = UnityEngine.Random.Range(11, 20);
            num3 = UnityEngine.Random.Range(21, 30);

            but1.gameObject.SetActive(true);
            but2.gameObject.SetActive(true);
            but3.gameObject.SetActive(true);
            but1.interactable = false;
            but2.interactable = false;
            but3.interactable = false;



            img1.enabled = true;
            img2.enabled = true;
            img3.enabled = true;


            img1.text = num1.ToString();
            img2.text = num2.ToString();
            img3.text = num3.ToString();


            yield return new WaitForSeconds(2f);

            // These copies are what clicks reveal and what the comparison uses once the labels are
            // cleared.
            temp1 = num1;
            temp2 = num2;
            temp3 = num3;





            img1.text = string.Empty;
            img2.text = string.Empty;
            img3.text = string.Empty;
            
            b1.sprite = Resources.Load<Sprite>("1");
            b2.sprite = Resources.Load<Sprite>("1");
            b3.sprite = Resources.Load<Sprite>("1");

            but1.interactable = true;
            but2.interactable = true;
            but3.interactable = true;


            timer.gameObject.SetActive(false);








        }

    }

    public void btnClick()
    {

        count = count + 1;
        if (count <= 3)
        {
            // Names are expected to be "ButtonN": clicking 2, 1, 3 builds "Button2Button1Button3".
            // Clicks beyond the third are ignored.
            str = str + EventSystem.current.currentSelectedGameObject.name;
        }
        if (count == 3)
        {
            CompareNumbers();
        }




    }




    public void CompareNumbers()
    {





        // Positions 6, 13 and 20 are the digits of each 7-character name, so this works only for
        // single-digit button names.
        index1 = str.Substring(6, 1);


        index2 = str.Substring(13, 1);

        index3 = str.Substring(20, 1);

        // Reads the revealed number from the clicked button's child Text, while the third value is
        // taken from temp by the last name.
        comp1 = Int32.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text);

        comp2 = Int32.Parse(GameObject.Find("Button" + index2).GetComponentInChildren<Text>().text);
        if (str.EndsWith("Button1"))
        {

            comp3 = temp1;
        }
        else if (str.EndsWith("Button2"))
        {

            comp3 = temp2;
        }
        else
        {

            comp3 = temp3;
        }



        // With 5, 14 and 27, the order 1, 2, 3 passes, while 2, 1, 3 fails because 14 ≤ 5 is
        // false.
        if (comp1 <= comp2 && comp2 <= comp3)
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
        chances.text = "Turns Left: " + noofchances.ToString();





        // With 3 turns, a failure leaves 2 and restarts Main; a failure that leaves 0 falls to the
        // game-over branch.
        if (msg=="You failed" && noofchances >= 1)
        {
            StartCoroutine(RestartLevel());
        }
        else if (msg == "You have completed successfully")
        {
            correctClick.GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("Attempts", noofchances);
            button.gameObject.SetActive(true);
        }
        else
        {
            // Turns are refilled for the next game, and "Level" is saved as 0 before Summary
            // loads.
            noofchances = 3;
            message.text = "Game Over";
            PlayerPrefs.SetInt("Level",0);
            StartCoroutine(GameOverRestart());
        }

    }


    IEnumerator GameOverRestart()
    {
        yield return new WaitForSeconds(1);

      SceneManager.LoadScene("Summary");


    }
    IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main");

    }

    /// <summary>
    /// Reveals the stored number and disables the Button component so it stops responding to
    /// further clicks.
    /// </summary>
    public void Button1Click()
    {
        b1.sprite = Resources.Load<Sprite>("");
        img1.text = temp1.ToString();
        but1.enabled = false;

    }
    public void Button2Click()
    {
        b2.sprite = Resources.Load<Sprite>("");
        img2.text = temp2.ToString();
        but2.enabled = false;
    }
    public void Button3Click()
    {
        b3.sprite = Resources.Load<Sprite>("");
        img3.text = temp3.ToString();
        but3.enabled = false;
    }

    /// <summary>
    /// The turns are still saved because LoadScene finishes on the next frame.
    /// </summary>
    public void LoadLevel2()
    {
        SceneManager.LoadScene("Main2");
        PlayerPrefs.SetInt("AttemptsLeft", noofchances);


    }
}
