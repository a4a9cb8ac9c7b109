/*
 * Runs the letter grid's input and turn flow. Update turns mouse or first-touch raycasts into
 * picks through SelectLetter, which builds wordPoten, wordScore and lettersInWord and chooses the
 * up to four letters that may be picked next. On release, two adjacent picks become a swap that
 * FixedUpdate animates, while three or more are checked with DictionaryCheck. An accepted word
 * marks the letters stacked above it for dropping; FixedUpdate then shrinks and destroys the
 * word's letters and slides the marked ones down a row at a time until they land. Selection,
 * score, combo and swap counters are shared with BoardSpawn, UIController, UndoSwapScript,
 * HighScoreScript and SaveGameInProgress through fields, and resetValues, raised by each path,
 * clears the selection in Update.
 */
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class WordCheck : MonoBehaviour
{
    #region Object references

    /// <summary>
    /// Each word the dictionary accepts is appended here; nothing in this class removes entries.
    /// </summary>
    public List<string> wordsPlayed = new List<string>();
    /// <summary>
    /// Minimum word lengths read from each picked letter's NumberChildObject, in pick order.
    /// minNumberArrayIndex counts the filled slots, and the scoring loop in Update reads only that
    /// many, so stale values beyond the index are ignored.
    /// </summary>
    public int[] minNumberArray = new int[30];
    /// <summary>
    /// Picked letter objects in pick order, filled by SelectLetter through letInWordIndex. After an
    /// accepted word they stay here for FixedUpdate to shrink and destroy; a rejected word nulls
    /// every slot.
    /// </summary>
    GameObject[] lettersInWord = new GameObject[30];

    //for exchanging letters with or without other letters adjacent
    List<GameObject> nodesForMove = new List<GameObject>();

    //for destroying letters
    List<GameObject> letsForDrop = new List<GameObject>();

    //for the dropping action
    List<GameObject> allNodes = new List<GameObject>();

    //for dropping
    List<GameObject> nodesCanBeRemoved = new List<GameObject>();

    /// <summary>
    /// Every object tagged Node at Start, copied into allNodes, which GetNearestNode searches.
    /// </summary>
    GameObject[] gameObjectNodes;
    /// <summary>
    /// Letters that may be picked next, at most four. SelectLetter nulls and refills it on every
    /// pick, and once a first letter is chosen Update ignores hits on any letter not listed here.
    /// </summary>
    public GameObject[] potentialLetters;
    public LayerMask touchInputMask;
    RaycastHit2D mouseRaycast;
    public Camera mainCam;
    Ray mouseRay;
    Ray fingerRay;
    RaycastHit2D fingerRaycast;

    /// <summary>
    /// firstLetter and secondLetter are the pair a swap exchanges; prevLetter and currLetter are
    /// the last two letters of the path being dragged, from which letterDirec is built.
    /// </summary>
    public GameObject firstLetter, secondLetter, prevLetter, currLetter;

    /// <summary>
    /// Its UndoSwapScript receives the swapped pair and their start positions after each exchange,
    /// and counts accepted words.
    /// </summary>
    public GameObject undoButton;
    private LetterSwap letterSwap;
    Ray dropLetRay;
    RaycastHit2D dropLetRaycast;
    NumberChildObject numberChildObject;
    RaycastHit2D wallCheck;
    private LetterValues letValues;
    BoardSpawn boardSpawn;
    HighScoreScript highScore;

    UIController uiObj;
    public GameObject debugMenu;
    public GameObject debugToast;
    public GameObject mouseRayObjectDebug;

    DictionaryCheck dictCheck;
    UndoSwapScript undoSwap;

    //positions of the letters when selected
    public Vector3 firstLetterPos, secondLetterPos;

    //for attempted swipe detection
    private float startTime;
    private Vector2 startPos;
    private bool couldBeSwipe;
    float comfortZone; //Maximum pixels of movement in any direction before cancel swipe
    float minSwipeDist; //Pixels IN the swipe direction for a swipe to be registered
    float maxSwipeTime; //Maximum period of time before a swipe is canceled

    #endregion
    #region Value variables
    
    //score of currently selected crossword
    public int wordScore;
    /// <summary>
    /// Grows by wordScore once per accepted word, on the first FixedUpdate step of the shrink
    /// animation. It is clamped to zero only at game end, after the high-score comparison.
    /// </summary>
    public int totalScore;

    //the current questionable word given by player
    public string wordPoten;

    /// <summary>
    /// index holds the DictionaryCheck result for a submitted word; anything above zero counts as a
    /// word, and it is zeroed after every submission.
    /// </summary>
    int i, index;
    int letInWordIndex;
    /// <summary>
    /// minNumberOfLetters is the smallest non-zero minimum among the picked letters, or 0 if none
    /// set one; tempMinNumberOfLetters is the latest pick's value.
    /// </summary>
    public int minNumberOfLetters, tempMinNumberOfLetters;
    public int minNumberArrayIndex;
    /// <summary>
    /// Zeroed whenever a word is accepted; Update's release branch that cancels a pair when no
    /// swaps are left needs it at zero.
    /// </summary>
    public int numOfExchanges;
    /// <summary>
    /// Snapshots of the minimum and the word length taken when a word is accepted; the
    /// letters-to-add tally uses wordPotenLength.
    /// </summary>
    public int wordPotenLength, minWordLength;
    /// <summary>
    /// Rises by one per finished word, capped at 5; falls by one for a rejected word or a finished
    /// swap, and a value of 1 drops straight to 0.
    /// </summary>
    public int comboCount;

    //Timing for different tasks
    float swapCooldown, debugMenuTimer;
    /// <summary>
    /// Row height and column width measured from node positions in Start; every neighbour probe and
    /// drop target is offset by these.
    /// </summary>
    public float vertTile, horTile;
    /// <summary>
    /// Distance a falling letter moves per fixed step; it grows by 0.003 each step while letters
    /// fall and returns to 0.1 once they have all landed.
    /// </summary>
    float dropSpeed;

    //for undo purposes
    public string debugLastWord, debugSecondLastWord;
    /// <summary>
    /// Swaps left. It starts at 50 and falls by one per finished exchange that is not an undo, and
    /// a release with two letters picked starts a swap only while it is above zero.
    /// </summary>
    public int totalNumberOfSwaps;
    #endregion
    #region Boolean variables
    /// <summary>
    /// Set by SelectLetter on the first and second pick of a path and cleared by the reset block;
    /// together they tell SelectLetter which kind of pick it is handling.
    /// </summary>
    public bool firstSelected, secondSelected;

    /// <summary>
    /// resetValues is a request handled at the end of Update; wordPlay and swappingLetters are
    /// raised on release and read later in the same Update.
    /// </summary>
    public bool resetValues, destroyedLetters, swappingLetters, wordPlay;
    bool touchingScreen;

    //true if end game scenario is reached
    public bool endGame;
    
    //true if letters need to be exchanged
    public bool exchangeLetters, droppingLetters;

    //for checking wall collisions 
    bool atWall, afterAtWall;

    //true if endGame is done for debug menu thing
    public bool runEndGame;
    /// <summary>
    /// At most one of these ends up true per game end, naming the slot totalScore took; each is set
    /// only when no higher slot's flag is already true.
    /// </summary>
    public bool isHighScore1, isHighScore2, isHighScore3, isHighScore4, isHighScore5;
    bool toggled;
    public bool hasSwapped;
    public bool emptyBag;
    /// <summary>
    /// usedWall is set when a pick follows a wall step and cleared on a first pick or reset.
    /// </summary>
    bool usedWall, isForSwap;
    public bool isAWord;
    public bool minLengthNotMet;
    /// <summary>
    /// While true, FixedUpdate shrinks the accepted word's letters; it is cleared once a letter
    /// finishes while the last slot of lettersInWord is null.
    /// </summary>
    public bool scaleLetters;

    //saving file stuff
    string inText;
    System.IO.StringReader reader;
    SaveGameInProgress saveGame;
    string theTime;
    string theDate;
    string theMonth;
    #endregion

    // Start is called before the first frame update
    void Start()
    {
        // Collects every Node-tagged object once; allNodes does not change afterwards, so nodes
        // created later are never found by GetNearestNode.
        gameObjectNodes = GameObject.FindGameObjectsWithTag("Node");

        for(int i = 0; i < gameObjectNodes.Length; i++)
        {
            allNodes.Add(gameObjectNodes[i]);
        }

        // Grid spacing is read from the positions of node1, node11 and node2, so those named
        // objects must exist when Start runs, or GameObject.Find returns null and this line
        // throws.
        vertTile = GameObject.Find("node1").transform.position.y - GameObject.Find("node11").transform.position.y;
        horTile = GameObject.Find("node2").transform.position.x - GameObject.Find("node1").transform.position.x;

        firstSelected = false;
        secondSelected = false;
        wordPoten = string.Empty;

        wordScore = 0;
        letInWordIndex = 0;
        destroyedLetters = false;
        wordPlay = false;
        exchangeLetters = false;
        minNumberOfLetters = 0;
        tempMinNumberOfLetters = 0;
        totalScore = 0;

        atWall = false;
        afterAtWall = false;
        runEndGame = false;
        isHighScore1 = false;
        isHighScore2 = false;
        isHighScore3 = false;
        isHighScore4 = false;
        isHighScore5 = false;

        wordPotenLength = 0;
        minWordLength = 0;
        toggled = false;
        // Reallocated to four slots whatever the inspector holds; SelectLetter and
        // ToggleTheseLetters index exactly 0 to 3.
        potentialLetters = new GameObject[4];
        comboCount = 0;

        hasSwapped = false;
        emptyBag = false;
        usedWall = false;

        swapCooldown = 0;
        debugMenuTimer = 0;

        isForSwap = false;
        // A new game gets 50 swaps.
        totalNumberOfSwaps = 50;

        // Reallocated empty so no minimums survive from the inspector.
        minNumberArray = new int[30];
        minNumberArrayIndex = 0;

        scaleLetters = false;

        couldBeSwipe = false;

        comfortZone = 1000f;
        minSwipeDist = 10f;
        maxSwipeTime = 1;

        isAWord = false;
        minLengthNotMet = false;

        dropSpeed = .1f;

        debugLastWord = null;
        debugSecondLastWord = null;

        // These components must sit on the same GameObject, a HighScore-tagged object must exist,
        // and undoButton must be assigned, or the lookups below throw.
        boardSpawn = gameObject.GetComponent<BoardSpawn>();
        letterSwap = gameObject.GetComponent<LetterSwap>();

        highScore = GameObject.FindGameObjectWithTag("HighScore").GetComponent<HighScoreScript>();
        uiObj = gameObject.GetComponent<UIController>();
        saveGame = gameObject.GetComponent<SaveGameInProgress>();
        dictCheck = gameObject.GetComponent<DictionaryCheck>();

        undoSwap = undoButton.GetComponent<UndoSwapScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // While the primary button is held, the pointer position is cast into the 2D scene each
        // frame; on touch devices the first touch's Began and Moved phases cast again from the
        // touch position.
        if(Input.GetMouseButton(0))
        {
            mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

            if(Input.touchCount > 0)
            {
                Touch fingerUp = Input.GetTouch(0);
                if(fingerUp.phase == TouchPhase.Ended)
                {
                    touchingScreen = false;
                }

                Touch fingerToRay = Input.GetTouch(0);
                if(fingerToRay.phase == TouchPhase.Began)
                {
                    mouseRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);
                    debugMenuTimer = 0;
                }

                Touch holdFinger = Input.GetTouch(0);
                if(holdFinger.phase == TouchPhase.Stationary)
                {
                    // Holding the first touch still for more than 10 seconds flips the debug menu
                    // and toast between shown and hidden and restarts the timer, so a longer hold
                    // flips them again every 10 seconds; only Began and a flip reset the timer.
                    debugMenuTimer += Time.deltaTime;

                    if(debugMenuTimer > 10)
                    {
                        if (!debugMenu.activeSelf)
                        {
                            debugMenuTimer = 0;
                            debugMenu.SetActive(true);
                            debugToast.SetActive(true);
                        }
                        else if(debugMenu.activeSelf)
                        {
                            debugMenuTimer = 0;
                            debugMenu.SetActive(false);
                            debugToast.SetActive(false);
                        }
                        
                    }
                }

                Touch moveFinger = Input.GetTouch(0);
                if(moveFinger.phase == TouchPhase.Moved)
                {
                    mouseRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);
                }
            }

            // A hit can pick only when it is on layer 8, is not already picked and no letters are
            // falling; hit objects on that layer must carry LetterValues.
            if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject.layer == 8 && !mouseRaycast.collider.gameObject.GetComponent<LetterValues>().selected && !droppingLetters)
            {
                if (firstSelected == false)
                {
                    SelectLetter();
                }
                else
                {
                    // With a first letter chosen the hit must be one of potentialLetters.
                    // hasSwapped ends true only when a match breaks the loop, since every earlier
                    // mismatch sets it false.
                    for(int j = 0; j < potentialLetters.Length; j++)
                    {
                        mouseRayObjectDebug = mouseRaycast.collider.gameObject;
                        if(potentialLetters[j] == mouseRaycast.collider.gameObject)
                        {
                            hasSwapped = true;
                            SelectLetter();
                            break;
                        }
                        else
                        {
                            hasSwapped = false;
                        }
                    }
                }
            }
        }

        // The else branch runs only when both letters are picked but no swaps are left; with
        // numOfExchanges at zero it cancels the pair and turns colliders back on.
        if (Input.GetMouseButtonUp(0) && firstSelected && secondSelected && totalNumberOfSwaps > 0)
        {
            swappingLetters = true;
        }
        //if they hit their limit of swaps
        else if (Input.GetMouseButtonUp(0) && firstSelected && secondSelected && numOfExchanges == 0)
        {
            resetValues = true;
            boardSpawn.perpColorChange = true;
            firstLetter.GetComponent<LetterValues>().selected = false;
            secondLetter.GetComponent<LetterValues>().selected = false;
            ToggleLetterColliders(true);
        }

        // Three or more picked letters on release mean a word submission; the same release also
        // raises swappingLetters, but the swap test below needs fewer than three letters.
        if (Input.GetMouseButtonUp(0) && wordPoten.Length > 2)
        {
            wordPlay = true;
        }

        //this is meant to swap individual letters, doesn't change word score

        if(swappingLetters && firstSelected && secondSelected && (firstLetterPos - secondLetterPos).sqrMagnitude < 13 && wordPoten.Length < 3)
        {
            // A swap needs the two letters within squared distance 13 and fewer than three picked.
            // The pair is returned to white and unpicked, and raising exchangeLetters both starts
            // FixedUpdate's exchange and blocks the word submission below in this same frame.
            firstLetter.GetComponent<SpriteRenderer>().color = Color.white;
            secondLetter.GetComponent<SpriteRenderer>().color = Color.white;

            firstLetter.GetComponent<LetterValues>().selected = false;
            secondLetter.GetComponent<LetterValues>().selected = false;

            exchangeLetters = true;
        }

        // The A key submits whatever is picked, even one or two letters, while a release submits
        // only three or more.
        if (wordPoten.Length > 0 && !exchangeLetters)
        {
            //Press the A Key or confirm button to submit word
            if (Input.GetKeyDown(KeyCode.A) || wordPlay)
            {
                // Dictionary code -------------------------------------
                index = dictCheck.IsItAWord(wordPoten);
                // ----------------------------------------------------

                //push values to the UI controller so they show up correctly
                uiObj.wordText = wordPoten;
                // The UI gets the word and its points before the verdict, and resetValues is
                // raised for both outcomes, so the reset block later in this Update clears the
                // selection either way.
                uiObj.wordPts = wordScore;
                resetValues = true;

                //did we get an index?
                if (index > 0)
                {
                    //tell the ui controller we played a word
                    if (wordPoten.Length >= minNumberOfLetters && minNumberOfLetters != 0)
                    {
                        // playedMinWord is reported when a minimum exists and the word is at least
                        // that long; otherwise the plain playedWord flag is used.
                        uiObj.playedMinWord = true;
                    }
                    else
                    {
                        uiObj.playedWord = true;
                    }

                    undoSwap.numOfWords++;

                    ToggleLetterColliders(true);
                    wordsPlayed.Add(wordPoten);
                    numOfExchanges = 0;

                    //check the length and increment the score tallies
                    if (wordPoten.Length == 3)
                    {
                        // Lengths 3 to 7 each have a tally and 8 or more share one; shorter words
                        // submitted with A count in none.
                        highScore.numberOfThree++;
                    }
                    else if (wordPoten.Length == 4)
                    {
                        highScore.numberOfFour++;
                    }
                    else if (wordPoten.Length == 5)
                    {
                        highScore.numberOfFive++;
                    }
                    else if (wordPoten.Length == 6)
                    {
                        highScore.numberOfSix++;
                    }
                    else if (wordPoten.Length == 7)
                    {
                        highScore.numberOfSeven++;
                    }
                    else if (wordPoten.Length > 7)
                    {
                        highScore.numberGreaterSeven++;
                    }

                    minWordLength = minNumberOfLetters;
                    wordPotenLength = wordPoten.Length;
                    bool letMatch = false, dropLetMatch = false;
                    int rowsAbove = 2;

                    // For each word letter this probes the cell one row up, then two, three and so
                    // on (rowsAbove starts at 2 for the second probe), stopping at the first hit
                    // not on layer 8. Each letter found is flagged isDropping and listed once in
                    // letsForDrop. Example: a word letter at y 0 with vertTile 2 probes y 2, 4, 6
                    // until a non-letter is hit.
                    foreach (var n in lettersInWord)
                    {
                        rowsAbove = 2;
                        if (n != null)
                        {
                            dropLetRaycast = Physics2D.Raycast(new Vector3(n.transform.position.x, n.transform.position.y + vertTile, -1), (Vector2.up) * -2);

                            while(dropLetRaycast.transform.gameObject.layer == 8)
                            {
                                // letMatch and dropLetMatch are cleared after every j, so the hit
                                // is listed as soon as one word slot differs from it; word letters
                                // stacked above other word letters get listed too and are taken
                                // out again by the passes below.
                                for(int j = 0; j < lettersInWord.Length; j++)
                                {
                                    if(lettersInWord[j] != null)
                                    {
                                        //check if current saved letter is found on a vertical vector on a current letter
                                        if(lettersInWord[j] == dropLetRaycast.transform.gameObject)
                                        {
                                            letMatch = true;
                                        }

                                        foreach (var dropLet in letsForDrop)
                                        {
                                            //check if the letsForDrop list already has the letter in it
                                            if(dropLet == dropLetRaycast.transform.gameObject)
                                            {
                                                dropLetMatch = true;
                                            }
                                        }

                                        if(!dropLetMatch && !letMatch)
                                        {
                                            letsForDrop.Add(dropLetRaycast.transform.gameObject);
                                            letValues = dropLetRaycast.transform.gameObject.GetComponent<LetterValues>();
                                            letValues.isDropping = true;
                                        }

                                        dropLetMatch = false;
                                        letMatch = false;
                                    }
                                }

                                letMatch = false;
                                dropLetRaycast = Physics2D.Raycast(new Vector3(n.transform.position.x, n.transform.position.y + (vertTile * rowsAbove), -1), (Vector2.up) * -2);
                                rowsAbove++;
                            }
                        }
                    }

                    // Collects listed letters that belong to the word itself, since those are
                    // destroyed rather than dropped.
                    foreach (var dropLet in letsForDrop)
                    {
                        for(int j = 0; j < lettersInWord.Length; j++)
                        {
                            if(lettersInWord[j] == dropLet)
                            {
                                nodesCanBeRemoved.Add(dropLet);
                            }
                        }
                    }

                    // Takes those word letters back out of letsForDrop.
                    foreach (var removableLet in nodesCanBeRemoved)
                    {
                        for(int j = 0; j < letsForDrop.Count; j++)
                        {
                            if(letsForDrop[j] == removableLet)
                            {
                                letsForDrop.Remove(removableLet);
                            }
                        }
                    }

                    // Cleared so the drop phase in FixedUpdate starts with an empty landed list.
                    nodesCanBeRemoved.Clear();

                    //destroy the letters that were played
                    foreach (var l in lettersInWord)
                    {
                        // Every perpendicular letter in the word lowers BoardSpawn's perpCount by
                        // one.
                        if (l != null && l.GetComponentInChildren<NumberChildObject>().isPerpendicular)
                        {
                            boardSpawn.perpCount--;
                        }
                    }
                    // Starts the shrink animation; the word's letters are destroyed by
                    // FixedUpdate, not here.
                    scaleLetters = true;

                    // Each recorded non-zero minimum adds (word length − minimum + 1) letters.
                    // Example: a 5-letter word with one letter whose minimum is 3 adds 5 − 3 + 1 =
                    // 3; a minimum above the word length adds zero or less, such as −1 for minimum
                    // 5 in a 3-letter word.
                    for (int j = 0; j < minNumberArrayIndex; j++)
                    {
                        if (minNumberArray[j] != 0)
                        {
                            boardSpawn.numLettersToAdd += ((wordPotenLength - minNumberArray[j]) + 1);
                        }
                    }
                    uiObj.letsToAdd = boardSpawn.numLettersToAdd;
                    
                }
                else
                {
                    // Rejected word: the minimum is dropped, the UI is told, and every picked
                    // letter gets its collider, colour and unpicked state back before the slots
                    // are nulled.
                    minNumberOfLetters = 0;
                    isAWord = true;
                    uiObj.isNotAWord = true;
                    resetValues = true;
                    ToggleLetterColliders(true);

                    foreach (var l in lettersInWord)
                    {
                        if (l != null)
                        {
                            l.GetComponent<BoxCollider2D>().enabled = true;
                            l.GetComponent<SpriteRenderer>().color = Color.white;
                            l.GetComponent<LetterValues>().selected = false;
                        }
                    }

                    for (int u = 0; u < lettersInWord.Length; u++)
                    {
                        lettersInWord[u] = null;
                    }

                    //reset combo count because it wasn't a word
                    if(comboCount > 1)
                    {
                        // Example: a combo of 3 drops to 2, while 1 drops to 0.
                        comboCount--;
                    }
                    else
                    {
                        comboCount = 0;
                    }

                    // The board is saved after a rejection; accepted words are not saved in this
                    // branch.
                    saveGame.UpdateBoard();
                    saveGame.Save();
                }

                // Keeps the last two submitted words, accepted or not, for the debug menu.
                index = 0;
                if(debugLastWord != null)
                {
                    debugSecondLastWord = debugLastWord;

                }

                if(wordPoten != null)
                {
                    debugLastWord = wordPoten;
                }
            }
            }


        //----------------------------------------------------------------------------------------
        if (endGame)
        {
            // Colliders go off so nothing can be picked after the game ends; endGame is cleared at
            // the end of this block, so it runs once per request.
            ToggleLetterColliders(false);

            //code for checking if score is a new high score after game is over
            if(totalScore > highScore.highScoreOne)
            {
                // Inserting shifts every lower slot down by one and drops slot five. Example: with
                // scores 100, 80, 60, 40, 20 and totalScore 70, the third branch makes them 100,
                // 80, 70, 60, 40.
                highScore.hsNameFive = highScore.hsNameFour;
                highScore.highScoreFive = highScore.highScoreFour;

                highScore.hsNameFour = highScore.hsNameThree;
                highScore.highScoreFour = highScore.highScoreThree;

                highScore.hsNameThree = highScore.hsNameTwo;
                highScore.highScoreThree = highScore.highScoreTwo;

                highScore.hsNameTwo = highScore.hsNameOne;
                highScore.highScoreTwo = highScore.highScoreOne;

                highScore.highScoreOne = totalScore;
                isHighScore1 = true;
            }
            else if(totalScore > highScore.highScoreTwo)
            {
                highScore.hsNameFive = highScore.hsNameFour;
                highScore.highScoreFive = highScore.highScoreFour;

                highScore.hsNameFour = highScore.hsNameThree;
                highScore.highScoreFour = highScore.highScoreThree;

                highScore.hsNameThree = highScore.hsNameTwo;
                highScore.highScoreThree = highScore.highScoreTwo;

                highScore.highScoreTwo = totalScore;

                if (!isHighScore1)
                {
                    isHighScore2 = true;
                }
            }
            else if(totalScore > highScore.highScoreThree)
            {
                highScore.hsNameFive = highScore.hsNameFour;
                highScore.highScoreFive = highScore.highScoreFour;

                highScore.hsNameFour = highScore.hsNameThree;
                highScore.highScoreFour = highScore.highScoreThree;

                highScore.highScoreThree = totalScore;

                if (!isHighScore2 && !isHighScore1)
                {
                    isHighScore3 = true;
                }
            }
            else if(totalScore > highScore.highScoreFour)
            {
                highScore.hsNameFive = highScore.hsNameFour;
                highScore.highScoreFive = highScore.highScoreFour;

                highScore.highScoreFour = totalScore;

                if (!isHighScore3 && !isHighScore2 && !isHighScore1)
                {
                    isHighScore4 = true;
                }
            }
            else if(totalScore > highScore.highScoreFive)
            {
                highScore.highScoreFive = totalScore;

                if (!isHighScore1 && !isHighScore2 && !isHighScore3 && !isHighScore4)
                {
                    isHighScore5 = true;
                }
            }

            // The clamp comes after the ranking, so a negative total is compared as it is.
            if(totalScore < 0)
            {
                totalScore = 0;
            }

            
            //change to false so it doesnt loop
            endGame = false;
            // Tells other code the end-game pass has run.
            runEndGame = true;
        }

        //----------------------------------------------------------------------------------------

        //this resets stuff after you make a word or swap letters
        if (resetValues)
        {
            // The letter list is refreshed from the scene because letters may have been destroyed
            // or moved since the last reset.
            boardSpawn.lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

            //set all selected states to false
            foreach (var letter in boardSpawn.lettersOnBoard)
            {
                letter.GetComponent<LetterValues>().selected = false;
            }

            // letterSwap is asked to reset its letters too, and every selection field and position
            // here returns to its empty state.
            letterSwap.resetLetters = true;

            firstSelected = false;
            secondSelected = false;
            firstLetterPos = Vector3.zero;
            secondLetterPos = Vector3.zero;
            firstLetter = null;
            secondLetter = null;
            currLetter = null;
            prevLetter = null;

            letInWordIndex = 0;
            exchangeLetters = false;
            resetValues = false;
            wordPlay = false;
            swappingLetters = false;
            tempMinNumberOfLetters = 0;

            toggled = false;
            usedWall = false;
            minNumberArrayIndex = 0;

            // wordPoten is cleared when destroyedLetters is false or the bag is empty;
            // destroyedLetters is set by FixedUpdate and never cleared in this class.
            if (!destroyedLetters || emptyBag)
            {
                wordPoten = string.Empty;
            }
        }
    }

    /// <summary>
    /// Linear scan of allNodes for the node whose position is closest to direcVec. The start
    /// distance of 1000 means it returns null when the list is empty or no node lies within 1000
    /// units.
    /// </summary>
    public GameObject GetNearestNode(Vector3 direcVec)
    {
        float tempDist = 1000;
        float currentDist = 0;
        GameObject retVal = null;

        foreach (var node in allNodes)
        {
            currentDist = Vector3.Magnitude(node.transform.position - direcVec);

            if (currentDist < tempDist)
            {
                tempDist = currentDist;
                retVal = node;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Per-slot animation clocks for the shrinking letters, indexed like lettersInWord; all are
    /// zeroed when a letter finishes.
    /// </summary>
    public float[] tArray = new float[28];

    //do a check for Bag length from here if no letters were played
    void FixedUpdate()
    {
        
        // Shrinks each word letter towards an x scale of 0.1 and destroys it on arrival; the first
        // letter to finish ends the phase and starts dropping or marks the board done.
        if (scaleLetters)
        {
            Vector3 scaleTo = new Vector3(0.1f, 1f, 1f);
            for(int i = 0; i < lettersInWord.Length; i++)
            {
                if(lettersInWord[i] != null)
                {
                    // The lerp factor is tArray[i] × 0.05 / fixedDeltaTime, and tArray[i] grows by
                    // fixedDeltaTime per step, so the factor is 0 on the first step, 0.05 on the
                    // second and 0.05 × (n − 1) on step n. It reaches 1 on step 21, where Lerp
                    // lands exactly on scaleTo.
                    lettersInWord[i].transform.localScale = Vector3.Lerp(lettersInWord[i].transform.localScale, scaleTo, tArray[i] * 0.05f / Time.fixedDeltaTime);
                }
            }

            for(int i = 0; i < lettersInWord.Length; i++)
            {
                if(lettersInWord[i] != null)
                {
                    lettersInWord[i].transform.localScale = Vector3.Lerp(lettersInWord[i].transform.localScale, scaleTo, tArray[i] * 0.05f / Time.fixedDeltaTime);
                    tArray[i] += Time.fixedDeltaTime;
                }
            }

            for (int i = 0; i < lettersInWord.Length; i++)
            {
                // All word letters start their clocks together, so they reach scaleTo in the same
                // step, and the loop keeps destroying each one that has, even after scaleLetters
                // is cleared.
                if (lettersInWord[i] != null && lettersInWord[i].transform.localScale == scaleTo)
                {
                    for (int j = 0; j < tArray.Length; j++)
                    {
                        tArray[j] = 0;
                    }
                    // Destroy takes effect at the end of the frame, after which the slot's
                    // reference compares equal to null under Unity's object equality.
                    Destroy(lettersInWord[i]);

                    if (scaleLetters && lettersInWord[lettersInWord.Length - 1] == null)
                    {
                        scaleLetters = false;

                        // If letters were marked above the word, the drop phase follows; otherwise
                        // the board is marked done straight away.
                        if (letsForDrop.Count > 0)
                        {
                            droppingLetters = true;
                        }
                        else
                        {
                            destroyedLetters = true;
                        }

                        // The combo counter never goes past 5.
                        if (comboCount == 5)
                        {
                            comboCount = 5;
                        }
                        else
                        {
                            comboCount++;
                        }
                        
                    }
                }

                // Adds the word's points once, on the first pass through this loop, and zeroes
                // wordScore so later passes and steps add nothing.
                if(wordScore != 0)
                {
                    totalScore += wordScore;
                    wordScore = 0;
                }
            }
        }

        // Moves the swapped pair towards each other's stored start positions; when they arrive,
        // the swap is recorded for undo and counted.
        if (exchangeLetters)
        {
            currLetter = null;
            prevLetter = null;

            //set all BoxColliders of non selected letters to false, only once per exchange
            if (!toggled)
            {
                // toggled makes the all-colliders-off call happen once per exchange instead of
                // every step.
                ToggleLetterColliders(false);
                toggled = true;
            }

            // 5 units per second; inside FixedUpdate, Time.deltaTime returns the fixed step
            // length.
            firstLetter.transform.position = Vector3.MoveTowards(firstLetter.transform.position, secondLetterPos, 5f * Time.deltaTime);
            secondLetter.transform.position = Vector3.MoveTowards(secondLetter.transform.position, firstLetterPos, 5f * Time.deltaTime);

            // MoveTowards lands exactly on its target, so this equality holds on arrival; only the
            // first letter is tested because both travel the same distance at the same speed.
            if (firstLetter.transform.position == secondLetterPos)
            {
                // UndoSwapScript gets the pair and their start positions so it can move them back.
                undoSwap.letterOne = firstLetter;
                undoSwap.letterTwo = secondLetter;

                undoSwap.letterOnePos = firstLetterPos;
                undoSwap.letterTwoPos = secondLetterPos;
                
                highScore.numberOfSwaps++;

                resetValues = true;
                // An exchange made by undo clears undoTrue below and does not use up a swap.
                if (!undoSwap.undoTrue)
                {
                    totalNumberOfSwaps--;
                }

                minNumberOfLetters = 0;
                ToggleLetterColliders(true);

                //subtract 1 from combo counter for changing letters
                if(comboCount > 1)
                {
                    comboCount--;
                }
                else
                {
                    comboCount = 0;
                }

                undoSwap.undoTrue = false;
                boardSpawn.perpColorChange = true;
                saveGame.UpdateBoard();
                saveGame.Save();
            }
        }

        if (droppingLetters)
        {
            // doOnce is a fresh local set to false, so the block below runs on every step of the
            // drop.
            bool doOnce = false;

            if (!doOnce)
            {
                // Each falling letter's target is the nearest node one row below it. The list is
                // appended each step and cleared only when a letter arrives, so indices 0 to n−1
                // keep the targets from the first step of this row move.
                foreach (var letter in letsForDrop)
                {
                    nodesForMove.Add(GetNearestNode(new Vector3(letter.transform.position.x, letter.transform.position.y - vertTile, letter.transform.position.z)));

                }

                ToggleLetterColliders(false);
                // Colliders stay off while letters move, so nothing can be picked mid-fall.
                for (int i = 0; i < letsForDrop.Count; i++)
                {
                    letsForDrop[i].transform.position = Vector3.MoveTowards(letsForDrop[i].transform.position, new Vector3(nodesForMove[i].transform.position.x, nodesForMove[i].transform.position.y, 0), dropSpeed);
                }

                // When any letter reaches its target row, every falling letter is snapped onto its
                // own target so all of them finish the row together.
                for(int i = 0; i < letsForDrop.Count; i++)
                {
                    if(letsForDrop[i].transform.position.y == nodesForMove[i].transform.position.y)
                    {
                        for(int j = 0; j < letsForDrop.Count; j++)
                        {
                            letsForDrop[j].transform.position = new Vector3(nodesForMove[j].transform.position.x, nodesForMove[j].transform.position.y, 0);
                        }
                        ToggleLetterColliders(true);
                        doOnce = true;
                    }
                }

            }

            // After a row move, each falling letter checks the cell below its new position.
            if (doOnce)
            {
                RaycastHit2D hitBelow;
                bool isMatch = false;

                for (int i = 0; i < letsForDrop.Count; i++)
                {
                    for(int j = 0; j < letsForDrop.Count; j++)
                    {
                        hitBelow = Physics2D.Raycast(new Vector2(letsForDrop[j].transform.position.x, letsForDrop[j].transform.position.y - vertTile), -Vector2.up);
                        if (hitBelow.collider.gameObject.layer == 8)
                        {

                            letValues = hitBelow.collider.gameObject.GetComponent<LetterValues>();

                            if (letValues != null && letValues.isDropping)
                            {
                                isMatch = true;
                            }
                            else
                            {
                                isMatch = false;
                            }
                        }
                        else
                        {
                            isMatch = false;
                        }

                        // A letter keeps falling while the cell below is on layer 9 and its y is
                        // above −12.5, or while that cell holds another falling letter; otherwise
                        // it has landed, loses isDropping and is queued for removal. The outer
                        // loop repeats this check once per falling letter.
                        if ((hitBelow.collider.gameObject.layer == 9 && letsForDrop[j].transform.position.y > -12.5) || isMatch)
                        {
                            //still above an empty space or another dropping letter
                        }
                        else
                        {
                            nodesCanBeRemoved.Add(letsForDrop[j]);
                            letsForDrop[j].GetComponent<LetterValues>().isDropping = false;
                        }
                        isMatch = false;
                    }
                }

                // Cleared so the next row move computes fresh targets.
                nodesForMove.Clear();

                doOnce = false;
                isMatch = false;
            }

            //remove the letters that have landed
            for(int i = 0; i < nodesCanBeRemoved.Count; i++)
            {
                // Takes every landed letter out of letsForDrop.
                for(int j = 0; j < letsForDrop.Count; j++)
                {
                    if(letsForDrop[j] == nodesCanBeRemoved[i])
                    {
                        letsForDrop.Remove(letsForDrop[j]);
                    }
                }
            }

            nodesCanBeRemoved.Clear();

            // Once nothing is falling, the board is marked done, the drop speed returns to 0.1 and
            // a reset is requested.
            if (letsForDrop.Count == 0)
            {
               destroyedLetters = true;
               dropSpeed = .1f; //reset drop speed for next round of dropping
               letsForDrop.Clear();
               nodesForMove.Clear();
               resetValues = true;
               droppingLetters = false;
               ToggleLetterColliders(true);
               boardSpawn.tempDebugCheck = true;
            }
            else
            {
                // Falling speeds up each step: after 10 steps of one drop, dropSpeed is 0.1 + 10 ×
                // 0.003 = 0.13.
                dropSpeed += .003f;
                droppingLetters = true;
            }
        }
    }




    /// <summary>
    /// Turns colliders of layer-8 letter objects within squared distance 13 of currLetter on when
    /// off is true and off when it is false; distances are measured from the currLetter field.
    /// </summary>
    void ToggleCrossLetters(bool off, GameObject curr)
    {
        List<GameObject> allLetters = new List<GameObject>();
        //set all BoxColliders of non selected letters to false
        var lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

        foreach (var letter in lettersOnBoard)
        {
            if (letter != null && letter.layer == 8)
            {
                allLetters.Add(letter);
            }
        }

        if (off == false)
        {
            foreach (var letter in allLetters)
            {
                // The squared distance test uses 13, as the other range checks in this class do.
                if ((currLetter.transform.position - letter.transform.position).sqrMagnitude < 13)
                {
                    letter.GetComponent<BoxCollider2D>().enabled = false;
                }
            }
        }
        if (off)
        {
            foreach (var letter in allLetters)
            {
                if ((currLetter.transform.position - letter.transform.position).sqrMagnitude < 13)
                {
                    letter.GetComponent<BoxCollider2D>().enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Gathers every Letter-tagged object on layer 8 and sets all of their colliders on when off is
    /// true and off when it is false; SelectLetter then re-enables only the letters that may be
    /// picked next.
    /// </summary>
    public void ToggleLetterColliders(bool off)
    {
        List<GameObject> allLetters = new List<GameObject>();
        //set all BoxColliders of non selected letters to false
        var lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

        foreach (var letter in lettersOnBoard)
        {
            if (letter != null && letter.layer == 8)
            {
                allLetters.Add(letter);
            }
        }

        if(off == false)
        {
            foreach (var letter in allLetters)
            {
                letter.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        if(off == true)
        {
            foreach (var letter in allLetters)
            {
                letter.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Sets the colliders of the first four entries of letters, skipping nulls, on when off is true
    /// and off when it is false; callers pass potentialLetters.
    /// </summary>
    void ToggleTheseLetters(bool off, GameObject[] letters)
    {
        if(off == false)
        {
            if(letters[0] != null)
            letters[0].GetComponent<BoxCollider2D>().enabled = false;

            if(letters[1] != null)
            letters[1].GetComponent<BoxCollider2D>().enabled = false;

            if(letters[2] != null)
            letters[2].GetComponent<BoxCollider2D>().enabled = false;

            if(letters[3] != null)
            letters[3].GetComponent<BoxCollider2D>().enabled = false;
        }

        if (off)
        {
            if(letters[0] != null)
            letters[0].GetComponent<BoxCollider2D>().enabled = true;

            if (letters[1] != null)
            letters[1].GetComponent<BoxCollider2D>().enabled = true;

            if (letters[2] != null)
            letters[2].GetComponent<BoxCollider2D>().enabled = true;

            if (letters[3] != null)
            letters[3].GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    /// <summary>
    /// Step vector between the last two picked letters, taken through a Vector2 cast so the z
    /// difference is dropped.
    /// </summary>
    Vector3 letterDirec;
    char firstLetWordPoten;

    //selecting and compiling letters
    void SelectLetter()
    {
        // Handles one pick under the pointer: it moves the path forward, validates the step,
        // appends the letter to wordPoten, wordScore and lettersInWord, and fills potentialLetters
        // with the letters allowed next. The candidates' colliders are turned back on at the end
        // so Update's next raycast can hit them.
        potentialLetters[0] = null;
        potentialLetters[1] = null;
        potentialLetters[2] = null;
        potentialLetters[3] = null;

        RaycastHit2D tempHit;
        bool inputReady = false;

        // The hit becomes currLetter only when it lies within range of the current one; otherwise
        // currLetter stays put and equals prevLetter.
        if (currLetter != null)
        {
            prevLetter = currLetter;

            if(Vector3.SqrMagnitude(mouseRaycast.collider.gameObject.transform.position - currLetter.transform.position) < 13)
            {
                currLetter = mouseRaycast.collider.gameObject;
                letterDirec = (Vector2)(currLetter.transform.position - prevLetter.transform.position);
            }
        }
        else
        {
            currLetter = mouseRaycast.collider.gameObject;
        }

        // Colliders of letters around currLetter come back on so nearby cells can be hit.
        ToggleCrossLetters(true, currLetter);

        // After a wall step, the direction is rebuilt from the last two letters and usedWall is
        // set.
        if (afterAtWall)
        {
            if (currLetter != null && prevLetter != null)
            {
                letterDirec = (Vector2)(currLetter.transform.position - prevLetter.transform.position);
            }
            usedWall = true;
        }

        if(letterDirec.sqrMagnitude == 0)
        {
            wallCheck = Physics2D.Raycast(new Vector2(currLetter.transform.position.x + vertTile + .2f, currLetter.transform.position.y + vertTile), -Vector2.up);
        }
        else
        {
            wallCheck = Physics2D.Raycast(new Vector2(currLetter.transform.position.x + letterDirec.x + .2f, currLetter.transform.position.y + letterDirec.y), -Vector2.up);
        }

        //check left and right letters if first letter is perpendicular
        if (currLetter.GetComponentInChildren<NumberChildObject>().isPerpendicular)
        {
            // A perpendicular letter offers its four orthogonal neighbours as candidates, each
            // only if the probe hits layer 8.
            tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x - horTile, currLetter.transform.position.y), -Vector2.up);
            if (tempHit.collider.gameObject.layer == 8)
            {
                potentialLetters[0] = tempHit.collider.gameObject;
            }
            tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x + horTile, currLetter.transform.position.y), -Vector2.up);
            if (tempHit.collider.gameObject.layer == 8)
            {
                potentialLetters[1] = tempHit.collider.gameObject;
            }
            
            tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x, currLetter.transform.position.y - vertTile), -Vector2.up);
            if (tempHit.collider.gameObject.layer == 8)
            {
                potentialLetters[2] = tempHit.collider.gameObject;
            }
            tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x, currLetter.transform.position.y + vertTile), -Vector2.up);
            if (tempHit.collider.gameObject.layer == 8)
            {
                potentialLetters[3] = tempHit.collider.gameObject;
            }
        }

        // A step is accepted only when the last two letters are in range; the very first pick,
        // with no prevLetter, is always accepted.
        if (prevLetter != null && currLetter != null)
        {
            //are they in range?
            if ((prevLetter.transform.position - currLetter.transform.position).sqrMagnitude < 13)
            {

                // From the third letter on, the step must keep the path's direction unless it
                // follows a wall step or lands on a perpendicular letter, which always allows the
                // move.
                if (firstSelected && secondSelected)
                {
                    //if dot product is positive, move can continue
                    if (Vector3.Dot(letterDirec, (currLetter.transform.position - prevLetter.transform.position)) > 0)
                    {
                        inputReady = true;
                        if (atWall)
                        {
                            afterAtWall = true;
                        }
                    }

                    //do the same things as the atWall statement, then invalidate valid input
                    else if (afterAtWall)
                    {
                        afterAtWall = false;
                        atWall = false;
                        inputReady = true;
                    }

                    else
                    {
                        inputReady = false;
                    }

                    if (currLetter.GetComponentInChildren<NumberChildObject>().isPerpendicular)
                    {
                        inputReady = true;
                    }
                }

                //if its at a wall, first selected and second isnt, then allow the second letter to be chosen
                else if (firstSelected && atWall && !secondSelected)
                {
                    // With the first letter chosen and a wall hit, the second letter is allowed
                    // and afterAtWall is set.
                    inputReady = true;

                    if (atWall)
                    {
                        afterAtWall = true;
                    }
                }

                else
                {
                    // The second pick needs only to be in range.
                    inputReady = true;
                }
            }
            else
            {
                // Out-of-range hits are ignored and nothing is added.
                inputReady = false;
            }
        }
        else
        {
            inputReady = true;
        }

        
        if (inputReady == true)
        {
            //changes the color and selectes the letter to get its info
            letValues = currLetter.GetComponent<LetterValues>();
            // An already-picked letter is never added twice.
            if (!letValues.selected)
            {
                //append new value and totals
                wordPoten += letValues.letter;
                // Letter value is added here; on a first pick wordScore is then overwritten with
                // that value alone, so a new path starts from one letter's points.
                wordScore += letValues.value;
                letValues.selected = true;

                //when letter is selected, change color and disable it, along with its parent collider
                currLetter.gameObject.GetComponent<SpriteRenderer>().color = new Color(0.827f, 0.843f, 0.866f, 1.0f);

                // From the second letter on, the previous letter's collider goes off so the path
                // can't step back onto it.
                if (wordPoten.Length > 1)
                {
                    if (prevLetter.gameObject.GetComponent<BoxCollider2D>().enabled == true)
                        prevLetter.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                currLetter.gameObject.GetComponent<BoxCollider2D>().enabled = false;

                //save the minimum word length of each selected letter
                tempMinNumberOfLetters = currLetter.gameObject.GetComponentInChildren<NumberChildObject>().minValueNumber;
                // Recorded for the letters-to-add tally in Update; slots past index 29 do not
                // exist.
                minNumberArray[minNumberArrayIndex] = tempMinNumberOfLetters;
                minNumberArrayIndex++;

                // The first non-zero minimum is taken as it is, and later non-zero ones can only
                // lower it. Example: picks with minimums 0, 4, 3 give 0, then 4, then 3.
                if (minNumberOfLetters == 0)
                {
                    minNumberOfLetters = minNumberOfLetters > tempMinNumberOfLetters ? minNumberOfLetters : tempMinNumberOfLetters;
                }
                else if (currLetter.gameObject.GetComponentInChildren<NumberChildObject>().minValueNumber > 0)
                {
                    minNumberOfLetters = minNumberOfLetters < tempMinNumberOfLetters ? minNumberOfLetters : tempMinNumberOfLetters;
                }

                // lettersInWord shares this index with the reset block, which sets it back to 0.
                lettersInWord[letInWordIndex] = currLetter;
                letInWordIndex++;

                // Past the second letter, a straight path offers only the next cell along
                // letterDirec.
                if (firstSelected && secondSelected && !atWall && !currLetter.GetComponentInChildren<NumberChildObject>().isPerpendicular)
                {
                    tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x + letterDirec.x, currLetter.transform.position.y + letterDirec.y), -Vector2.up);
                    if (tempHit.collider.gameObject.layer == 8)
                    {
                        potentialLetters[0] = tempHit.collider.gameObject;
                    }
                }

                // The second pick fixes the swap pair and the path direction, and offers the next
                // cell along that line, or all four neighbours when the second letter is
                // perpendicular.
                if (firstSelected && !secondSelected)
                {
                    secondSelected = true;
                    secondLetter = currLetter;
                    secondLetterPos = currLetter.transform.position;
                    firstLetterPos = prevLetter.transform.position;

                    letterDirec = (Vector2)(currLetter.transform.position - prevLetter.transform.position);
                    tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x + letterDirec.x, currLetter.transform.position.y + letterDirec.y), -Vector2.up);
                    if (tempHit.collider.gameObject.layer == 8)
                    {
                        potentialLetters[0] = tempHit.collider.gameObject;
                    }

                    // The perpendicular case overwrites slot 0 from the straight-line probe above.
                    if (secondLetter.GetComponentInChildren<NumberChildObject>().isPerpendicular)
                    {
                        tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x - horTile, currLetter.transform.position.y), -Vector2.up);
                        if (tempHit.collider.gameObject.layer == 8)
                        {
                            potentialLetters[0] = tempHit.collider.gameObject;
                        }
                        tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x + horTile, currLetter.transform.position.y), -Vector2.up);
                        if (tempHit.collider.gameObject.layer == 8)
                        {
                            potentialLetters[1] = tempHit.collider.gameObject;
                        }
                        tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x, currLetter.transform.position.y - vertTile), -Vector2.up);
                        if (tempHit.collider.gameObject.layer == 8)
                        {
                            potentialLetters[2] = tempHit.collider.gameObject;
                        }
                        tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x, currLetter.transform.position.y + vertTile), -Vector2.up);
                        if (tempHit.collider.gameObject.layer == 8)
                        {
                            potentialLetters[3] = tempHit.collider.gameObject;
                        }
                    }
                }

                // The first pick sets the score to this letter's value, clears any wall state, and
                // offers all four orthogonal neighbours.
                if (firstSelected == false)
                {
                    letValues = currLetter.GetComponent<LetterValues>();
                    wordScore = 0;
                    wordScore = letValues.value;
                    firstSelected = true;
                    firstLetter = currLetter;
                    firstLetterPos = currLetter.transform.position;
                    usedWall = false;
                    afterAtWall = false;

                    tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x - horTile, currLetter.transform.position.y), -Vector2.up);
                    if (tempHit.collider.gameObject.layer == 8)
                    {
                        potentialLetters[0] = tempHit.collider.gameObject;
                    }
                    tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x + horTile, currLetter.transform.position.y), -Vector2.up);
                    if (tempHit.collider.gameObject.layer == 8)
                    {
                        potentialLetters[1] = tempHit.collider.gameObject;
                    }
                    tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x, currLetter.transform.position.y - vertTile), -Vector2.up);
                    if (tempHit.collider.gameObject.layer == 8)
                    {
                        potentialLetters[2] = tempHit.collider.gameObject;
                    }
                    tempHit = Physics2D.Raycast(new Vector2(currLetter.transform.position.x, currLetter.transform.position.y + vertTile), -Vector2.up);
                    if (tempHit.collider.gameObject.layer == 8)
                    {
                        potentialLetters[3] = tempHit.collider.gameObject;
                    }
                }
            }
        }

        //Turns all of the collider boxes in range for the next move back on for player control
        ToggleTheseLetters(true, potentialLetters);
    }

    void UnselectLetter()
    {
    }
}
