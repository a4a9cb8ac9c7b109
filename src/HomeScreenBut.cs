/*
 * Starts a fresh game when this object is tapped and then tidies up the end-game screen. A release
 * of the primary button is raycast into the 2D scene; if it lands on this object, Update destroys
 * every letter, zeroes the score, swap and word counters and save arrays held by the other board
 * scripts, saves that empty state, spawns a new board and asks the options cluster to slide away.
 * The same tap sets timerTrue, which drives a slide-back of the end-game panels over later frames.
 * Once that finishes, colliders, blur and camera are restored.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class HomeScreenBut : MonoBehaviour
{
	/// <summary>
	/// Per-tap ray from the main camera and its 2D hit, overwritten on each button release.
	/// </summary>
	Ray fingerRay;
	RaycastHit2D fingerRaycast;
	public Camera mainCam;
	public GameObject optionsButton;
	/// <summary>
	/// timerTrue keeps the slide-back block in Update running across frames, and timer counts the
	/// seconds since it started.
	/// </summary>
	bool timerTrue;
	float timer;
	public Camera secCam;
	firstTime firstTimeScript;
	WordCheck wordCheck;
	OptButSwipe optSw;
	UndoSwapScript undoSwap;
	/// <summary>
	/// Replaced on each tap by the array that FindGameObjectsWithTag returns, so the initial length
	/// of 49 does not limit how many letters are destroyed.
	/// </summary>
	GameObject[] lettersOnBoard = new GameObject[49];
	SaveGameInProgress saveGame;
	BoardSpawn brdSpwn;
	EndGameScript endGame;
	UIController uiControllerVars;
	HomeScreenBut homeScreen;
	HighScoreScript highSc;

	// Use this for initialization
	void Start()
	{
		timer = 0;
		timerTrue = false;
		// Scene objects are found by exact name or tag; if one is missing, Find returns null and
		// the GetComponent call on it throws.
		firstTimeScript = GameObject.Find("firstTimeCheckGO").GetComponent<firstTime>();
		wordCheck = GameObject.Find("tempBoard").GetComponent<WordCheck>();
		saveGame = GameObject.Find("tempBoard").GetComponent<SaveGameInProgress>();
		brdSpwn = GameObject.Find("tempBoard").GetComponent<BoardSpawn>();
		endGame = GameObject.Find("EndGameObjects").GetComponent<EndGameScript>();
		uiControllerVars = GameObject.Find("tempBoard").GetComponent<UIController>();
		optSw = optionsButton.GetComponent<OptButSwipe>();
		undoSwap = GameObject.Find("undoSwap2").GetComponent<UndoSwapScript>();
		homeScreen = GameObject.Find("homeScreen").GetComponent<HomeScreenBut>();
		highSc = GameObject.FindGameObjectWithTag("HighScore").GetComponent<HighScoreScript>();
	}

	// Update is called once per frame
	void Update()
	{
		// A tap counts on button release, and nothing happens while this object sits on layer 16.
		if (Input.GetMouseButtonUp(0) && gameObject.layer != 16)
		{
			fingerRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			fingerRaycast = Physics2D.GetRayIntersection(fingerRay, Mathf.Infinity);

			// GetRayIntersection reports the first 2D collider along the ray, so a collider in
			// front of this object takes the tap instead.
			if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == gameObject)
			{
				firstTimeScript.firstTimeBool = false;

				lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");
				wordCheck.resetValues = true;

				foreach (GameObject objects in lettersOnBoard)
				{
					Destroy(objects);
				}

				saveGame.currScore = 0;
				saveGame.currCombo = 0;
				saveGame.currSwaps = 0;

				// Array.Clear sets every element back to its default, null or zero, without
				// changing the array lengths.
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
				wordCheck.totalNumberOfSwaps = 50;
				brdSpwn.perpCount = 0;
				brdSpwn.secondLetterList.Clear();

				// Save runs after the counters and arrays are zeroed but before InitialGameBoard,
				// so the cleared state is what gets stored.
				saveGame.Save();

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

				// The UI controller is switched back on only after all of its text elements have
				// been hidden and emptied.
				uiControllerVars.enabled = true;

				wordCheck.wordsPlayed.Clear();
				uiControllerVars.wordsPlayedText.text = "";
				uiControllerVars.totalScore.text = "";
				uiControllerVars.totalSwaps.text = "";
				uiControllerVars.numTot.text = "";
				uiControllerVars.num3.text = "";
				uiControllerVars.num4.text = "";
				uiControllerVars.num5.text = "";
				uiControllerVars.num6.text = "";
				uiControllerVars.num7.text = "";
				uiControllerVars.num8.text = "";

				highSc.numberOfSwaps = 0;
				highSc.numberOfThree = 0;
				highSc.numberOfFour = 0;
				highSc.numberOfFive = 0;
				highSc.numberOfSix = 0;
				highSc.numberOfSeven = 0;
				highSc.numberGreaterSeven = 0;


				//* set stuff to their initial values 
				endGame.swipedInGray = false;
				undoSwap.numOfWords = 0;
				undoSwap.bar1.active = false;
				undoSwap.bar2.active = false;
				undoSwap.bar3.active = false;
				wordCheck.runEndGame = false;
				// The bag count and letters-to-add are reset before InitialGameBoard so the new
				// board draws from a full bag.
				saveGame.currBagTotal = 98;
				brdSpwn.numberOfLettersToAdd = 0;
				brdSpwn.InitialGameBoard();
				// Letter colliders stay off until the slide-back below finishes; swipeOut makes
				// OptButSwipe move the options cluster back down.
				wordCheck.ToggleLetterColliders(false);
				timerTrue = true;
				optSw.swipeOut = true;
			}
		}


		if (timerTrue)
		{
			// Each panel moves at 10 units per second toward its stored start, so a panel 5 units
			// away arrives after about 0.5 s.
			endGame.endObjectOne.transform.position = Vector3.MoveTowards(endGame.endObjectOne.transform.position, endGame.objOneSt, 10 * Time.deltaTime);
			endGame.endObjectTwo.transform.position = Vector3.MoveTowards(endGame.endObjectTwo.transform.position, endGame.objTwoSt, 10 * Time.deltaTime);
			endGame.endObjectBot.transform.position = Vector3.MoveTowards(endGame.endObjectBot.transform.position, endGame.objBotSt, 10 * Time.deltaTime);

			timer += Time.deltaTime;
			// Nothing is restored before 0.75 s; if the bottom panel has not yet reached objBotSt,
			// the check simply repeats every frame while timer keeps growing.
			if (timer > 0.75f)
			{
				if (endGame.endObjectBot.active)
				{
					if (endGame.endObjectBot.transform.position == endGame.objBotSt)
					{
						endGame.whiteBackground.GetComponent<SpriteRenderer>().enabled = false;
						endGame.whiteBackground.GetComponent<BoxCollider2D>().enabled = true;
						endGame.grayBackground.GetComponent<SpriteRenderer>().enabled = false;

						endGame.endObjectOne.SetActive(false);
						endGame.endObjectTwo.SetActive(false);
						endGame.endObjectBot.SetActive(false);
						optionsButton.GetComponent<BoxCollider2D>().enabled = true;
						// A downsample of 0 lowers the blur on the second camera, and the main
						// camera returns to its play position.
						secCam.GetComponent<BlurOptimized>().downsample = 0;
						wordCheck.ToggleLetterColliders(true);
						mainCam.transform.position = new Vector3(0, 40, -18);
						timerTrue = false;
						timer = 0;

						endGame.grayBackground.active = false;
						endGame.grayBackground.GetComponent<SpriteRenderer>().enabled = false;
					}
				}
				else
				{

					// With no end-game panel shown, only the colliders and gray background need
					// restoring.
					optionsButton.GetComponent<BoxCollider2D>().enabled = true;
					wordCheck.ToggleLetterColliders(true);
					timerTrue = false;
					timer = 0;

					endGame.grayBackground.active = false;
					endGame.grayBackground.GetComponent<SpriteRenderer>().enabled = false;
				}


			}
		}
	}
}
