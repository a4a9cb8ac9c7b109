/*
 * An undo button for the last swap that unlocks once numOfWords passes 2. numOfWords is a public
 * counter that this class only resets to 0. Bars one to three light as it reaches 1, 2 and 3, and
 * the button turns opaque above 2. Releasing over the button with both stored letters set and the
 * button unlocked sends WordCheck an exchange of those letters. Each letter goes to the other's
 * stored position. The undo also counts a swap in WordCheck, resets numOfWords and takes one from
 * HighScoreScript.numberOfSwaps.
 */
using UnityEngine;

public class UndoSwapScript : MonoBehaviour {

    private Ray mouseRay;
    private RaycastHit2D mouseRaycast;

    public int numOfWords;

    public GameObject letterOne;
    public GameObject letterTwo;

    public Vector3 letterOnePos;
    public Vector3 letterTwoPos;

    public GameObject boardObj;
    private WordCheck wrdChk;

    private HighScoreScript highScore;

    public bool undoTrue;

    private Color prevColor;
    private Color blueButtonColor = new Color(211.0f / 255.0f, 215.0f / 255.0f, 221.0f / 255.0f);
    private Ray fingerRay;
    private RaycastHit2D fingerRaycast;

    public GameObject bar1;
    public GameObject bar2;
    public GameObject bar3;

    // Use this for initialization
    void Start ()
    {
        bar1.active = false;
        bar2.active = false;
        bar3.active = false;
            
        numOfWords = 0;
        letterOne = null;
        letterTwo = null;

        undoTrue = false;

        highScore = GameObject.FindGameObjectWithTag("HighScore").GetComponent<HighScoreScript>();

        prevColor = this.gameObject.GetComponent<SpriteRenderer>().color;
        wrdChk = boardObj.GetComponent<WordCheck>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Bars stay lit until the undo fires. Counts of 1, 2, 3 on successive frames light bar1,
        // bar2 and bar3 in turn, while a jump straight from 0 to 3 lights only bar3.
        if (numOfWords == 1)
        {
            bar1.active = true;
        }
        else if(numOfWords == 2)
        {
            bar2.active = true;
        }
        else if (numOfWords == 3)
        {
            bar3.active = true;
        }

        if(numOfWords > 2)
        {
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            // Below 3 words the button is grey at alpha 85/255, otherwise it is opaque white.
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(216.0f / 255.0f, 216.0f / 255.0f, 216.0f / 255.0f, 85.0f / 255.0f);
        }

        // While the pointer is held on an unlocked button, the pressed colour replaces the colour
        // set above for that frame.
        if(Input.GetMouseButton(0) && numOfWords > 2)
        {
            fingerRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            fingerRaycast = Physics2D.GetRayIntersection(fingerRay, Mathf.Infinity);

            if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == this.gameObject)
            {
                this.gameObject.GetComponent<SpriteRenderer>().color = blueButtonColor;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

            // Only the release point is tested, so a press that starts elsewhere and is released
            // on the button still triggers the undo.
            if(mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject && letterOne != null && letterTwo != null && numOfWords > 2)
            {
                bar1.active = false;
                bar2.active = false;
                bar3.active = false;

                undoTrue = true;

                wrdChk.exchangeLetters = true;
                wrdChk.firstLetter = letterOne;
                wrdChk.secondLetter = letterTwo;
                // The positions are crossed: the first letter goes to the second letter's stored
                // position, and the second goes to the first's.
                wrdChk.firstLetterPos = letterTwoPos;
                wrdChk.secondLetterPos = letterOnePos;
                wrdChk.totalNumberOfSwaps++;

                numOfWords = 0;

                // An undo raises WordCheck.totalNumberOfSwaps by one while lowering
                // HighScoreScript.numberOfSwaps by one.
                highScore.numberOfSwaps--;


            }
        }
	}
}
