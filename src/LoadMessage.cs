/*
 * Shows the end-of-game summary. It reads the saved Level value and writes a matching brain
 * percentage and mental age into the Summary text. Higher values give younger ages, from 110.7
 * years at 0 down to 10 years at 13. When the key is missing, or holds a value outside 0 to 13,
 * the text keeps whatever the scene set.
 */
using UnityEngine;


using UnityEngine.UI;


 

public class LoadMessage : MonoBehaviour
{


    /// <summary>
    /// The Level value saved at game over. GenerateNumbersLevel9 saves 8 here, which selects the
    /// 19-year, 7.6% message.
    /// </summary>
    int levelFailed;

    public Text Summary;


    // Use this for initialization

    void Start()
    {


        // The key is read but not removed here, so every later visit shows the same result until
        // some level saves a new value.
        if (PlayerPrefs.HasKey("Level"))
        {
            levelFailed = PlayerPrefs.GetInt("Level");

            // Each value gets its own check, and only one can match, so the order of these blocks
            // does not change the result.
            if (levelFailed == 0)
            {
                Summary.text = "Your Brain is Functioning at 1%.\nGive it another try.\nYour Mental Age is 110.7 Years";
            }

            if (levelFailed == 1)
            {
                Summary.text = "You can do much better.\nYour Brain is Functioning at 2%.\nYour Mental Age is 93.3 Years";
            }



            if (levelFailed == 2)
            {
                Summary.text = "You are beginning to improve.\nYour Brain is Functioning at 3%.\nYour Mental Age is 78.6 Years";
            }



            // From 3 onward the mental-age line comes before the percentage line, the reverse of
            // the messages for 0 to 2.
            if (levelFailed == 3)
            {
                Summary.text = "You have done well.\nYour Mental Age is 50.6 years.\nYour brain is functioning at 4%";
            }



            if (levelFailed == 4)
            {
                Summary.text = "You have started doing really well.\nYour Mental Age is 35.5 years.\nYour brain is functioning at 5%";
            }


            if (levelFailed == 5)
            {
                Summary.text = "You have fantastic memory.\nYour brain is functioning at 6%.\nYour mental age is 30.1 years";
            }



            if (levelFailed == 6)
            {
                Summary.text = "You are playing absolutely superb.\nYour brain is functioning at 7%.\nYour mental age is 25 years";
            }


            if (levelFailed == 7)
            {
                Summary.text = "You are one amongst a small Elite group.\nYour brain is functioning at 7.3%.\nYour mental age is 22 years";
            }



            if (levelFailed == 8)
            {
                Summary.text = "Very Few have reached this far.\nYour brain is functioning at 7.6%.\nYour mental age is 19 years";
            }




            if (levelFailed == 9)
            {
                Summary.text = "You should be proud of yourself.\nYour brain is functioning at 7.9%.\nYour mental age is 17 years";
            }


            if (levelFailed == 10)
            {
                Summary.text = "If you are here then consider yourself special.\nYour brain is functioning at 8.3%.\nYour mental age is 15 years";
            }


            if (levelFailed == 11)
            {
                Summary.text = "You can do the impossible.\nYour brain is functioning at 8.6%.\nYour mental age is 13 years";
            }

            if (levelFailed == 12)
            {
                Summary.text = "You can create history with one more try.\nYour brain is functioning at 8.9%.\nYour mental age is 11 years";
            }


            if (levelFailed == 13)
            {
                Summary.text = "You are an absolute Genius.\nYour brain is functioning at 9.5%.\nYour mental age is 10 years";
            }


        }
    }

}
