/*
 * Each frame, copies the score and swap counts into Text fields and shows one timed message about
 * the last word played. Other code raises isNotAWord, playedWord or playedMinWord, together with
 * wordText, wordPts and letsToAdd. Update turns that flag into wordPlayText and restarts
 * activeTimer. After about 3 seconds it clears the message, the flags and WordCheck.isAWord. Two
 * coroutines show bag add and remove messages in updateMessage1 for a given number of seconds.
 * WordCheck and BoardSpawn must be on this GameObject.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    public string wordText;
    public int wordPts;
    public int letsToAdd;
    public bool isNotAWord;

    private bool timerBool;
    private float activeTimer;

    public Text scoreString;
    public Text wordScoreString;
    public Text noLettString;
    public Text noLettTitle;
    public Text noExchangeString;
    public Text scoreTitle;
    public Text combos;
    public Text updateMessage1;
    public Text updateMessage2;
    public Text updateMessage3;
    public Text debugMessage;
    public Text debugWordPoten;
    public Text wordPlayText;
    public Text debugText;
    public Text endGameMessage;
    public Text noHighScore;
    public Text receivedHighScore;
    public Text wordsPlayedText;
    public GameObject swapButton;
    public GameObject tempCurrLetter;
    public GameObject temp1;
    public GameObject temp2;
    public GameObject temp3;
    public GameObject temp4;
    public GameObject curr;
    public Camera mainCam;

    public Text num3;
    public Text num4;
    public Text num5;
    public Text num6;
    public Text num7;
    public Text num8;
    public Text numTot;

    public Text strNum3;
    public Text strNum4;
    public Text strNum5;
    public Text strNum6;
    public Text strNum7;
    public Text strNum8;
    public Text strNumTot;

    public Text totalSwaps;
    public Text totalSwapTitle;
    public Text totalScore;
    public Text totalScoreTitle;

    public Text nameWordsPlayed;

    private string tempMsg1;
    private string tempMsg2;
    private Text noLetterString;

    private int scoreUI;
    private int noLetterUI;
    private int wordScoreUI;
    private int noExchangeUI;

    public int addLetterInt;
    public int loseLetterInt;

    public float timerAddUpdate1;
    public float timerAddUpdate2;
    public float timerAddUpdate3;
    public float timerRemoveUpdate1;
    public float timerRemoveUpdate2;
    public float timerRemoveUpdate3;

    private bool displayUpdateMessageAdd;
    private bool displayUpdates;
    private bool displayMinUpdate;
    private bool displayWordUpdate;

    public bool displayMessage;

    public bool playedWord;
    public bool playedMinWord;

    private WordCheck wordCheck;
    private BoardSpawn boardSpawn;

    // Use this for initialization
    void Start ()
    {
        wordCheck = this.gameObject.GetComponent<WordCheck>();

        boardSpawn = this.gameObject.GetComponent<BoardSpawn>();

        displayUpdateMessageAdd = false;

        timerAddUpdate1 = 0;
        timerAddUpdate2 = 0;
        timerAddUpdate3 = 0;

        timerRemoveUpdate1 = 0;
        timerRemoveUpdate2 = 0;
        timerRemoveUpdate3 = 0;

        tempCurrLetter = null;

        displayUpdates = false;
        activeTimer = 0;
        displayMessage = false;
        isNotAWord = false;
        timerBool = false;

        wordPts = 0;
        letsToAdd = 0;


        // The text rects are placed at fixed positions and sizes once, at startup.
        scoreTitle.rectTransform.position = new Vector3(-6.2f, 16.7f, 0);
        scoreTitle.rectTransform.sizeDelta = new Vector2(6, 2);
        
        scoreString.rectTransform.position = new Vector3(-7.5f, 12.8f, 0);
        scoreString.rectTransform.sizeDelta = new Vector2(8, 8);

        noLettTitle.rectTransform.position = new Vector3(6.4f, 16.7f, 0);
        noLettTitle.rectTransform.sizeDelta = new Vector2(6, 2);

        noLettString.rectTransform.position = new Vector3(5.1f, 12.8f, 0);
        noLettString.rectTransform.sizeDelta = new Vector2(8, 8);

        wordPlayText.rectTransform.position = new Vector3(-0.1f, 18.9f, 0);
        wordPlayText.rectTransform.sizeDelta = new Vector2(20, 4);

    }

    // Update is called once per frame
    void Update ()
    {
        // Only when scoreTitle sits at this screen-proportional point does the swap button turn
        // blue and the exchange count move onto it. Vector3 == allows only a tiny difference.
        if(scoreTitle.transform.position == new Vector3(0.45f * Screen.width, 0.95f * Screen.height, 0))
        {
            swapButton.GetComponent<SpriteRenderer>().color = Color.blue;
            noExchangeString.transform.position = swapButton.transform.position;
        }

        scoreUI = wordCheck.totalScore;
        wordScoreUI = wordCheck.wordScore;
        // The letter count is the bag plus the letters still to add, so 20 + 3 shows 23.
        noLetterUI = boardSpawn.numberOfLetters + boardSpawn.numberOfLettersToAdd;
        noExchangeUI = wordCheck.numOfExchanges;

        scoreTitle.text = "Score: ";
        scoreString.text = " " + scoreUI.ToString();
        noLettTitle.text = "No. Letters: ";
        noLettString.text = " " + noLetterUI.ToString();

        // noLettTitle and noLettString are written twice each frame, and the swap count written
        // below is the text that shows.
        noExchangeUI = wordCheck.totalNumberOfSwaps;

        noLettTitle.text = "No. Swaps: ";
        noLettString.text = " " + noExchangeUI.ToString();
        
        if(isNotAWord)
        {
            displayWordUpdate = true;
        }

        // isNotAWord is turned into a message through displayWordUpdate, and both flags are
        // cleared once the text is set.
        if(displayWordUpdate)
        {
            wordPlayText.text = wordText + " isn't found in our dictionary.";
            activeTimer = 0;
            wordPlayText.enabled = true;
            displayWordUpdate = false;
            isNotAWord = false;
        }

        if(playedWord)
        {
            wordPlayText.text = "You played " + wordText + " for " + wordPts + " points.";
            activeTimer = 0;
            wordPlayText.enabled = true;
            playedWord = false;
        }

        // This block runs after the playedWord block, so if both flags are set in one frame, the
        // swap version of the message wins.
        if (playedMinWord)
        {
            wordPlayText.text = "You played " + wordText + " for " + wordPts + " points and " + letsToAdd + " swap(s).";
            activeTimer = 0;
            wordPlayText.enabled = true;
            playedMinWord = false;
            playedWord = false;
        }

        if(activeTimer > 3.5)
        {
            activeTimer = 0;
            wordPlayText.enabled = false;
        }

        // timerBool keeps the timer counting each frame while the message is enabled.
        if(wordPlayText.enabled)
        {
            timerBool = true;
        }
        if(timerBool)
        {
            activeTimer += Time.deltaTime;
        }

        // While no message is up, activeTimer is 0 or already past 3, so this reset runs every
        // idle frame. wordText and wordPts are cleared here, so they must be set together with a
        // flag before this Update runs. The flags are read above before the reset, so a flag set
        // between frames is never lost. activeTimer is not zeroed here, so an expired value such
        // as 3.02 stays until the next message sets it to 0.
        if(activeTimer > 3 || activeTimer == 0)
        {
            //Message has been shown, now make it disappear and have all respective variables revert back to its original values
            timerBool = false;
            wordCheck.isAWord = false;
            isNotAWord = false;
            displayMessage = false;
            playedMinWord = false;
            playedWord = false;
            displayWordUpdate = false;
            wordPlayText.enabled = false;
            wordPlayText.text = string.Empty;
            wordText = string.Empty;
            wordPts = 0;
        }
    }

    //run by StartCoroutine: the message stays up timeLimit seconds, one frame a pass
    public IEnumerator AddLettersMessage(int numOfLets, int timeLimit)
    {
        // For example, timeLimit 2 at 60 frames per second keeps the text up for about 120 frames.
        // Both coroutines write updateMessage1, so if both run at once they overwrite each other,
        // and the first to finish clears the text.
        for(float timer = 0; timer < timeLimit; timer += Time.deltaTime)
        {
            updateMessage1.text = "Added " + numOfLets.ToString() + " letters to your bag!";
            yield return null;
        }
        updateMessage1.text = string.Empty;
    }

    //run by StartCoroutine: the message stays up timeLimit seconds, one frame a pass
    public IEnumerator RemoveLettersMessage(int numOfLets, int timeLimit)
    {
        for (float timer = 0; timer < timeLimit; timer += Time.deltaTime)
        {
            updateMessage1.text = "Removed " + numOfLets.ToString() + " letters from your bag!";
            yield return null;
        }
        updateMessage1.text = string.Empty;
    }
}
