/*
 * Runs one round of a memory game with fourteen hidden numbers that the player must click in
 * ascending order. Start hides the grid and starts DealRound, which waits, shows fourteen random
 * numbers for two seconds, then covers them and makes the buttons clickable. Each click reveals a
 * number through its ButtonNClick handler and records the button's name through btnClick. After
 * the fourteenth click, CompareNumbers checks the order and then either shows the continue button,
 * reloads the round, or ends the game. The remaining turns live in a static field and pass to the
 * next scene through the PlayerPrefs key "AttemptsLeft".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class GenerateNumbersLevel12 : MonoBehaviour {

	/// <summary>
	/// Looked up by name in Start; its countDownDone flag decides whether DealRound deals a round
	/// at all.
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
    public Button button;
	private Button b;
	public Text chances ;
	public GameObject wrongClick;
	public GameObject correctClick;
	public Image timer;
    /// <summary>
    /// Number labels, one per button. They are empty while the cards are covered and refilled from
    /// the temp fields on reveal.
    /// </summary>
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
    /// <summary>
    /// Counts btnClick calls in this scene instance. It starts at zero again whenever the scene is
    /// reloaded, because a new component is created.
    /// </summary>
    private int count;
	/// <summary>
	/// Static, so the value survives the reload of Main12 after a failed round. Start overwrites it
	/// from "AttemptsLeft" when that key exists.
	/// </summary>
	private static int noofchances=3;	
	/// <summary>
	/// Clicked button names joined in click order. CompareNumbers expects each name to be exactly
	/// eight characters long.
	/// </summary>
	private string str=string.Empty;
	private string msg=string.Empty;
	/// <summary>
	/// Two-character suffixes cut from str, one per click position.
	/// </summary>
	private string index1;
	private string index2;
    private string index3;
    private string index4;
    private string index5;
    private string index6;
    private string index7;
    private string index8;
    private string index9;
    private string index10;
    private string index11;
    private string index12;
    private string index13;
    private string index14;
    /// <summary>
    /// Numbers in the order the player clicked them; comp1 is the first click.
    /// </summary>
    private int comp1;
	private int comp2;
    private int comp3;
    private int comp4;
    private int comp5;
    private int comp6;
    private int comp7;
    private int comp8;
    private int comp9;
    private int comp10;
    private int comp11;
    private int comp12;
    private int comp13;
    private int comp14;
    private string no1;
    /// <summary>
    /// Card images that get the cover sprite after memorising and lose it on reveal.
    /// </summary>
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
    /// <summary>
    /// Generated numbers, each drawn from its own band of ten.
    /// </summary>
    private int num1;
    private int num2;
    private int num3;
    private int num4;
    private int num5;
    private int num6;
    private int num7;
    private int num8;
    private int num9;
    private int num10;
    private int num11;
    private int num12;
    private int num13;
    private int num14;
    /// <summary>
    /// Copies of the numbers kept after the labels are cleared. The reveal handlers and the
    /// fourteenth comparison read these.
    /// </summary>
    private int temp1;
    private int temp2;
    private int temp3;
    private int temp4;
    private int temp5;
    private int temp6;
    private int temp7;
    private int temp8;
    private int temp9;
    private int temp10;
    private int temp11;
    private int temp12;
    private int temp13;
    private int temp14;

    void Start()
    {
        // LoadLevel11 writes this key before changing scene. Deleting it right after reading means
        // a plain reload of this scene keeps the static value instead.
        if (PlayerPrefs.HasKey("AttemptsLeft"))
        {
            noofchances = PlayerPrefs.GetInt("AttemptsLeft");
            PlayerPrefs.DeleteKey("AttemptsLeft");
        }

        // Everything stays hidden until DealRound deals the numbers.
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
        // Must be assigned before StartCoroutine. DealRound reads GMS.countDownDone in its first
        // step, and that step runs immediately inside the StartCoroutine call.
        GMS = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        StartCoroutine(DealRound());
        timer.gameObject.SetActive(true);
        chances.text = "Turns Left: " + noofchances.ToString();
    }

    IEnumerator DealRound()
    {
		// If the countdown is already flagged done, the coroutine ends at once and the buttons
		// stay hidden.
		if(!GMS.countDownDone){
			yield return new WaitForSeconds(4);
			// Random.Range with int arguments excludes its maximum, so num3 falls in 1..9, num4 in
			// 11..19, num1 in 21..29, and so on up to num14 in 131..139. The bands never overlap,
			// so no two numbers tie.
			num3 = Random.Range(1,10);
            num4 = Random.Range(11, 20);
            num1 = Random.Range(21, 30);
            num2 = Random.Range(31, 40);
            num5 = Random.Range(41, 50);
            num6 = Random.Range(51, 60);
            num8 = Random.Range(61, 70);
            num9 = Random.Range(71, 80);
            num7 = Random.Range(81, 90);
            num10 = Random.Range(91, 100);
            num11 = Random.Range(101, 110);
            num12 = Random.Range(111, 120);
            num13 = Random.Range(121, 130);
            num14 = Random.Range(131, 140);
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
            // Visible but not clickable while the numbers are on show.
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

            // The numbers stay readable for two seconds.
            yield return new WaitForSeconds(2);
			// Copied before the labels are cleared, because the labels are the only other place
			// the numbers were shown.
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
            // Covers every card with the sprite loaded from Resources path "1".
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
            // Clicking is only allowed once the cards are covered.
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
            timer.gameObject.SetActive(false);
        }
    }

	public void btnClick()
	{
		// Names are recorded only for the first fourteen calls, and the comparison fires exactly
		// on the fourteenth. Any later calls just raise count.
		count++;
		if(count<=14)
		{		
			// currentSelectedGameObject is the object the EventSystem selected for this click, so
			// its name identifies the pressed button.
			str=str+EventSystem.current.currentSelectedGameObject.name;	
		}	

		if(count==14)
			CompareNumbers();
	}

    public void CompareNumbers()
    {
        // Offsets step by eight and take characters 6–7 of each name. For example,
        // "Button03Button04…" gives index1 "03" and index2 "04". Names of any other length would
        // shift every later offset.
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
        // Finds the object named "Button" plus the suffix and parses the text of the first Text
        // component under it.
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

        // The fourteenth value comes from the temp field matching the last name's suffix instead
        // of a label. The final else covers "Button14" and any other ending.
        if (str.EndsWith("Button01"))
        {
            comp14 = temp1;
        }
        else if (str.EndsWith("Button02"))
        {
            comp14 = temp2;
        }
        else if (str.EndsWith("Button03"))
        {
            comp14 = temp3;
        }
        else if (str.EndsWith("Button04"))
        {
            comp14 = temp4;
        }
        else if (str.EndsWith("Button05"))
        {
            comp14 = temp5;
        }
        else if (str.EndsWith("Button06"))
        {
            comp14 = temp6;
        }
        else if (str.EndsWith("Button07"))
        {
            comp14 = temp7;
        }
        else if (str.EndsWith("Button08"))
        {
            comp14 = temp8;
        }
        else if (str.EndsWith("Button09"))
        {
            comp14 = temp9;
        }
        else if (str.EndsWith("Button10"))
        {
            comp14 = temp10;
        }
        else if (str.EndsWith("Button11"))
        {
            comp14 = temp11;
        }
        else if (str.EndsWith("Button12"))
        {
            comp14 = temp12;
        }
        else if (str.EndsWith("Button13"))
        {
            comp14 = temp13;
        }
        else
            comp14 = temp14;
		Debug.Log(comp1+" "+comp2+" "+comp3+" "+comp4+" "+comp5+" "+comp6+" "+comp7+" "+comp8+" "+comp9+" "+comp10+" "+comp11+" "+comp12+" "+comp13+" "+comp14);
		// Passes only if the values never decrease. Because the bands are disjoint, exactly one
		// click order wins: buttons 03, 04, 01, 02, 05, 06, 08, 09, 07, 10, 11, 12, 13, 14. For
		// example, 5, 12, 27, … succeeds, while clicking 01 (27) before 04 (12) fails.
		if(comp1<=comp2 && comp2<=comp3 && comp3<=comp4 && comp4<=comp5 && comp5<=comp6 && comp6<=comp7 && comp7<=comp8 && comp8<=comp9 && comp9<=comp10 && comp10<=comp11 
		   && comp11<=comp12 && comp12<=comp13 && comp13<=comp14)
			msg="You have completed successfully";
		else
		{
			// A wrong order costs one turn.
			wrongClick.GetComponent<AudioSource>().Play();
			msg="You failed";
			noofchances--;				
		}
		
		message.text=msg;	
		chances.text="Turns Left: "+noofchances;

		// Branches on the message text. A failure with turns left reloads the round; for example,
		// 3 becomes 2 and the scene reloads. A failure that brings the turns to 0 falls through to
		// game over.
		if(msg=="You failed" && noofchances>=1)
		{	
			StartCoroutine(RestartLevel());
		}
		else if(msg=="You have completed successfully")		
		{
			correctClick.GetComponent<AudioSource>().Play();
			button.gameObject.SetActive(true);
		}			
		else
		{			
			// Sets "Restart1" to 3 and "Level" to 11 in PlayerPrefs before showing the summary.
			// noofchances itself stays at 0.
			PlayerPrefs.SetInt("Restart1",3);		
			message.text="Game Over";
			PlayerPrefs.DeleteKey("Level");	
			PlayerPrefs.SetInt("Level",11);	
            StartCoroutine(GameOverRestart());
		}		
	}

	/// <summary>
	/// The one-second delay leaves "Game Over" readable before the Summary scene loads.
	/// </summary>
	IEnumerator GameOverRestart()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Summary");
    }

	/// <summary>
	/// Reloading Main12 creates a fresh component, so count and str start over while the static
	/// turn count is kept.
	/// </summary>
	IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Main12");
    }
		
	/// <summary>
	/// Swaps the cover sprite, shows the stored number in the label, and disables the Button
	/// component so it stops invoking its click events. Each of the fourteen handlers follows this
	/// pattern for its own card.
	/// </summary>
	public void Button1Click()
	{
        b1.sprite = Resources.Load<Sprite>("");
        img1.text = temp1.ToString();
		but1.enabled=false;
	}
	public void Button2Click()
	{
        b2.sprite = Resources.Load<Sprite>("");
        img2.text = temp2.ToString();
		but2.enabled=false;
	}
	public void Button3Click()
	{
        b3.sprite = Resources.Load<Sprite>("");
        img3.text = temp3.ToString();
		but3.enabled=false;
	}
	public void Button4Click()
	{
        b4.sprite = Resources.Load<Sprite>("");
        img4.text = temp4.ToString();
		but4.enabled=false;
	}
    public void Button5Click()
    {
        b5.sprite = Resources.Load<Sprite>("");
        img5.text = temp5.ToString();
        but5.enabled = false;
    }
    public void Button6Click()
    {
        b6.sprite = Resources.Load<Sprite>("");
        img6.text = temp6.ToString();
        but6.enabled = false;
    }
    public void Button7Click()
    {
        b7.sprite = Resources.Load<Sprite>("");
        img7.text = temp7.ToString();
        but7.enabled = false;
    }
    public void Button8Click()
    {
        b8.sprite = Resources.Load<Sprite>("");
        img8.text = temp8.ToString();
        but8.enabled = false;
    }
    public void Button9Click()
    {
        b9.sprite = Resources.Load<Sprite>("");
        img9.text = temp9.ToString();
        but9.enabled = false;
    }
    public void Button10Click()
    {
        b10.sprite = Resources.Load<Sprite>("");
        img10.text = temp10.ToString();
        but10.enabled = false;
    }
    public void Button11Click()
    {
        b11.sprite = Resources.Load<Sprite>("");
        img11.text = temp11.ToString();
        but11.enabled = false;
    }
    public void Button12Click()
    {
        b12.sprite = Resources.Load<Sprite>("");
        img12.text = temp12.ToString();
        but12.enabled = false;
    }
    public void Button13Click()
    {
        b13.sprite = Resources.Load<Sprite>("");
        img13.text = temp13.ToString();
        but13.enabled = false;
    }
    public void Button14Click()
    {
        b14.sprite = Resources.Load<Sprite>("");
        img14.text = temp14.ToString();
        but14.enabled = false;
    }

    /// <summary>
    /// Saves the remaining turns under "AttemptsLeft" so the next scene's Start can pick them up,
    /// then loads Main13.
    /// </summary>
    public void LoadLevel11()
    {
        PlayerPrefs.SetInt("AttemptsLeft", noofchances);
        SceneManager.LoadScene("Main13");
    }
}
