/*
 * Builds and runs a 7×7 letter board. Start lays out the named nodes, highlights 17 special
 * squares and calls InitialGameBoard, which deals one random tile per node from a 98-entry
 * weighted bag and queues one hidden letter per column above the top row. When WordCheck reports
 * destroyed letters, Update works out the net letter change and calls FillBoard to drop the queued
 * letters, fill open nodes and requeue, then saves. Occupancy is read by downward 2D raycasts, so
 * the waiting letters' colliders are on only while they are probed. gObjectForNode runs bottom to
 * top, nodeList top to bottom, and their row gap of 3.5 places the hidden row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects WordCheck, SaveGameInProgress and UIController on the same GameObject, since Start
/// fetches them with GetComponent and Update uses wordCheck and saveGame without null checks.
/// </summary>
public class BoardSpawn : MonoBehaviour
{
	/// <summary>
	/// Letter tile prefabs; InitialGameBoard sorts them into groups that set how many copies of
	/// each go into a bag, e.g. E twelve times and J once.
	/// </summary>
	public GameObject A;
	public GameObject B;
	public GameObject C;
	public GameObject D;
	public GameObject E;
	public GameObject F;
	public GameObject G;
	public GameObject H;
	public GameObject I;
	public GameObject J;
	public GameObject K;
	public GameObject L;
	public GameObject M;
	public GameObject N;
	public GameObject O;
	public GameObject P;
	public GameObject Q;
	public GameObject R;
	public GameObject S;
	public GameObject T;
	public GameObject U;
	public GameObject V;
	public GameObject W;
	public GameObject X;
	public GameObject Y;
	public GameObject Z;
	public GameObject exclaim;

	/// <summary>
	/// Every node, in ascending y order (bottom row first) after the swap loop in InitialGameBoard;
	/// FillBoard walks the nodes in this order.
	/// </summary>
	private GameObject[] gObjectForNode;
	/// <summary>
	/// Reassigned from the Node tag, so 49 is only the starting size. After the descending sort its
	/// first seven entries are the top row and nodeList[7] is in the second row, which is why
	/// nodeList[0].y minus nodeList[7].y gives the row gap, 8 - 4.5 = 3.5.
	/// </summary>
	public GameObject[] nodeList = new GameObject[49];
	/// <summary>
	/// The 17 special squares, filled by name in Start; index k lines up with perpLetters[k].
	/// </summary>
	public GameObject[] perpNodes = new GameObject[17];
	public GameObject[] lettersOnBoard = new GameObject[49];
	/// <summary>
	/// The first object each special square's downward ray hits, rewritten on every
	/// RunPerpendicularLetterCheck call.
	/// </summary>
	public GameObject[] perpLetters = new GameObject[17];

	public float[] tArray = new float[28];

	// Amount of each letter gO to be added to letters array
	public int numA = 9;
	public int numE = 12;
	public int numI = 9;
	public int numO = 8;

	public GameObject emptySpot;
	public bool tempDebugCheck;
	public bool scaleNewLetters;

	/// <summary>
	/// Copy of the full starting bag: the group sizes sum to 5+18+3+16+18+8+18+12 = 98, exactly
	/// this length.
	/// </summary>
	private GameObject[] letterArray = new GameObject[98];
	/// <summary>
	/// Draw bag: every spawn picks a random index and removes that entry, so a letter's odds follow
	/// how many of its copies remain.
	/// </summary>
	public List<GameObject> letterList = new List<GameObject>();
	/// <summary>
	/// Reserve that tops up letterList when the bag runs dry; LetterListAdd rebuilds it from
	/// templateLetterList once it falls to one entry.
	/// </summary>
	public List<GameObject> secondLetterList = new List<GameObject>();
	/// <summary>
	/// Full 98-entry set, built in InitialGameBoard and afterwards only read, as the source for
	/// rebuilding the reserve.
	/// </summary>
	private List<GameObject> templateLetterList = new List<GameObject>();
	public List<GameObject> spawnedLetters = new List<GameObject>();
	private Vector3 newScale = new Vector3(1, 1, 1);

	/// <summary>
	/// InitialGameBoard sets this to 49 (98 minus the 49 tiles dealt, counted before the hidden row
	/// is drawn); Update later sets it to the bag size after each refill.
	/// </summary>
	public int numberOfLetters;

	/// <summary>
	/// Extra letters earned by a word. Update adds it into the totals and sets it back to 0 once
	/// used, and a negative value makes the word count as a plain loss of its letters.
	/// </summary>
	public int numLettersToAdd;
	public int numLettersToRemove;

	private GameObject spawnLet;

	private int letterArrayCount;
	private int letterListIndex;
	private int letterArrayIndex;
	/// <summary>
	/// Counts the empty markers placed by FillEmptyBoard.
	/// </summary>
	public int fillSpaceCount;

	/// <summary>
	/// Net letter change for the last word: the extra count when letters are gained, otherwise
	/// minus the word length. Its sign decides which of the two flags below Update sets.
	/// </summary>
	public int netLetters;

	/// <summary>
	/// Update sets exactly one of these two flags when netLetters is nonzero; on zero both keep
	/// their previous values.
	/// </summary>
	public bool addingLetters;
	public bool removingLetters;

	bool resumeGameInUpdate;
	public int numberOfLettersToAdd;

	public int perpCount;
	private int perpLettersIndex;
	public bool perpColorChange;

	public GameObject childObj;

	public GameObject backgroundHighlight;

	public List<GameObject> nextSpawnLetters = new List<GameObject>();
	/// <summary>
	/// One slot per waiting letter above the board; a null slot is free. SpawnLettersAboveBoard
	/// fills the first free slot, so slot order need not match column order.
	/// </summary>
	public GameObject[] nextSpawnArray = new GameObject[7];

	GameObject tempNode;

	/// <summary>
	/// Cut-off for the column scan in SpawnFromNextLetters: the scan steps through 8, 4.5, 1, -2.5,
	/// -6, -9.5 and -13, and only -13 falls below -12.5.
	/// </summary>
	float bottomLetterThreshold;

	WordCheck wordCheck;

	SaveGameInProgress saveGame;
	UIController uiObj;

	bool everythingGood;

	/// <summary>
	/// Order matters here. Nodes are positioned first because perpNodes highlights copy their
	/// positions and InitialGameBoard sorts nodes by y, and both read the transforms.
	/// </summary>
	private void Start()
	{
		// Set the perpcount to 0
		perpCount = 0;
		numberOfLettersToAdd = 0;

		wordCheck = gameObject.GetComponent<WordCheck>();
		saveGame = gameObject.GetComponent<SaveGameInProgress>();
		uiObj = gameObject.GetComponent<UIController>();

		tempDebugCheck = false;

		perpLettersIndex = 0;

		perpColorChange = true;

		// Anything below this height is past the bottom of the board
		bottomLetterThreshold = -12.5f;

		everythingGood = false;

		scaleNewLetters = false;

		saveGame.gameInProgress = false;

		// Locate nodeList
		nodeList = GameObject.FindGameObjectsWithTag("Node");
		// Position the nodes in a nice little crossword grid
		for (int i = 0; i < nodeList.Length; i++)
		{
			// Columns sit 2.5 apart from x = -7.5 to 7.5, and rows sit 3.5 apart from y = 8 down
			// to -9.5, with the bottom row at -12.9. A node whose name isn't listed keeps its
			// scene position.
			switch (nodeList[i].name)
			{
				case "node1":
					nodeList[i].transform.position = new Vector3(-7.5f, 8f, 0);
					break;
				case "node2":
					nodeList[i].transform.position = new Vector3(-5f, 8f, 0);
					break;
				case "node3":
					nodeList[i].transform.position = new Vector3(-2.5f, 8f, 0);
					break;
				case "node4":
					nodeList[i].transform.position = new Vector3(0f, 8f, 0);
					break;
				case "node5":
					nodeList[i].transform.position = new Vector3(2.5f, 8f, 0);
					break;
				case "node6":
					nodeList[i].transform.position = new Vector3(5f, 8f, 0);
					break;
				case "node7":
					nodeList[i].transform.position = new Vector3(7.5f, 8f, 0);
					break;
				case "node11":
					nodeList[i].transform.position = new Vector3(-7.5f, 4.5f, 0);
					break;
				case "node12":
					nodeList[i].transform.position = new Vector3(-5f, 4.5f, 0);
					break;
				case "node13":
					nodeList[i].transform.position = new Vector3(-2.5f, 4.5f, 0);
					break;
				case "node14":
					nodeList[i].transform.position = new Vector3(0f, 4.5f, 0);
					break;
				case "node15":
					nodeList[i].transform.position = new Vector3(2.5f, 4.5f, 0);
					break;
				case "node16":
					nodeList[i].transform.position = new Vector3(5f, 4.5f, 0);
					break;
				case "node17":
					nodeList[i].transform.position = new Vector3(7.5f, 4.5f, 0);
					break;
				case "node28":
					nodeList[i].transform.position = new Vector3(-7.5f, 1f, 0);
					break;
				case "node22":
					nodeList[i].transform.position = new Vector3(-5f, 1f, 0);
					break;
				case "node23":
					nodeList[i].transform.position = new Vector3(-2.5f, 1f, 0);
					break;
				case "node24":
					nodeList[i].transform.position = new Vector3(0f, 1, 0);
					break;
				case "node25":
					nodeList[i].transform.position = new Vector3(2.5f, 1f, 0);
					break;
				case "node26":
					nodeList[i].transform.position = new Vector3(5f, 1, 0);
					break;
				case "node27":
					nodeList[i].transform.position = new Vector3(7.5f, 1, 0);
					break;
				case "node31":
					nodeList[i].transform.position = new Vector3(-7.5f, -2.5f, 0);
					break;
				case "node32":
					nodeList[i].transform.position = new Vector3(-5f, -2.5f, 0);
					break;
				case "node33":
					nodeList[i].transform.position = new Vector3(-2.5f, -2.5f, 0);
					break;
				case "node34":
					nodeList[i].transform.position = new Vector3(0f, -2.5f, 0);
					break;
				case "node35":
					nodeList[i].transform.position = new Vector3(2.5f, -2.5f, 0);
					break;
				case "node36":
					nodeList[i].transform.position = new Vector3(5f, -2.5f, 0);
					break;
				case "node37":
					nodeList[i].transform.position = new Vector3(7.5f, -2.5f, 0);
					break;
				case "node41":
					nodeList[i].transform.position = new Vector3(-7.5f, -6f, 0);
					break;
				case "node42":
					nodeList[i].transform.position = new Vector3(-5f, -6f, 0);
					break;
				case "node43":
					nodeList[i].transform.position = new Vector3(-2.5f, -6f, 0);
					break;
				case "node44":
					nodeList[i].transform.position = new Vector3(0f, -6f, 0);
					break;
				case "node45":
					nodeList[i].transform.position = new Vector3(2.5f, -6f, 0);
					break;
				case "node46":
					nodeList[i].transform.position = new Vector3(5f, -6f, 0);
					break;
				case "node47":
					nodeList[i].transform.position = new Vector3(7.5f, -6f, 0);
					break;
				case "node51":
					nodeList[i].transform.position = new Vector3(-7.5f, -9.5f, 0);
					break;
				case "node52":
					nodeList[i].transform.position = new Vector3(-5f, -9.5f, 0);
					break;
				case "node53":
					nodeList[i].transform.position = new Vector3(-2.5f, -9.5f, 0);
					break;
				case "node54":
					nodeList[i].transform.position = new Vector3(0f, -9.5f, 0);
					break;
				case "node55":
					nodeList[i].transform.position = new Vector3(2.5f, -9.5f, 0);
					break;
				case "node56":
					nodeList[i].transform.position = new Vector3(5f, -9.5f, 0);
					break;
				case "node57":
					nodeList[i].transform.position = new Vector3(7.5f, -9.5f, 0);
					break;
				case "node61":
					nodeList[i].transform.position = new Vector3(-7.5f, -12.9f, 0);
					break;
				case "node62":
					nodeList[i].transform.position = new Vector3(-5f, -12.9f, 0);
					break;
				case "node63":
					nodeList[i].transform.position = new Vector3(-2.5f, -12.9f, 0);
					break;
				case "node64":
					nodeList[i].transform.position = new Vector3(0f, -12.9f, 0);
					break;
				case "node65":
					nodeList[i].transform.position = new Vector3(2.5f, -12.9f, 0);
					break;
				case "node66":
					nodeList[i].transform.position = new Vector3(5f, -12.9f, 0);
					break;
				case "node67":
					nodeList[i].transform.position = new Vector3(7.5f, -12.9f, 0);
					break;
			}
		}

		// Each named node must exist, because the highlight loop below reads
		// perpNodes[i].transform right away.
		perpNodes[0] = GameObject.Find("node1");
		perpNodes[1] = GameObject.Find("node4");
		perpNodes[2] = GameObject.Find("node7");
		perpNodes[3] = GameObject.Find("node13");
		perpNodes[4] = GameObject.Find("node15");
		perpNodes[5] = GameObject.Find("node26");
		perpNodes[6] = GameObject.Find("node22");
		perpNodes[7] = GameObject.Find("node31");
		perpNodes[8] = GameObject.Find("node34");
		perpNodes[9] = GameObject.Find("node37");
		perpNodes[10] = GameObject.Find("node46");
		perpNodes[11] = GameObject.Find("node42");
		perpNodes[12] = GameObject.Find("node53");
		perpNodes[13] = GameObject.Find("node55");
		perpNodes[14] = GameObject.Find("node67");
		perpNodes[15] = GameObject.Find("node64");
		perpNodes[16] = GameObject.Find("node61");

		// Instaniate perp node things
		for (int i = 0; i < perpNodes.Length; i++)
		{
			// One highlight per special square, placed once at the node's position.
			GameObject spawnBack = Instantiate(backgroundHighlight);
			spawnBack.transform.position = perpNodes[i].transform.position;
		}
		// Locate Letters on the board
		InitialGameBoard();

		// A saved game in progress (the same test GameOpenScript makes) is put back by the first Update.
		if (saveGame.currScore != 0 || saveGame.currCombo != 0 || saveGame.currSwaps != 0)
		{
			resumeGameInUpdate = true;
		}

		// Refreshed after the deal so it holds the dealt tiles. The waiting letters are tagged
		// noLet, so this lookup leaves them out.
		lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

		// Re-sorts top to bottom. Swapping whenever the outer entry is higher than the inner one
		// leaves y in descending order.
		nodeList = GameObject.FindGameObjectsWithTag("Node");
		for (int i = 0; i < nodeList.Length; i++)
		{
			for (int j = 0; j < nodeList.Length; j++)
			{
				if (nodeList[i].transform.position.y > nodeList[j].transform.position.y)
				{
					tempNode = nodeList[j];
					nodeList[j] = nodeList[i];
					nodeList[i] = tempNode;
				}
			}
		}
		// Fills perpLetters for the new board. The first Update recolors as well, because
		// perpColorChange starts true.
		RunPerpendicularLetterCheck();


	}

	private void FixedUpdate()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// When set, loads the saved board once and clears the flag so the load runs a single time,
		// then marks the special squares for the loaded letters.
		if (resumeGameInUpdate)
		{
			saveGame.Load();
			resumeGameInUpdate = false;
			ChangePerpLetterColors();

		}

		// Runs once per destroyed word: WordCheck raises destroyedLetters and this block lowers it
		// after refilling.
		if (wordCheck.destroyedLetters)
		{

			// Example: a 5-letter word with minNumberOfLetters 3 and numLettersToAdd 2 adds 5 + 2
			// = 7 to numberOfLettersToAdd, adds 2 to totalNumberOfSwaps and sets netLetters to 2.
			// With minNumberOfLetters 6, the branch below gives netLetters = -5.
			if (wordCheck.wordPotenLength - wordCheck.minNumberOfLetters >= 0 && wordCheck.minNumberOfLetters != 0) //if there is a net gain of letters remaining after the swap has occurred
			{

				if (numLettersToAdd >= 0)
				{
					//Set number of letters to add to the full word score inlcuding letters not brown
					numberOfLettersToAdd += wordCheck.wordPotenLength + numLettersToAdd;

					wordCheck.totalNumberOfSwaps += numLettersToAdd;

					//Ensure that when new letters are placed on the board that free spaces fill with new letters and the net loss is accounted for
					netLetters = numLettersToAdd;

					//Reset value for future use
					numLettersToAdd = 0;

				}
				else
				{

					//If there are any negative added letters, remove "word" letters
					netLetters = -wordCheck.wordPotenLength;

				}

			}
			else if (wordCheck.wordPotenLength - wordCheck.minNumberOfLetters < 0)
			{
				netLetters = -wordCheck.wordPotenLength;
			}
			else if (wordCheck.minNumberOfLetters == 0)
			{
				// Reached when the length is at least the minimum but the minimum is 0, so with no
				// minimum set the word only costs its letters.
				netLetters = -wordCheck.wordPotenLength;
			}

			// Passes gObjectForNode, ordered bottom row first, rather than nodeList.
			FillBoard(gObjectForNode);

			//Reset all related fields to avoid unecessary operation
			lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");
			// Without this reset, AddLetters would keep counting on from the 294 entries appended
			// by the three bag builds in InitialGameBoard.
			letterArrayCount = 0;
			wordCheck.destroyedLetters = false;
			// With netLetters at 0, neither flag changes.
			if (netLetters > 0)
			{
				addingLetters = true;
				removingLetters = false;

			}
			else if (netLetters < 0)
			{
				removingLetters = true;
				addingLetters = false;
			}
			wordCheck.wordPotenLength = 0;
			wordCheck.minNumberOfLetters = 0;

			// Clears the first ten entries of minNumberArray, so that array must hold at least
			// ten.
			for (int i = 0; i < 10; i++)
			{
				wordCheck.minNumberArray[i] = 0;
			}

			wordCheck.wordPoten = "";
			// Bag size after the refill, which FillBoard may have topped up from secondLetterList.
			numberOfLetters = letterList.Count;
			perpColorChange = true;
			everythingGood = true;
			// Runs after FillBoard, so the save includes the new tiles and the refilled hidden
			// row.
			saveGame.UpdateBoard();
			saveGame.Save();

		}
		// Clearing first makes tiles that left a special square lose the mark before the current
		// ones are marked again. ChangePerpLetterColors repeats the clear and the check itself.
		if (perpColorChange)
		{
			ClearLetterColors();
			RunPerpendicularLetterCheck();
			ChangePerpLetterColors();
			perpColorChange = false;
		}
	}

	/// <summary>
	/// Deals a fresh game: resets counters, builds the 98-entry bag, deals one random tile per
	/// node, builds the reserve and template bags, sorts nodeList and queues the hidden row. After
	/// the deal letterList holds 49 entries, and the hidden row takes up to seven more.
	/// </summary>
	public void InitialGameBoard()
	{
		// Var holders
		GameObject[] oneLetter = { J, K, Q, X, Z };
		GameObject[] twoLetter = { B, C, F, H, M, P, V, W, Y };
		GameObject[] threeLetter = { G };
		GameObject[] fourLetter = { D, L, S, U };
		GameObject[] sixLetter = { N, R, T };
		GameObject[] eightLetter = { O };
		GameObject[] nineLetter = { A, I };
		GameObject[] twelveLetter = { E };

		numberOfLettersToAdd = 0;
		numberOfLetters = 0;
		secondLetterList.Clear();
		templateLetterList.Clear();
		letterList.Clear();
		letterArrayCount = 0;
		letterArrayIndex = 0;
		addingLetters = false;
		removingLetters = false;
		fillSpaceCount = 0;
		netLetters = 0;
		resumeGameInUpdate = false;
		// Populate letter array with letter objects
		AddLetters(1, oneLetter, letterList);
		AddLetters(2, twoLetter, letterList);
		AddLetters(3, threeLetter, letterList);
		AddLetters(4, fourLetter, letterList);
		AddLetters(6, sixLetter, letterList);
		AddLetters(8, eightLetter, letterList);
		AddLetters(9, nineLetter, letterList);
		AddLetters(12, twelveLetter, letterList);

		// letterArrayIndex was set to 0 above, so each call writes indices 0 to 97.
		foreach (GameObject letter in letterList)
		{
			letterArray[letterArrayIndex] = letter;
			letterArrayIndex++;
		}
		// Locate nodes
		gObjectForNode = GameObject.FindGameObjectsWithTag("Node");
		// Sorting the nodes from top to bottom (since the initial part of the update
		// function places letters from the bottom, we want to avoid that)
		for (int i = 0; i < gObjectForNode.Length; i++)
		{
			// Swapping whenever the outer entry is lower than the inner one leaves the array in
			// ascending y, so index 0 is a bottom-row node and the last index is a top-row node.
			for (int j = 0; j < gObjectForNode.Length; j++)
			{
				if (gObjectForNode[i].transform.position.y < gObjectForNode[j].transform.position.y)
				{
					GameObject temp = gObjectForNode[i];
					gObjectForNode[i] = gObjectForNode[j];
					gObjectForNode[j] = temp;
				}
			}
		}
		for (int i = 0; i < tArray.Length; i++)
		{
			tArray[i] = 0;
		}

		// Spawn letters for inital board
		for (int i = 0; i < gObjectForNode.Length; i++)
		{
			// The integer Random.Range excludes its upper bound, so the index is valid while
			// letterList is nonempty. Removing the drawn entry makes each deal a draw without
			// replacement.
			letterListIndex = Random.Range(0, letterList.Count);
			spawnLet = Instantiate(letterList[letterListIndex]);
			spawnLet.transform.position = new Vector3(gObjectForNode[i].transform.position.x, gObjectForNode[i].transform.position.y, 0);
			spawnedLetters.Add(spawnLet);
			letterList.RemoveAt(letterListIndex);
		}

		//Set each letter in grid into its own array index for reference
		for (int i = 0; i < lettersOnBoard.Length; i++)
		{
			lettersOnBoard[i] = null;
		}

		lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

		scaleNewLetters = true;

		// Reset t-array for new letters
		for (int i = 0; i < tArray.Length; i++)
		{
			tArray[i] = 0;
		}

		// numberOfLettersToAdd was zeroed above, so this is the 49 entries left after the deal.
		numberOfLetters = letterList.Count + numberOfLettersToAdd;

		// The reserve bag and the template each receive another full 98 entries, built the same
		// way.
		AddLetters(1, oneLetter, secondLetterList);
		AddLetters(2, twoLetter, secondLetterList);
		AddLetters(3, threeLetter, secondLetterList);
		AddLetters(4, fourLetter, secondLetterList);
		AddLetters(6, sixLetter, secondLetterList);
		AddLetters(8, eightLetter, secondLetterList);
		AddLetters(9, nineLetter, secondLetterList);
		AddLetters(12, twelveLetter, secondLetterList);

		AddLetters(1, oneLetter, templateLetterList);
		AddLetters(2, twoLetter, templateLetterList);
		AddLetters(3, threeLetter, templateLetterList);
		AddLetters(4, fourLetter, templateLetterList);
		AddLetters(6, sixLetter, templateLetterList);
		AddLetters(8, eightLetter, templateLetterList);
		AddLetters(9, nineLetter, templateLetterList);
		AddLetters(12, twelveLetter, templateLetterList);

		nodeList = GameObject.FindGameObjectsWithTag("Node");
		for (int i = 0; i < nodeList.Length; i++)
		{
			for (int j = 0; j < nodeList.Length; j++)
			{
				if (nodeList[i].transform.position.y > nodeList[j].transform.position.y)
				{
					tempNode = nodeList[j];
					nodeList[j] = nodeList[i];
					nodeList[i] = tempNode;
				}
			}
		}
		// Needs nodeList sorted top to bottom, since it reads nodeList[0..6] as the top row and
		// nodeList[7] for the gap.
		SpawnLettersAboveBoard();

	}

	/// <summary>
	/// Appends each prefab numberOfEach times, so a group of n prefabs adds n × numberOfEach
	/// entries, e.g. 9 × 2 = 18 for the two-copy group. The parameter shadows the letterList field,
	/// so the list passed in is the one filled, and letterArrayCount grows by the same amount.
	/// </summary>
	void AddLetters(int numberOfEach, GameObject[] letterObjects, List<GameObject> letterList)
	{
		// Takes array of gameobject and adds them to appropriate index in list
		for (int i = 0; i < letterObjects.Length; i++)
		{
			for (int j = 0; j < numberOfEach; j++)
			{
				letterList.Add(letterObjects[i]);
				letterArrayCount++;
			}
		}
	}

	/// <summary>
	/// Callers pass secondLetterList.Count, read once at the call. Example: with 98 in reserve, 97
	/// moves leave one entry and the reserve is rebuilt to 98 from the template. The last move then
	/// leaves 97, so letterList gains 98.
	/// </summary>
	public void LetterListAdd(int numOfLets)
	{
		int rand = 0;
		//randomly adds letters back in from default list
		for (int j = 0; j < numOfLets; j++)
		{
			rand = Random.Range(0, secondLetterList.Count);
			letterList.Add(secondLetterList[rand]);
			//remove from default list to avoid denominator of zero
			secondLetterList.Remove(secondLetterList[rand]);

			// At one entry left, the reserve is rebuilt from templateLetterList; the single
			// leftover entry is dropped by the clear.
			if (secondLetterList.Count <= 1)
			{
				secondLetterList.Clear();

				foreach (GameObject s in templateLetterList)
				{
					secondLetterList.Add(s);
				}

			}
		}
	}

	/// <summary>
	/// Each removal shrinks the range of the next draw; the count asked for is recorded in
	/// numLettersToRemove.
	/// </summary>
	public void LetterListRemove(int numOfLets)
	{
		//randomly removes letters from the letter list
		for (int j = 0; j < numOfLets; j++)
		{
			letterListIndex = Random.Range(0, letterList.Count);
			letterList.RemoveAt(letterListIndex);
		}

		numLettersToRemove = numOfLets;
	}

	/// <summary>
	/// The parameter is the bottom-to-top node order. Queued letters drop in first, so the raycasts
	/// below already see them. Open nodes then get fresh tiles from the bag, empty markers go down
	/// only if the bag is empty, and finally the hidden row is refilled.
	/// </summary>
	private void FillBoard(GameObject[] gObjectForNode)
	{
		//spawn new letters from next letter array
		SpawnFromNextLetters();

		//Spawn random letters:
		RaycastHit2D hit;

		// Check for open letter positions (non-black objects)
		for (int i = 0; i < gObjectForNode.Length; i++)
		{

			//fire finger at the top of screen and feel for any obstructions
			hit = Physics2D.Raycast(gObjectForNode[i].transform.position, -Vector2.up);

			//If not a black tile (master letter contsraint) and there IS a letter which will fill the space
			if (hit.collider.gameObject.layer != 8 && hit.collider.gameObject.name != "Black(Clone)" && letterList.Count != 0)
			{

				// A node gets a tile only when the first collider its downward ray hits is neither
				// on layer 8 nor named Black(Clone), and the bag still has entries.
				letterListIndex = Random.Range(0, letterList.Count);

				spawnLet = Instantiate(letterList[letterListIndex]);

				spawnLet.transform.position = new Vector3(gObjectForNode[i].transform.position.x, gObjectForNode[i].transform.position.y, 0);

				spawnedLetters.Add(spawnLet);

				letterList.RemoveAt(letterListIndex);

				// When this draw empties the bag, it is topped up at once with the whole reserve
				// count and numberOfLettersToAdd is zeroed, so later nodes in this loop can still
				// draw.
				if (letterList.Count < 1)
				{
					LetterListAdd(secondLetterList.Count);

					numberOfLettersToAdd = 0;
				}

			}
		}

		//Set each letter in grid into its own array index for reference
		lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

		//Scale up (BIG BANG)
		scaleNewLetters = true;

		//Start at the bottom and fill the space "upwards", if there is not letter to be added, fill in an empty spot
		for (int i = gObjectForNode.Length - 1; i > -1; i--)
		{

			// This pass runs from the last index, a top-row node, down to index 0. An emptySpot
			// goes on an open node only when letterList has no entries at that point.
			hit = Physics2D.Raycast(gObjectForNode[i].transform.position, -Vector2.up); //check for empty spots

			if (hit.collider.gameObject.layer != 8 && hit.collider.gameObject.name != "Black(Clone)" && letterList.Count == 0){

				spawnLet = Instantiate(emptySpot);
				spawnLet.transform.position = new Vector3(gObjectForNode[i].transform.position.x, gObjectForNode[i].transform.position.y, 0);

			}

		}
		// Refills the free slots of the hidden row from the bag.
		SpawnLettersAboveBoard();
	}

	/// <summary>
	/// Sets wordCheck.emptyBag, then puts an emptySpot on every node whose downward hit isn't on
	/// layer 8, adding one to fillSpaceCount per marker. Unlike FillBoard, it doesn't check for
	/// Black(Clone) or draw from the bag.
	/// </summary>
	private void FillEmptyBoard(GameObject[] gObjectForNode)
	{
		//Set override to say that the bag is empty so the game functions properly
		wordCheck.emptyBag = true;

		RaycastHit2D hit;

		// Check for open letter positions (non-black objects)
		for (int i = 0; i < gObjectForNode.Length; i++)
		{

			//Fire ray cast downward from top of stack
			hit = Physics2D.Raycast(gObjectForNode[i].transform.position, -Vector2.up);

			//Drop down the empty sign if it isn't on layer 8
			if (hit.collider.gameObject.layer != 8)
			{
				spawnLet = Instantiate(emptySpot);
				spawnLet.transform.position = new Vector3(gObjectForNode[i].transform.position.x, gObjectForNode[i].transform.position.y, 0);
				//tick fill space count up
				fillSpaceCount += 1;
			}

		}
	}

	/// <summary>
	/// Only objects tagged Letter are reset, so waiting letters tagged noLet keep their
	/// isPerpendicular value. Each reset object needs a SpriteRenderer and a NumberChildObject on
	/// itself or a child.
	/// </summary>
	public void ClearLetterColors()
	{
		//Set each letter in grid into its own array index for reference
		lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

		//Set letter back to white, all perpendicular highlighting OFF
		for (int i = 0; i < lettersOnBoard.Length; i++)
		{
			//set color to white
			lettersOnBoard[i].GetComponent<SpriteRenderer>().color = Color.white;

			//Reset perpendicular status
			lettersOnBoard[i].GetComponentInChildren<NumberChildObject>().isPerpendicular = false;
		}

	}

	/// <summary>
	/// Rebuilds perpLetters in perpNodes order from the first collider each special node's downward
	/// ray hits. The index is reset to 0 first so the 17 writes stay inside the array, and the hit
	/// is whatever lies at or below the square.
	/// </summary>
	public void RunPerpendicularLetterCheck()
	{
		//Reset perp index
		perpLettersIndex = 0;

		RaycastHit2D hit;

		// Check to see if there is a letter where there should be a perpendicular
		for (int i = 0; i < perpNodes.Length; i++)
		{

			//fire finger at the top of screen and feel for any obstructions
			hit = Physics2D.Raycast(perpNodes[i].transform.position, -Vector2.up);

			// Fills array with any matching perpendicular nodes
			perpLetters[perpLettersIndex] = hit.collider.gameObject;
			perpLettersIndex++;

		}
	}

	/// <summary>
	/// After the reset and a fresh check, sets isPerpendicular on the NumberChildObject of each hit
	/// object. The only color written is the white reset in ClearLetterColors; the mark itself is
	/// the flag.
	/// </summary>
	public void ChangePerpLetterColors()
	{
		ClearLetterColors();

		//Check letters
		RunPerpendicularLetterCheck();

		for (int i = 0; i < perpLetters.Length; i++)
		{

			if (perpLetters[i] != null)
			{

				perpLetters[i].GetComponentInChildren<NumberChildObject>().isPerpendicular = true;

			}

		}

	}

	/// <summary>
	/// Queues hidden letters at the top row's height plus one row gap, e.g. 8 + 3.5 = 11.5. A
	/// column gets a new letter only if its probe hit isn't on layer 8 and the bag isn't empty.
	/// Each new letter is shrunk to 0.75, sorted behind the board, has its text child hidden and
	/// its collider off, and is tagged noLet so the Letter lookups skip it.
	/// </summary>
	public void SpawnLettersAboveBoard()
	{
		RaycastHit2D hit; //create hit value

		// Turn on colliders so the letters already waiting above the board can be detected
		for (int i = 0; i < nextSpawnArray.Length; i++)
		{
			if (nextSpawnArray[i] == null)
				continue;

			nextSpawnArray[i].GetComponent<BoxCollider2D>().enabled = true;
		}

		for (int i = 0; i < 7; i++)
		{

			//Fire off ray and ray the area atop the node
			hit = Physics2D.Raycast(new Vector3(nodeList[i].transform.position.x, nodeList[i].transform.position.y + (nodeList[0].transform.position.y - nodeList[7].transform.position.y), 0), -Vector2.up);

			//If space is not empty and the list isn't empty, FILL IT
			if ((letterList.Count != 0) && (hit.collider.gameObject.layer != 8))
			{

				//Loads up next letter to spawn
				letterListIndex = Random.Range(0, letterList.Count);

				//instatniates the prefab to be spawned
				spawnLet = Instantiate(letterList[letterListIndex]);

				//Fill the spawn letter into the array (search for slot when true)
				for (int j = 0; j < nextSpawnArray.Length; j++)
				{

					// The first null slot takes the letter. If all seven slots are full, the
					// letter is still placed but isn't tracked in nextSpawnArray.
					if (nextSpawnArray[j] == null)
					{
						nextSpawnArray[j] = spawnLet;
						break;
					}

				}

				//places it in the position to spawn then turns off the text
				spawnLet.transform.position = new Vector3(nodeList[i].transform.position.x, nodeList[i].transform.position.y + (nodeList[0].transform.position.y - nodeList[7].transform.position.y), 0);
				spawnLet.transform.GetChild(0).gameObject.SetActive(false);
				spawnLet.transform.localScale = new Vector3(.75f, .75f, 0);
				spawnLet.GetComponent<SpriteRenderer>().sortingOrder = -1;
				spawnLet.GetComponent<BoxCollider2D>().enabled = false;
				spawnLet.tag = "noLet";
				//Set its perpendicular status if it sits on a perpendicular node
				for (int j = 0; j < perpNodes.Length; j++)
				{
					if (spawnLet.transform.position.x == perpNodes[j].transform.position.x)
					{
						if (spawnLet.transform.position.y == perpNodes[j].transform.position.y)
						{
							spawnLet.GetComponentInChildren<NumberChildObject>().isPerpendicular = true;
						}
					}
				}

				letterList.RemoveAt(letterListIndex);

				// Same top-up as in FillBoard: an emptied bag is refilled with the whole reserve
				// count before the next column draws.
				if (letterList.Count < 1)
				{
					LetterListAdd(secondLetterList.Count);

					numberOfLettersToAdd = 0;
				}

			}
		}

		// Turn off colliders so the letters can spawn on top of eachother in the stack above the game
		for (int i = 0; i < nextSpawnArray.Length; i++)
		{
			if (nextSpawnArray[i] == null)
				continue;

			nextSpawnArray[i].GetComponent<BoxCollider2D>().enabled = false;

		}

	}

	/// <summary>
	/// For each column it probes twice, once at the hidden row (11.5) and once at the top-row node.
	/// It acts only when the top-row probe isn't on layer 8 and the hidden-row probe is. It then
	/// scans down to choose a spot, restores the letter's full size, text, front sorting order and
	/// Letter tag, and frees its slot.
	/// </summary>
	public void SpawnFromNextLetters()
	{

		RaycastHit2D nodeHit, hit, scanHit; //create hit value
		Vector3 nextLetterPos, checker;

		// Turn on colliders so the letters waiting above the board can be detected
		for (int i = 0; i < nextSpawnArray.Length; i++)
		{
			if (nextSpawnArray[i] == null)
				continue;

			nextSpawnArray[i].GetComponent<BoxCollider2D>().enabled = true;
		}


		//move from the top of new stack downward into existing stack if space will not be empty
		for (int i = 0; i < 7; ++i)
		{

			//Set nextLetterPos for moving the raycast back to the origin of the next letter
			nextLetterPos = new Vector3(nodeList[i].transform.position.x, nodeList[i].transform.position.y + (nodeList[0].transform.position.y - nodeList[7].transform.position.y), 0);

			//Fire off ray and ray the area atop the node
			hit = Physics2D.Raycast(new Vector3(nodeList[i].transform.position.x, nodeList[i].transform.position.y + (nodeList[0].transform.position.y - nodeList[7].transform.position.y), 0), -Vector2.up);

			//Fire off ray cast in the grid and check for a "go" signal
			nodeHit = Physics2D.Raycast(new Vector3(nodeList[i].transform.position.x, nodeList[i].transform.position.y, 0), -Vector2.up);

			//if the there is an empty spot AND if the object we are pulling is a letter from the next letter array, set the sequence in motion...
			if ((nodeHit.collider.gameObject.layer != 8) && (hit.collider.gameObject.layer == 8))
			{

				// The scan starts at the hidden row and moves down one row gap (3.5) per step for
				// at most seven steps. It stops at the first probe that hits layer 8 or falls
				// below bottomLetterThreshold.
				checker = nextLetterPos;
				scanHit = Physics2D.Raycast(checker, -Vector2.up);

				//continue to check the values each node below the previous
				for (int j = 0; j < 7; j++)
				{

					//decrement the y axis, then check if it is a free spot
					checker.y = checker.y - (nodeList[0].transform.position.y - nodeList[7].transform.position.y);

					scanHit = Physics2D.Raycast(checker, -Vector2.up);

					//If this position is occupied OR the limit of the board is passed, cease, then break
					if ((scanHit.collider.gameObject.layer == 8 || checker.y < bottomLetterThreshold))
					{
						// The letter is then placed one row gap above where the scan stopped. For
						// example, stopping at -6 places it at -2.5, and running past the board to
						// -13 places it at -9.5.
						break;
					}
				}


				//Place the next letter in the lowest free spot of its column
				hit.collider.gameObject.transform.position = new Vector3(nextLetterPos.x, checker.y + (nodeList[0].transform.position.y - nodeList[7].transform.position.y), 0);

				//This sets it to the original visible size, as it was scaled down in "nextLetterArray" to appear smaller behind cover
				hit.collider.gameObject.transform.localScale = new Vector3(1, 1, 0);

				//This switches the letter text back on to be displayed properly on the screen
				hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				// The text child's own scale is set back to 1 as well, so the text shows at full
				// size once it is enabled.
				hit.collider.gameObject.transform.GetChild(0).gameObject.transform.localScale = new Vector3(1, 1, 0);
				//This puts the letter back in front of the board
				hit.collider.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;

				// Retagging makes the Letter lookups in Update and ClearLetterColors treat it as a
				// board tile from now on.
				hit.collider.gameObject.tag = "Letter";

				//Clear position from appropriate spliced-in nextSpawnArray Slot
				for (int j = 0; j < nextSpawnArray.Length; j++)
				{
					// Slots are matched by x, since a letter keeps its column's x when it drops.
					// The matched slot becomes free for SpawnLettersAboveBoard.
					if (nextSpawnArray[j] == null)
						continue;

					if (hit.collider.gameObject.transform.position.x == nextSpawnArray[j].transform.position.x)
					{
						nextSpawnArray[j] = null;
					}


				}
			}

		}

		// Turn off colliders so the letters can spawn on top of eachother in the stack above the game
		for (int i = 0; i < nextSpawnArray.Length; i++)
		{
			if (nextSpawnArray[i] == null)
				continue;

			nextSpawnArray[i].GetComponent<BoxCollider2D>().enabled = false;

		}
	}
}
