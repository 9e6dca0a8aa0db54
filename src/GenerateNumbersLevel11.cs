using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs one level of thirteen hidden numbers. The player must reveal them from smallest to largest;
/// a wrong order costs a turn, and with no turns left the game goes to the summary screen.
/// </summary>
public class GenerateNumbersLevel11 : MonoBehaviour
{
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

    Button b;
    int count;
    string index1; string index2; string index3; string index4; string index5; string index6; string index7; string index8; string index9; string index10; string index11; string index12; string index13;
    int comp1; int comp2; int comp3; int comp4; int comp5; int comp6; int comp7; int comp8; int comp9; int comp10; int comp11; int comp12; int comp13;
    /// <summary>
    /// Because this is static, the count survives the reload of Main11 in RestartLevel within one
    /// session. A failure therefore still counts after the level starts again.
    /// </summary>
    static int noofchances = 3; //we are decrementing the number of attempts for every failure of each stage in a level.
    string no1;

    //images for images buttons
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

    //generate numbers
    int num1; int num2; int num3; int num4; int num5; int num6; int num7; int num8; int num9; int num10; int num11; int num12; int num13;
    //stores original values of those 13 random numbers
    int temp1; int temp2; int temp3; int temp4; int temp5; int temp6; int temp7; int temp8; int temp9; int temp10; int temp11; int temp12; int temp13;
    /// <summary>
    /// Each button name is eight characters ("Button" plus two digits), so after 13 clicks this
    /// string is 104 characters long. CompareNumbers relies on that fixed width.
    /// </summary>
    string str = string.Empty; //string str stores the 13 buttons that are pressed in order
    string msg = string.Empty;

    
    void Start() //Very first method to load so everything is done
    {
        //checks if there is any key stored in PlayerPrefs.If yes then restores the number of attempts and deletes the key 
        if (PlayerPrefs.HasKey("AttemptsLeft"))
        {
            // The count handed over by LoadLevel10 in the previous scene replaces the static
            // value. The key is deleted so a later load of this scene does not reuse a stale
            // count.
            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            PlayerPrefs.DeleteKey("AttemptsLeft");
        }

        but1.gameObject.SetActive(false); //not displaying buttons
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
        button.gameObject.SetActive(false);

        //not displaying leveled images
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

        //GMS for Game manager script class
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        timer.gameObject.SetActive(true);

        //to display chances remaining
        chances.text = "Turns Left: " + noofchances.ToString();
    }
    IEnumerator DealRound()
    {
        // When countDownDone is already true, nothing is generated and the buttons stay hidden.
        if (GMS.countDownDone == false)
        {
            // The first four seconds pass with the buttons hidden and the timer showing.
            yield return new WaitForSeconds(4f);
            // Random.Range with ints excludes its upper bound, so each value falls in its own band
            // (1-9, 11-19, ... 121-129). The bands never overlap, so no two numbers tie. The
            // correct order is always buttons 3, 4, 1, 2, 5, 6, 8, 9, 7, 10, 11, 12, 13, whatever
            // values are drawn.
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

            but1.gameObject.SetActive(true); //displaying buttons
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

            //not clickable buttons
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

            //displaying leveled images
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

            //assigning random numbers created above to the buttons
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

            // This is how long the numbers stay visible before they are hidden.
            yield return new WaitForSeconds(2f);
            // The numbers are copied before the texts are cleared, because the click handlers
            // later show the number again from these copies.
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

            b1.sprite = Resources.Load<Sprite>("1"); //image 1 is set for all buttons. so user should rely on his memory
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

            //now buttons are clickable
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

            timer.gameObject.SetActive(false);
        }
    }

    //register button from 01 to 13
    public void btnClick() 
    {
        // The count keeps rising after 13, but only the first 13 names are appended.
        // CompareNumbers runs exactly once, on the thirteenth click.
        count = count + 1;
        if (count <= 13)
        {
            
            //buttons pressed is stored in order in string "str"
            str = str + UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name ;
        }
        if (count == 13)
        {
            CompareNumbers();
        }
    }

    public void CompareNumbers() //To match order of the numbers on the screen and the order in which the buttons are clicked
    //If win, we go to the next level logic. If lost, we go to the summary screen.
    
    {
        // Click k's two digits sit at offset 6 + 8*(k-1). Click 1 is at 6 and click 13 is at 102,
        // the last two characters of the 104 character string.
        index1 = str.Substring(6, 2); //Substring gets the last two letters and store it in index1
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
        //string str will look like this: "Button03Button05Button12Button07Button13Button02Button01Button06Button10Button11Button09Button08Button04"

        //GameObject.Find gives access to buttons that are clicked.In this case to the buttons over which the mouse is clicked
        //GetComponentInChildren gets access to texts.In this case the numbers which are there on each buttons
        //second "text" refers to GUI Text
        comp1 = int.Parse(GameObject.Find("Button" + index1).GetComponentInChildren<Text>().text); //comparing the numbers as the buttons the clicked in the order in which they were clicked.Index1 has the last two letters of buttons named "Button01","Button02".So here we get access only to index1 refering "button01" or "button02" or "button03"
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

        //the last clicked button is identified by the end of the string
        if (str.EndsWith("Button01"))
        {
            comp13 = temp1;
        }
        else if (str.EndsWith("Button02"))
        {
            comp13 = temp2;
        }
        else if (str.EndsWith("Button03"))
        {
            comp13 = temp3;
        }
        else if (str.EndsWith("Button04"))
        {
            comp13 = temp4;
        }
        else if (str.EndsWith("Button05"))
        {
            comp13 = temp5;
        }
        else if (str.EndsWith("Button06"))
        {
            comp13 = temp6;
        }
        else if (str.EndsWith("Button07"))
        {
            comp13 = temp7;
        }
        else if (str.EndsWith("Button08"))
        {
            comp13 = temp8;
        }
        else if (str.EndsWith("Button09"))
        {
            comp13 = temp9;
        }
        else if (str.EndsWith("Button10"))
        {
            comp13 = temp10;
        }
        else if (str.EndsWith("Button11"))
        {
            comp13 = temp11;
        }
        else if (str.EndsWith("Button12"))
        {
            comp13 = temp12;
        }
        else
        {
            comp13 = temp13;
        }

        UnityEngine.Debug.Log(comp1 + " " + comp2 + " " + comp3 + " " + comp4 + " " + comp5 + " " + comp6 + " " + comp7 + " " + comp8 + " " + comp9 + " " + comp10 + " " + comp11 + " " + comp12 + " " + comp13);
        // Ties would pass with <=, but the separate bands make every value distinct, so only
        // strict ascending order succeeds.
        if (comp1 <= comp2 && comp2 <= comp3 && comp3 <= comp4 && comp4 <= comp5 && comp5 <= comp6 && comp6 <= comp7 && comp7 <= comp8 && comp8 <= comp9 && comp9 <= comp10 && comp10 <= comp11 && comp11 <= comp12 && comp12 <= comp13)
        {
            msg = "You have completed successfully";
        }
        else
        {
            wrongClick.GetComponent<AudioSource>().Play();
            msg = "You failed";
            // The count can reach zero here, which sends the flow to the game over branch below.
            noofchances--;
        }

        message.text = msg;
        chances.text = "Turns Left: " + noofchances.ToString(); //To display remaining chances

        // The branches test the message text, so any edit to the wording of msg must be made in
        // these checks as well.
        if (msg == "You failed" && noofchances >= 1)
        {
            StartCoroutine(RestartLevel()); //restarting the level if you still have chances
        }
        else if (msg == "You have completed successfully")
        {
            correctClick.GetComponent<AudioSource>().Play();
            button.gameObject.SetActive(true); //Next stage button is displayed when you succeed in this stage. Click on it to go to the next stage
        }
        else
        {
            // When the next level starts it checks these preferences, per the note on this line.
            PlayerPrefs.SetInt("Restart1", 3); //PlayerPrefs is a small database to store key values.Here we are creating a new key "Restart1" and setting it to 3.If we launch a new level these prefrerences will be checked
            message.text = "Game Over";
            PlayerPrefs.DeleteKey("Level"); //deleting the level key from PlayerPrefs and storing the same key "Level" again but with a value of 10 in the below statement
            // A new game starts from the stored level value of 10.
            PlayerPrefs.SetInt("Level", 10); //new game will be started from level 10(game is built that way) with a value 10 against the key "Level" in PlayerPrefs
            StartCoroutine(GameOverRestart());
        }
    }
    
    IEnumerator GameOverRestart() //game over, we go to the summary screen of the game
    {
        // The one second delay gives the player time to see "Game Over" before the summary scene
        // loads.
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Summary");
    }

    //We create this method if user fails with chances left
    IEnumerator RestartLevel() //it will come to this level again if it fails in one stage
    {
        // The same scene is reloaded, so this level's numbers are drawn again. The static turn
        // count carries the failure into the new attempt.
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main11");
    }

    //shows numbers when clicked on each button
    public void Button1Click()
    {
        // The tile image is replaced so the number underneath shows through.
        b1.sprite = Resources.Load<Sprite>(string.Empty); //removed the image
        img1.text = temp1.ToString(); //assigned number 
        // Disabling the Button component blocks further clicks on this tile, so each tile normally
        // adds its name to str only once.
        but1.enabled = false; //button is no longer clickable when clicked on 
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
    public void Button12Click()
    {
        b12.sprite = Resources.Load<Sprite>(string.Empty);
        img12.text = temp12.ToString();
        but12.enabled = false;
    }
    public void Button13Click()
    {
        b13.sprite = Resources.Load<Sprite>(string.Empty);
        img13.text = temp13.ToString();
        but13.enabled = false;
    }
    public void LoadLevel10()
    {
        // Saving the count under "AttemptsLeft" lets the next scene's Start restore it. The Start
        // in this class reads and then deletes the same key.
        PlayerPrefs.SetInt("AttemptsLeft", noofchances); //PlayerPrefs is a small database to store key values.So we can use the operation in the next stage
        SceneManager.LoadScene("Main12");
    }
}
