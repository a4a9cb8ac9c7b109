/*
 * Restarts the game when this object is clicked with the mouse. A hit destroys every Letter-tagged
 * object and zeroes scores, counters and saved arrays across WordCheck, SaveGameInProgress,
 * BoardSpawn and HighScoreScript. It also clears and hides the end-game text, then rebuilds and
 * saves a fresh board with letter input off. Over the following frames, Update slides the end-game
 * objects back to their start positions. After at least 0.75 s it hides the end-game screen,
 * resets the camera and re-enables buttons and letter colliders.
 */
using UnityEngine;

public class ReplayGameScript : MonoBehaviour
{
	private Ray mouseRay;
	private RaycastHit2D mouseRaycast;
	
	private WordCheck wordCheck;
	public firstTime firstTimeScript;
	private float timer;
	private bool timerTrue;
	public Camera mainCam;
	public Camera secCam;
	/// <summary>
	/// This starting array is only a placeholder; the click handler replaces it with the array
	/// returned by FindGameObjectsWithTag.
	/// </summary>
	private GameObject[] lettersOnBoard = new GameObject[49];
	private GameObject[] allObjs = new GameObject[200];
	
	public GameObject highScoreBut;
	public GameObject optionsBut;
	public GameObject optionsButton;
	private OptButSwipe optSw;
	
	private UndoSwapScript undoSwap;
	private SaveGameInProgress saveGame;
	private BoardSpawn brdSpwn;
	private EndGameScript endGame;
	private UIController uiControllerVars;

	private HomeScreenBut homeScreen;
	private HighScoreScript highSc;
	
	// Use this for initialization
	void Start ()
	{
		timer = 0f;
		timerTrue = false;
		// These lookups go by object name or tag. The scene must contain firstTimeCheckGO,
		// tempBoard, EndGameObjects, undoSwap2 and a HighScore-tagged object, or GetComponent runs
		// on null and Start throws.
		firstTimeScript = GameObject.Find ("firstTimeCheckGO").GetComponent<firstTime> ();
		wordCheck = GameObject.Find ("tempBoard").GetComponent<WordCheck>();
		saveGame = GameObject.Find ("tempBoard").GetComponent<SaveGameInProgress>(); // get script
		brdSpwn = GameObject.Find ("tempBoard").GetComponent<BoardSpawn>();
		endGame = GameObject.Find("EndGameObjects").GetComponent<EndGameScript>();
		uiControllerVars = GameObject.Find ("tempBoard").GetComponent<UIController>(); // script
		optSw = optionsButton.GetComponent<OptButSwipe>();
		undoSwap = GameObject.Find ("undoSwap2").GetComponent<UndoSwapScript>();

		highSc = GameObject.FindGameObjectWithTag ("HighScore").GetComponent<HighScoreScript> ();

	}
	
	// Update is called once per frame
	void Update () 
	{
		//-------For Mouse--------
		if (Input.GetMouseButtonDown (0))
		{ // mouse has been clicked 
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition); 
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity); // convert 2d raycast
			// Fires on the frame the button goes down, and only when the ray's 2D hit is this
			// object's own collider.
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) // if the mouse hits the replay button then 
			{
				firstTimeScript.firstTimeBool = false;
				// Destroy removes the letters at the end of the frame, so they still exist while
				// the rest of this block runs.
				lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter"); 
				wordCheck.resetValues = true;
				
				foreach ( GameObject letter in lettersOnBoard){
					Destroy(letter);
				}	
				
				saveGame.currScore = 0;
				saveGame.currCombo = 0;
				saveGame.currSwaps = 0;
				
				// Array.Clear resets every element of the saved board and bag arrays to its type's
				// default while keeping their lengths.
				System.Array.Clear(saveGame.onBoardLetters, 0, saveGame.onBoardLetters.Length);
				System.Array.Clear(saveGame.onBoardLetterChars, 0, saveGame.onBoardLetterChars.Length);
				System.Array.Clear(saveGame.onBoardLetterValue, 0, saveGame.onBoardLetterValue.Length);
				System.Array.Clear(saveGame.onBoardLetterPosX, 0, saveGame.onBoardLetterPosX.Length);
				System.Array.Clear(saveGame.onBoardLetterPosY, 0, saveGame.onBoardLetterPosY.Length);
				System.Array.Clear(saveGame.onBoardLetterPosZ, 0, saveGame.onBoardLetterPosZ.Length);
				System.Array.Clear(saveGame.bagLetters, 0, saveGame.bagLetters.Length);
				
				
				wordCheck.totalScore = 0;
				wordCheck.numOfExchanges = 0;
				wordCheck.comboCount = 0;
				
				
				// A new game starts with 50 swaps; the Save below stores this zeroed state before
				// the board is rebuilt.
				wordCheck.totalNumberOfSwaps = 50;
				brdSpwn.perpCount = 0;
				brdSpwn.secondLetterList.Clear();
				saveGame.Save();

				// Clear & Set the Game Over Objects' Colliders & Text & set swipe out button to local
			    wordCheck.wordsPlayed.Clear();
				uiControllerVars.wordsPlayedText.text = string.Empty;
				uiControllerVars.totalScore.text = string.Empty;
				uiControllerVars.totalSwaps.text = string.Empty;
				uiControllerVars.numTot.text = string.Empty;
				uiControllerVars.num3.text = string.Empty;
				uiControllerVars.num4.text = string.Empty;
				uiControllerVars.num5.text = string.Empty;
				uiControllerVars.num6.text = string.Empty;
				uiControllerVars.num7.text = string.Empty;
				uiControllerVars.num8.text = string.Empty;

				highSc.numberOfSwaps = 0f;
				highSc.numberOfThree = 0f;
				highSc.numberOfFour = 0f;
				highSc.numberOfFive = 0f;
				highSc.numberOfSix = 0f;
				highSc.numberOfSeven = 0f;
				highSc.numberGreaterSeven = 0f;

				uiControllerVars.wordsPlayedText.enabled = false;
				uiControllerVars.totalScoreTitle.enabled = false;
				uiControllerVars.totalSwapTitle.enabled = false;
				uiControllerVars.strNumTot.enabled = false;
				uiControllerVars.strNum3.enabled = false;
				uiControllerVars.strNum4.enabled = false;
				uiControllerVars.strNum5.enabled = false;
				uiControllerVars.strNum6.enabled = false;
				uiControllerVars.strNum7.enabled = false;
				uiControllerVars.strNum8.enabled = false;
				uiControllerVars.enabled = false;
				uiControllerVars.enabled = false;
				uiControllerVars.numTot.enabled = false;
				uiControllerVars.num3.enabled = false;
				uiControllerVars.num4.enabled = false;
				uiControllerVars.num5.enabled = false;
				uiControllerVars.num6.enabled = false;
				uiControllerVars.num7.enabled = false;
				uiControllerVars.num8.enabled = false;
				uiControllerVars.numTot.enabled = false;
				uiControllerVars.totalScore.enabled = false;
				uiControllerVars.totalSwaps.enabled = false;
				uiControllerVars.nameWordsPlayed.enabled = false;
				endGame.whiteBackground.SetActive(false);
				uiControllerVars.enabled = true;
				endGame.swipedInGray = false;

				undoSwap.numOfWords = 0;
				undoSwap.bar1.active = false;
				undoSwap.bar2.active = false;
				undoSwap.bar3.active = false;
				wordCheck.runEndGame = false;
				// The bag count restarts at 98, and no pending letters are queued before
				// InitialGameBoard builds the new board.
				saveGame.currBagTotal = 98;
				brdSpwn.numberOfLettersToAdd = 0;
				
				brdSpwn.InitialGameBoard();
				// Letter colliders stay off during the slide-back animation; both branches of the
				// timer block turn them on again when it ends.
				wordCheck.ToggleLetterColliders(false);

				// This second Save runs after the new board exists, whereas the earlier one stored
				// the cleared state.
				saveGame.UpdateBoard();
				saveGame.Save();

				// Swipe Objects off screen, s/in Black Background, Swipe out Optionsbut/new GameBut
				timerTrue = true;

				optSw.swipeOut = true;
			}
		}
		
		// MoveTowards steps at most 10 units per second and stops exactly on its target, so the
		// equality test below can succeed. At 60 fps that is about 0.17 units per frame, so an
		// object 5 units away arrives after 0.5 s and still waits for the 0.75 s timer.
		if (timerTrue == true) {
			endGame.endObjectOne.transform.position = Vector3.MoveTowards(endGame.endObjectOne.transform.position, endGame.objOneSt, 10f * Time.deltaTime);
			endGame.endObjectTwo.transform.position = Vector3.MoveTowards(endGame.endObjectTwo.transform.position, endGame.objTwoSt, 10f * Time.deltaTime);
			endGame.endObjectBot.transform.position = Vector3.MoveTowards(endGame.endObjectBot.transform.position, endGame.objBotSt, 10f * Time.deltaTime);
			timer += Time.deltaTime;
			if(timer > 0.75f)
			{	
				// While the bottom end-game object is showing, the reset waits until it reaches
				// its start position. Only then does it hide the end-game objects, clear the blur
				// and restore input. Otherwise input comes back as soon as the timer passes 0.75
				// s.
				if (endGame.endObjectBot.active){
					if (endGame.endObjectBot.transform.position == endGame.objBotSt){
						endGame.whiteBackground.GetComponent<SpriteRenderer>().enabled = false;
						endGame.whiteBackground.GetComponent<BoxCollider2D>().enabled = true;
						endGame.grayBackground.GetComponent<SpriteRenderer>().enabled = false;
						endGame.endObjectOne.SetActive(false);
						endGame.endObjectTwo.SetActive(false);
						endGame.endObjectBot.SetActive(false);
						optionsBut.GetComponent<BoxCollider2D>().enabled = true;
						secCam.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().downsample = 0;
						highScoreBut.GetComponent<BoxCollider2D>().enabled = true;
						wordCheck.ToggleLetterColliders(true);
						// Snaps the camera to the main board position, the same one the back
						// button moves it to.
						mainCam.transform.position = new Vector3 (0f, 0f, -18f);
						timerTrue = false;
						timer = 0;
						endGame.grayBackground.active = false;
						endGame.grayBackground.GetComponent<SpriteRenderer>().enabled = false;
						}
				}
				else {
					optionsBut.GetComponent<BoxCollider2D>().enabled = true;
					highScoreBut.GetComponent<BoxCollider2D>().enabled = true;
					wordCheck.ToggleLetterColliders(true);
					mainCam.transform.position = new Vector3 (0f, 0f, -18f);
					timerTrue = false;
					timer = 0;
					endGame.grayBackground.active = false;
					endGame.grayBackground.GetComponent<SpriteRenderer>().enabled = false;
				}
			}
		}
	}
}
