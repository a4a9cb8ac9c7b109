/*
 * Runs the end-of-game screen once WordCheck sets runEndGame. FixedUpdate does a one-time setup
 * that shows the gray and white backgrounds and slides three end objects into place. When the
 * bottom object arrives, it blurs the camera, disables letter colliders and fills UIController's
 * statistics texts from WordCheck and HighScoreScript. Update lays those texts out every frame
 * relative to the white background. Once score checking and name entry are both flagged, Update
 * reloads the scene when the replay button is pressed. Both loops depend on the components cached
 * in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class EndGameScript : MonoBehaviour {

    public GameObject grayBackground;
    public GameObject whiteBackground;
    private GameObject tempBoard;
    public GameObject gameOver;
    private Color finalColor = new Color(1f, 1f, 1f, 1f);
    public GameObject replayButton;
    public GameObject loadingMsg;
    public GameObject debugButtonTest;
    public GameObject graphObj;
    public Text debugTextPos;

    private string tempNameOne = "";
    private string tempNameTwo = "";
    private string tempNameThree = "";
    private string tempNameFour = "";
    private string tempNameFive = "";


    /// <summary>
    /// Target for the one-time setup. Start sets it 42 units below the origin, and the white
    /// background is placed by copying the gray one's position.
    /// </summary>
    private Vector3 grayBackgroundEndPoint;
    private Vector3 whiteBackgroundEndPoint;

    public Canvas gameCanvas;
    /// <summary>
    /// Set true after the one-time setup in FixedUpdate, so that setup does not repeat while
    /// runEndGame stays true.
    /// </summary>
    public bool swipedInGray = false;
    /// <summary>
    /// checkScore and nameEntered must both be true, along with WordCheck.runEndGame, before Update
    /// watches the replay button.
    /// </summary>
    private bool checkScore = false;
    private bool nameEntered = false;
    private bool keyboardOpen = false;

    private Ray fingerRay;
    private Ray mouseRay;
    private RaycastHit2D fingerRaycast;
    private RaycastHit2D mouseRaycast;

    private float tempAlpha;

    public Text nameDisplay;

    public Camera mainCam;

    public GameObject endObjectOne;
    public GameObject endObjectTwo;
    public GameObject endObjectBot;

    /// <summary>
    /// Start records the end objects' scene positions here before they are slid toward their
    /// targets.
    /// </summary>
    public Vector3 objOneSt;
    public Vector3 objTwoSt;
    public Vector3 objBotSt;

    private float totalWords;
    /// <summary>
    /// True from the one-time setup until the bottom end object reaches its target; it drives the
    /// slide in FixedUpdate.
    /// </summary>
    private bool slideEndGame = false;

    private WordCheck wordCheck ; 
    private HighScoreScript highScore;
    private UIController uiControllerVars;
    public firstTime firstTimeScript;
    public TouchScreenKeyboard keyboard;
    private SaveGameInProgress saveGame;
    private bool savedData;
    
    
	// Use this for initialization
	void Start () {
        swipedInGray = false;
        checkScore = false;
        nameEntered = false;
        keyboardOpen = false;
        savedData = false;
        grayBackgroundEndPoint = new Vector3 (0,-42,0);
        slideEndGame = false;
        tempAlpha = 0f;
        objOneSt = endObjectOne.transform.position;
        objTwoSt = endObjectTwo.transform.position;
        objBotSt = endObjectBot.transform.position;

        // The gray background is also deactivated; FixedUpdate reactivates both backgrounds when
        // the end screen starts.
        grayBackground.SetActive (false);
        var tempBlurCover = mainCam.GetComponent("BlurOptimized");
        whiteBackground.GetComponent<SpriteRenderer> ().enabled = false;
        grayBackground.GetComponent<SpriteRenderer> ().enabled = false;
        whiteBackground.GetComponent<BoxCollider2D> ().enabled = false;
        grayBackground.GetComponent<BoxCollider2D> ().enabled = false;



        // GameObject.Find and FindGameObjectWithTag return null when nothing matches, so the
        // chained GetComponent calls throw if the board, the tagged HighScore object or
        // firstTimeCheckGO is absent.
        tempBoard                   = GameObject.Find ("tempBoard");
        wordCheck                   = tempBoard.GetComponent<WordCheck>   ();
        highScore                   = GameObject.FindGameObjectWithTag("HighScore").GetComponent<HighScoreScript>   ();
        uiControllerVars            = tempBoard .GetComponent <UIController > ();
        firstTimeScript             = GameObject.Find ("firstTimeCheckGO").GetComponent<firstTime>();
        saveGame                    = tempBoard.GetComponent<SaveGameInProgress>();
        
	}
	
	/// <summary>
	/// The slide speeds below are scaled by Time.deltaTime, which inside FixedUpdate equals the
	/// fixed timestep.
	/// </summary>
	void FixedUpdate () {

        

        // While runEndGame holds, this block runs on every fixed step and reapplies visibility and
        // colours each time; only the guarded inner part happens once.
        if (tempBoard.GetComponent<WordCheck>().runEndGame == true)
        {
            whiteBackground.SetActive(true);
            grayBackground.SetActive (true);
            whiteBackground.GetComponent<SpriteRenderer>().enabled = true;
            whiteBackground.GetComponent<BoxCollider2D>().enabled = false;

            // The white background is made fully transparent while its renderer is on, and the
            // gray one fully opaque, keeping their existing RGB values.
            tempAlpha = 0;
            whiteBackground.GetComponent<SpriteRenderer>().color = new Color(whiteBackground.GetComponent<SpriteRenderer>().color.r, whiteBackground.GetComponent<SpriteRenderer>().color.g, whiteBackground.GetComponent<SpriteRenderer>().color.b, tempAlpha);
            tempAlpha = 0f;
            grayBackground.GetComponent<SpriteRenderer>().color = new Color(grayBackground.GetComponent<SpriteRenderer>().color.r, grayBackground.GetComponent<SpriteRenderer>().color.g, grayBackground.GetComponent<SpriteRenderer>().color.b, 1f);
            grayBackground.GetComponent<SpriteRenderer>().enabled = true;

            // One-time setup: parks both backgrounds at the end point, enables their colliders,
            // flags score checking, shows the three end objects and starts the slide.
            if (swipedInGray == false)
            {
                grayBackground.transform.position = grayBackgroundEndPoint;
                whiteBackground.transform.position = grayBackground.transform.position;
                swipedInGray = true;
                grayBackground.GetComponent<BoxCollider2D>().enabled = true;
                checkScore = true;
                whiteBackground.GetComponent<BoxCollider2D>().enabled = true;
                endObjectOne.SetActive(true);
                endObjectTwo.SetActive(true);
                endObjectBot.SetActive(true);

                slideEndGame = true;

            }

        }
        // MoveTowards never overshoots, so each object lands exactly on its target; at 8 units per
        // second, an object 16 units away arrives after two seconds of steps.
        if (slideEndGame)
        {
            endObjectOne.transform.position = Vector3.MoveTowards(endObjectOne.transform.position, new Vector3(-5, 16, 0), 8 * Time.deltaTime);
            endObjectTwo.transform.position = Vector3.MoveTowards(endObjectTwo.transform.position, new Vector3(5, 16, 0), 8 * Time.deltaTime);
            endObjectBot.transform.position = Vector3.MoveTowards(endObjectBot.transform.position, new Vector3(3, -27, 0), 10 * Time.deltaTime);

            // Unity's Vector3 equality compares within a tiny tolerance, and MoveTowards returns
            // the target itself on the last step, so this becomes true on arrival; only the bottom
            // object's arrival is checked.
            if (endObjectBot.transform.position == new Vector3(3,-27,0))
            {
                // Everything in this block runs once, since slideEndGame is cleared below.
                mainCam.GetComponent<BlurOptimized>().downsample = 1;
                
                // The gray background moves from its end point at y = -42 to the origin once the
                // slide finishes.
                grayBackground.SetActive(true);
                grayBackground.transform.position = new Vector3 (0,0,0); 
                slideEndGame = false;
                uiControllerVars.wordsPlayedText.enabled = true;
                uiControllerVars.totalScoreTitle.enabled = true;
                uiControllerVars.totalSwapTitle.enabled = true;
                uiControllerVars.strNumTot.enabled = true;
                uiControllerVars.strNum3.enabled = true;
                uiControllerVars.strNum4.enabled = true;
                uiControllerVars.strNum5.enabled = true;
                uiControllerVars.strNum6.enabled = true;
                uiControllerVars.strNum7.enabled = true;
                uiControllerVars.strNum8.enabled = true;
                uiControllerVars.totalScore.enabled = true;
                uiControllerVars.totalSwaps.enabled = true;
                uiControllerVars.numTot.enabled = true;
                uiControllerVars.num3.enabled = true;
                uiControllerVars.num4.enabled = true;
                uiControllerVars.num5.enabled = true;
                uiControllerVars.num6.enabled = true;
                uiControllerVars.num7.enabled = true;
                uiControllerVars.num8.enabled = true;
                uiControllerVars.nameWordsPlayed.enabled = true;
                // Disables each tagged letter's collider so raycasts no longer hit board letters;
                // a letter without a BoxCollider2D would make GetComponent return null and this
                // line throw.
                foreach (GameObject letter in GameObject.FindGameObjectsWithTag("Letter"))
                {
                    if (letter != null)
                    {
                        letter.GetComponent<BoxCollider2D>().enabled = false;
                    }
                }

                // The heading is set here and placed by Update 37 units above the white
                // background's centre.
                uiControllerVars.nameWordsPlayed.text = "Words Played";



               // Appends one numbered line per played word to the existing text; for example,
               // wordsPlayed CAT and DOGS adds "1. CAT" and "2. DOGS" on separate lines, and an
               // empty list adds nothing.
               for (int x = 0; x < wordCheck.wordsPlayed.Count; x ++)
               {
                   uiControllerVars.wordsPlayedText.text += (x + 1).ToString() + ".";
                   uiControllerVars.wordsPlayedText.text += " " + wordCheck.wordsPlayed[x] + "\n";
               }

                
                // The word count is the sum of HighScoreScript's per-length tallies, not the
                // length of wordsPlayed; totalWords is a float, so the percentage divisions below
                // do not truncate.
                totalWords = highScore.numberOfThree + highScore.numberOfFour + highScore.numberOfFive + highScore.numberOfSix + highScore.numberOfSeven + highScore.numberGreaterSeven;

                // These rectTransform positions hold only until the next Update, which re-places
                // every statistics text relative to the white background each frame.
                uiControllerVars.wordsPlayedText.rectTransform.position = new Vector3(whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y, 0);

                uiControllerVars.totalScoreTitle.text = "Score: ";
                uiControllerVars.totalScoreTitle.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 38, 0);

                uiControllerVars.totalSwapTitle.text = "Number of Swaps Used:";
                uiControllerVars.totalSwapTitle.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 37, 0);

                uiControllerVars.strNumTot.text = "Number of Words Played:";
                uiControllerVars.strNumTot.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 36, 0);

                uiControllerVars.strNum3.text = "% 3 Letter Words:";
                uiControllerVars.strNum3.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 33, 0);

                uiControllerVars.strNum4.text = "% 4 Letter Words:";
                uiControllerVars.strNum4.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 32, 0);

                uiControllerVars.strNum5.text = "% 5 Letter Words:";
                uiControllerVars.strNum5.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 31, 0);


                uiControllerVars.strNum6.text = "% 6 Letter Words:";
                uiControllerVars.strNum6.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 30, 0);

                uiControllerVars.strNum7.text = "% 7 Letter Words:";
                uiControllerVars.strNum7.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 5f, whiteBackground.transform.position.y + 29, 0);

                uiControllerVars.strNum8.text = "% > 7 Letter Words:";
                uiControllerVars.strNum8.rectTransform.position = new Vector3 (whiteBackground.transform.position.x +5f, whiteBackground.transform.position.y +28, 0);

                uiControllerVars.totalScore.text = wordCheck.totalScore.ToString(); 
                uiControllerVars.totalScore.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 20f, whiteBackground.transform.position.y + 36, 0);

                uiControllerVars.totalSwaps.text = highScore. numberOfSwaps.ToString();
                uiControllerVars.totalSwaps.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 20f, whiteBackground.transform.position.y + 35, 0);
              
                // Shown before the zero guard below, so an empty game still displays 0 here.
                uiControllerVars.numTot.text = totalWords.ToString();
                uiControllerVars.numTot.rectTransform.position = new Vector3 (whiteBackground.transform.position.x+ 20f, whiteBackground.transform.position.y + 34, 0);

                //with no words played each share is 0, not 0 / 0
                if (totalWords == 0)
                {
                    totalWords = 1;
                }

                // Percentage with two decimals: 3 three-letter words out of 12 gives 3 / 12 * 100
                // = 25.00.
                uiControllerVars.num3.text = ((highScore.numberOfThree / totalWords) * 100).ToString("F2");
                uiControllerVars.num3.rectTransform.position = new Vector3 (whiteBackground.transform.position.x+ 20f, whiteBackground.transform.position.y +33, 0);

                uiControllerVars.num4.text = ((highScore.numberOfFour / totalWords) * 100).ToString("F2");
                uiControllerVars.num4.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 20f, whiteBackground.transform.position.y +32, 0);

                uiControllerVars.num5.text = ((highScore.numberOfFive/ totalWords) * 100).ToString("F2");
                uiControllerVars.num5.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 20f, whiteBackground.transform.position.y +31, 0);

                uiControllerVars.num6.text = ((highScore.numberOfSix / totalWords) * 100).ToString("F2");
                uiControllerVars.num6.rectTransform.position = new Vector3 (whiteBackground.transform.position.x+ 20f, whiteBackground.transform.position.y +30, 0);

                uiControllerVars.num7.text = ((highScore.numberOfSeven / totalWords) * 100).ToString("F2");
                uiControllerVars.num7.rectTransform.position = new Vector3 (whiteBackground.transform.position.x+ 20f, whiteBackground.transform.position.y +29, 0);

                uiControllerVars.num8.text = ((highScore.numberGreaterSeven / totalWords) * 100 ).ToString("F2");
                uiControllerVars.num8.rectTransform.position = new Vector3 (whiteBackground.transform.position.x +20f, whiteBackground.transform.position.y +28, 0);

                
            }
        }
	}

    /// <summary>
    /// Lays out the statistics texts every frame at fixed offsets from the white background, with
    /// labels at x - 4 and values at x + 7. Rows are 1.5 units apart, with a 2-unit gap before the
    /// percentage rows, so the texts follow the background wherever it moves.
    /// </summary>
    void Update (){

        // These lines run from the first frame, before the end screen starts, so uiControllerVars
        // must already be cached by Start.
        uiControllerVars.nameWordsPlayed.rectTransform.position = new Vector3(whiteBackground.transform.position.x, whiteBackground.transform.position.y + 37, 0);

        uiControllerVars.wordsPlayedText.rectTransform.position = new Vector3(whiteBackground.transform.position.x + 8, whiteBackground.transform.position.y - 143, 0);

        uiControllerVars.totalScoreTitle.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 52.5f, 0);

        uiControllerVars.totalSwapTitle.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 51f, 0);

        uiControllerVars.strNumTot.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 49.5f, 0);

        uiControllerVars.strNum3.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 47.5f, 0);

        uiControllerVars.strNum4.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 46, 0);

        uiControllerVars.strNum5.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 44.5f, 0);


        uiControllerVars.strNum6.rectTransform.position = new Vector3(whiteBackground.transform.position.x -4, whiteBackground.transform.position.y +43, 0);

        uiControllerVars.strNum7.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 41.5f, 0);

        uiControllerVars.strNum8.rectTransform.position = new Vector3 (whiteBackground.transform.position.x - 4f, whiteBackground.transform.position.y + 40, 0);

        uiControllerVars.totalScore.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y + 52.5f, 0);

        uiControllerVars.totalSwaps.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y + 51f, 0);

        uiControllerVars.numTot.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y + 49.5f, 0);

        uiControllerVars.num3.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y +47.5f, 0);

        uiControllerVars.num4.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y +46, 0);

        uiControllerVars.num5.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y +44.5f, 0);

        uiControllerVars.num6.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y +43, 0);

        uiControllerVars.num7.rectTransform.position = new Vector3 (whiteBackground.transform.position.x + 7f, whiteBackground.transform.position.y +41.5f, 0);

        uiControllerVars.num8.rectTransform.position = new Vector3 (whiteBackground.transform.position.x+ 7f, whiteBackground.transform.position.y + 40, 0);


        // Replay is only watched once runEndGame, checkScore and nameEntered are all true;
        // meanwhile the white background's collider is re-enabled each frame.
        if (tempBoard.GetComponent<WordCheck>().runEndGame == true && checkScore && nameEntered)
        {
            whiteBackground.GetComponent<BoxCollider2D>().enabled = true;
            // GetMouseButton is true on every frame the button is held, not just on the press, so
            // holding over the replay button triggers the load on the first such frame.
            if (Input.GetMouseButton(0))
            {
               
               fingerRay = Camera.main.ScreenPointToRay(Input.mousePosition);
               fingerRaycast = Physics2D.GetRayIntersection(fingerRay, Mathf.Infinity);
               // Only the first collider hit by the ray counts, so an object in front of
               // replayButton blocks the press.
               if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == replayButton)
               {
                
                   LoadScene("testScene");
               }
            }
        }

    }

    /// <summary>
    /// Loads a scene by name through the legacy Application.LoadLevel call; the replay path passes
    /// testScene, which replaces the current scene.
    /// </summary>
    public void LoadScene (string levelName)
    {
        
        Application.LoadLevel(levelName);
    }
 
}
