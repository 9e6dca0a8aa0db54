using UnityEngine;

/// <summary>
/// Holds the countDownDone flag that GenerateNumbers reads before it starts a round.
/// </summary>
public class GameManagerScript : MonoBehaviour
{

    public bool countDownDone;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
