/*
 * Runs one round of the memory test with eleven tiles. After a pause it deals eleven numbers,
 * shows them for two seconds, then hides them behind a back sprite and lets the player reveal the
 * tiles one by one. Each tile's handler writes its remembered number back into the tile, while
 * btnClick records the clicked names in order and, on the eleventh click, CompareNumbers turns
 * those names back into tile numbers and checks that they ascend. A pass shows the next-level
 * button, a fail costs a turn and reloads this scene, and with no turns left the result is saved
 * and the summary scene loads.
 */
using UnityEngine;

using System.Collections;

using UnityEngine.UI;

using System;

using UnityEngine.SceneManagement;

using UnityEngine.EventSystems;

 

public class GenerateNumbersLevel9 : MonoBehaviour {

    /// <summary>
    /// Found by name in Start; its countDownDone flag decides whether DealRound deals the round at
    /// all.
    /// </summary>
    private GameManagerScript GMS;

    /// <summary>
    /// Clicked object names joined in click order. CompareNumbers slices this in 8-character steps,
    /// so it works only while every tile is named Button plus two digits, e.g. Button03.
    /// </summary>
    string str = string.Empty;

    string msg = string.Empty;

    public Text message;
    public Button but1, but2, but3, but4, but5, but6, but7, but8, but9, but10, but11;

    public Button button;

    public Text chances;

	public GameObject wrongClick;

    public GameObject correctClick;

    public Image timer;

 
    Button b;

    /// <summary>
    /// Counts tile clicks. Names are recorded for the first 11 only, and the 11th click triggers
    /// CompareNumbers once.
    /// </summary>
    int count;

    /// <summary>
    /// Two-digit tile numbers cut out of str, one per click position; index11 is filled, but the
    /// eleventh value is resolved from the ending of str instead.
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

    /// <summary>
    /// Numbers read back from the clicked tiles in click order; the round passes when comp1 through
    /// comp11 never decrease.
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

    string no1;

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

    public Image b1, b2, b3, b4, b5, b6, b7, b8, b9, b10, b11;

    /// <summary>
    /// Dealt values. Each comes from its own band of ten, so the bands alone fix the correct order:
    /// tiles 3, 4, 1, 2, 5, 6, 8, 9, 7, 10, 11.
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

    /// <summary>
    /// Copies of the dealt values kept after the tile texts are blanked; the ButtonNClick handlers
    /// and the eleventh-pick lookup read from these.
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


     
    /// <summary>
    /// Takes over the turn count handed on by the previous level, if there is one, and deletes the
    /// key so it is applied only once.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.HasKey("AttemptsLeft"))
        {

            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            PlayerPrefs.DeleteKey("AttemptsLeft");

           
        }
                    // All tiles and the next-level button start hidden; DealRound shows the tiles
                    // once the numbers are ready.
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

        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();

        // The timer stays visible while DealRound waits and is hidden once the tiles become
        // clickable.
        StartCoroutine(DealRound());
        
			timer.gameObject.SetActive(true);

       chances.text = "Turns Left: " + noofchances;

    }


    /// <summary>
    /// Deals the round only while the countdown flag is still false; otherwise the whole body is
    /// skipped and the tiles stay hidden. The tiles are shown non-interactable during the
    /// two-second memorise window so that nothing can be picked early.
    /// </summary>
    IEnumerator DealRound()
    {

        if (GMS.countDownDone == false)
        {
            yield return new WaitForSeconds(4.0f);

            // Random.Range with integers excludes its upper bound, so num3 is 1 to 9, num4 is 11
            // to 19, and so on up to num11 at 101 to 109; no two values can tie.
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



            yield return new WaitForSeconds(2.0f);



            // The values are copied before the texts are cleared, because the tile texts no longer
            // hold them afterwards.
            temp1 = num1; temp2 = num2; temp3 = num3; temp4 = num4; temp5 = num5; temp6 = num6; temp7 = num7;

            temp8 = num8; temp9 = num9; temp10 = num10; temp11 = num11;

            img1.text = string.Empty; img2.text = string.Empty; img3.text = string.Empty; img4.text = string.Empty; img5.text = string.Empty;

            img6.text = string.Empty; img7.text = string.Empty; img8.text = string.Empty; img9.text = string.Empty; img10.text = string.Empty; img11.text = string.Empty;



            // back of each image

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



            // Tiles become clickable only after the numbers are hidden.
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
				timer.gameObject.SetActive(false);
        }
    }
    

    /// <summary>
    /// Takes the name from the event system's current selection, so it depends on the clicked tile
    /// being the selected object at that moment. For example, clicking tile 3 and then tile 4 makes
    /// str "Button03Button04".
    /// </summary>
    public void btnClick()
    {

        count = count + 1;
        if (count <= 11)

        {
            str = str + EventSystem.current.currentSelectedGameObject.name;
      



        }

        // The check runs exactly at the eleventh click; later clicks only raise count and add
        // nothing to str.
        if (count == 11)

            CompareNumbers();


    }
    /// <summary>
    /// Name n occupies characters 8(n-1) to 8n-1 of str, and its digits start at 8(n-1)+6; for
    /// example, the third pick's digits sit at 22 and 23. Each of the first ten numbers is then
    /// parsed from the Text under the object named Button plus those digits, which a ButtonNClick
    /// handler filled with the remembered value.
    /// </summary>
    public void CompareNumbers()
    {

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

        comp1 = Int32.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text);

        comp2 = Int32.Parse(GameObject.Find("Button" + index2).GetComponentInChildren<Text>().text);

        comp3 = Int32.Parse(GameObject.Find("Button" + index3).GetComponentInChildren<Text>().text);

        comp4 = Int32.Parse(GameObject.Find("Button" + index4).GetComponentInChildren<Text>().text);

        comp5 = Int32.Parse(GameObject.Find("Button" + index5).GetComponentInChildren<Text>().text);

        comp6 = Int32.Parse(GameObject.Find("Button" + index6).GetComponentInChildren<Text>().text);

        comp7 = Int32.Parse(GameObject.Find("Button" + index7).GetComponentInChildren<Text>().text);

        comp8 = Int32.Parse(GameObject.Find("Button" + index8).GetComponentInChildren<Text>().text);

        comp9 = Int32.Parse(GameObject.Find("Button" + index9).GetComponentInChildren<Text>().text);

        comp10 = Int32.Parse(GameObject.Find("Button" + index10).GetComponentInChildren<Text>().text);



        // The last pick is matched by the ending of str and mapped straight to its stored value,
        // so it does not depend on that tile's text already being written. Any ending not listed
        // falls through to tile 11.
        if (str.EndsWith("Button01")) comp11 = temp1;

        else if (str.EndsWith("Button02")) comp11 = temp2;

        else if (str.EndsWith("Button03")) comp11 = temp3;
        else if (str.EndsWith("Button04")) comp11 = temp4;
        else if (str.EndsWith("Button05")) comp11 = temp5;
        else if (str.EndsWith("Button06")) comp11 = temp6;
        else if (str.EndsWith("Button07")) comp11 = temp7;
        else if (str.EndsWith("Button08")) comp11 = temp8;
        else if (str.EndsWith("Button09")) comp11 = temp9;
        else if (str.EndsWith("Button10")) comp11 = temp10;
        else comp11 = temp11;

        Debug.Log(comp1 + " " + comp2 + " " + comp3 + " " + comp4 + " " + comp5 + " " + comp6 + " " + comp7 + " " + comp8 + " " + comp9 + " " + comp10 + " " + comp11);




        // code checks whether the 11 numbers were picked in ascending order

        if (comp1 <= comp2 && comp2 <= comp3 && comp3 <= comp4 && comp4 <= comp5 && comp5 <= comp6 && comp6 <= comp7 && comp7 <= comp8 && comp8 <= comp9 && comp9 <= comp10 && comp10 <= comp11)
        {

            msg = "You have completed successfully";
        }
        else
        {
            // A fail costs one turn; because the counter is static, the reduced value survives the
            // scene reload.
            wrongClick.GetComponent<AudioSource>().Play();
            msg = "You failed";

            noofchances--;

        }



        message.text = msg;

        chances.text = "Turns Left: " + noofchances;






        // msg doubles as the outcome flag, so these strings must match the ones assigned above.
        // Starting from 3 turns, the third failure brings the count to 0 and sends control to the
        // game-over branch.
        if (msg == "You failed" && noofchances >= 1)




            StartCoroutine(RestartLevel());






        else if (msg == "You have completed successfully")

        {


            correctClick.GetComponent<AudioSource>().Play();
            // Success keeps the turn count and shows the next-level button instead of reloading.
            button.gameObject.SetActive(true);



        }

        else
        {
            // Game over saves 8 as Level, which the Summary scene's LoadMessage turns into the
            // 19-year message.
            PlayerPrefs.SetInt("Restart1", 3);

            message.text = "Game Over";

                   PlayerPrefs.DeleteKey("Level");
        PlayerPrefs.SetInt("Level", 8);
        StartCoroutine(GameOverRestart());
       






        }


    }



 
    /// <summary>
    /// The one-second delay lets the Game Over text and the failure sound play before the summary
    /// scene replaces this one.
    /// </summary>
    IEnumerator GameOverRestart()
    {
        yield return new WaitForSeconds(1f);
     

        SceneManager.LoadScene("Summary");
    }

    /// <summary>
    /// Reloads this level for a fresh deal; Start then runs again with the static turn count
    /// already reduced.
    /// </summary>
    IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(1.5f);

        SceneManager.LoadScene("Main9");
    }
    /// <summary>
    /// Reveals tile 1. It replaces the back sprite, writes the remembered number into the text for
    /// CompareNumbers to read, and disables the Button component so the tile stops taking clicks.
    /// Button2Click to Button11Click do the same for their own tiles.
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

    public void Button11Click()
    {

        b11.sprite = Resources.Load<Sprite>(string.Empty);

        img11.text = temp11.ToString();

        but11.enabled = false;



    }


    /// <summary>
    /// Passes the remaining turns on through AttemptsLeft, the same key that Start reads on entry,
    /// then loads Main10.
    /// </summary>
    public void LoadLevel8()
    {
        PlayerPrefs.SetInt("AttemptsLeft", noofchances);
        SceneManager.LoadScene("Main10");


    }

 
    /// <summary>
    /// Static, so it outlives reloads of Main9; 3 is the count used when no handed-on value
    /// applies.
    /// </summary>
    static int noofchances = 3;



}
