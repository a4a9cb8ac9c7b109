/*
 * Picks and spawns the number tile shown on a letter, weighted by the player's score and the
 * letter's value. Start reads WordCheck.totalScore to pick five weights and scales them by a
 * multiplier chosen from the parent's LetterValues. It then writes that many copies of each prefab
 * into a 100-slot table. A random slot picks the prefab, which is instantiated under this object
 * and mapped to minValueNumber by its clone name.
 */
using UnityEngine;

public class NumberChildObject : MonoBehaviour {
	public GameObject numberBlank;
	public GameObject numberOne;
	public GameObject numberTwo;
	public GameObject numberThree;
	public GameObject numberFour;
	public GameObject numberFive;
	public GameObject numberSix;
	public GameObject numberSeven;

	public GameObject currentNum;
	public GameObject[] arrayOfLetters;
	public int indexOfNumberArray;
	public int minValueNumber;
	public bool forceNumVal;
	private int ranNumberForSpawn;
	private int blankThreshold;

	/// <summary>
	/// Multipliers for the three letter-value tiers; a larger multiplier moves more of the 100
	/// slots from the blank to numbered tiles.
	/// </summary>
	private int tier1Var = 5;
	private int tier2Var = 4;
	private int tier3Var = 3;

	/// <summary>
	/// The 4, 5, 6 and 7 tiles get secVal to fifthVal times the tier multiplier, and the blank gets
	/// 100 minus firstVal times it. In every score band of Start, firstVal equals
	/// secVal+thirdVal+fourthVal+fifthVal, so the five weights always add to exactly 100.
	/// </summary>
	private int firstVal = 2;
	private int secVal = 2;
	private int thirdVal = 2;
	private int fourthVal = 2;
	private int fifthVal = 2;

	private int[] tier1Ratio;
	private int[] tier2Ratio;
	private int[] tier3Ratio;

	public bool isPerpendicular;
	private float randPerp;

	public Color perpColor;

	private float tempAlpha;
	private Vector3 numPos;
	private WordCheck wordCheck;
	private BoardSpawn brdSpwn;

	public GameObject boardObject;

	void Start () {

		boardObject = GameObject.FindGameObjectWithTag ("Board");
		wordCheck = boardObject.gameObject.GetComponent<WordCheck> ();
		brdSpwn = boardObject.GetComponent<BoardSpawn> ();

		arrayOfLetters = new GameObject[100];
		indexOfNumberArray = 0;
		forceNumVal = false;
		tempAlpha = 0f;
		perpColor = new Color(1f, 0.92f, 0.74f, 1f);

		tier1Var = 5;
		tier2Var = 4;
		tier3Var = 3;
		
		firstVal = 2;
		secVal = 2;
		thirdVal = 0;
		fourthVal = 0;
		fifthVal = 0;

		// Higher score bands raise the weights. For example, a total of 120 gives 6,3,2,1,0, so a
		// value-1 letter with multiplier 5 gets 70 blank, 15 four, 10 five, 5 six and 0 seven
		// slots.
		if (wordCheck.totalScore == 0) {
			firstVal = 2;
			secVal = 2;
			thirdVal = 0;
			fourthVal = 0;
			fifthVal = 0;
		} else if (wordCheck.totalScore < 25) {
			firstVal = 2;
			secVal = 2;
			thirdVal = 0;
			fourthVal = 0;
			fifthVal = 0;

		} else if (wordCheck.totalScore < 50) {
			firstVal = 3;
			secVal = 2;
			thirdVal = 1;
			fourthVal = 0;
			fifthVal = 0;

		} else if (wordCheck.totalScore < 75) {
			firstVal = 4;
			secVal = 3;
			thirdVal = 1;
			fourthVal = 0;
			fifthVal = 0;
				
		} else if (wordCheck.totalScore < 100) {
			firstVal = 5;
			secVal = 3;
			thirdVal = 2;
			fourthVal = 0;
			fifthVal = 0;

		} else if (wordCheck.totalScore < 150) {
			firstVal = 6;
			secVal = 3;
			thirdVal = 2;
			fourthVal = 1;
			fifthVal = 0;

		} else if (wordCheck.totalScore < 200) {
			firstVal = 7;
			secVal = 4;
			thirdVal = 2;
			fourthVal = 1;
			fifthVal = 0;

		} else if (wordCheck.totalScore < 300) {
			firstVal = 8;
			secVal = 4;
			thirdVal = 3;
			fourthVal = 1;
			fifthVal = 0;

		} else if (wordCheck.totalScore < 400) {
			firstVal = 9;
			secVal = 4;
			thirdVal = 3;
			fourthVal = 2;
			fifthVal = 0;
			
		} else if (wordCheck.totalScore < 500) {
			firstVal = 10;
			secVal = 4;
			thirdVal = 3;
			fourthVal = 2;
			fifthVal = 1;
		}	
		else if (wordCheck.totalScore >= 500) {
			firstVal = 11;
			secVal = 5;
			thirdVal = 3;
			fourthVal = 2;
			fifthVal = 1;
		}

		int[] tier1Ratio = new int[5]{100-(firstVal*tier1Var), secVal*tier1Var, thirdVal*tier1Var, fourthVal*tier1Var, fifthVal*tier1Var};
		int[] tier2Ratio = new int[5]{100-(firstVal*tier2Var), secVal*tier2Var, thirdVal*tier2Var, fourthVal*tier2Var, fifthVal*tier2Var};
		int[] tier3Ratio = new int[5]{100-(firstVal*tier3Var), secVal*tier3Var, thirdVal*tier3Var, fourthVal*tier3Var, fifthVal*tier3Var};

		// Set the array depending on Letter value
		indexOfNumberArray = 0;
		// Letter value 1 uses the largest multiplier, values 2 to 4 the middle one, and 5 to 10
		// the smallest. Any other value gets a fixed 50/25/15/7/3 split. blankThreshold records
		// how many leading slots hold the blank.
		switch (gameObject.GetComponentInParent<LetterValues>().value) // Letter value
		{
			case 1: // 1 Points
				blankThreshold = tier1Ratio[0];
				addToNumberArray(numberBlank, tier1Ratio[0]);
				addToNumberArray(numberFour, tier1Ratio[1]);
				addToNumberArray(numberFive, tier1Ratio[2]);
				addToNumberArray(numberSix, tier1Ratio[3]);
				addToNumberArray(numberSeven, tier1Ratio[4]);
				break;
			case 2:
			case 3:
			case 4:
				blankThreshold = tier2Ratio[0];
				addToNumberArray(numberBlank, tier2Ratio[0]);
				addToNumberArray(numberFour, tier2Ratio[1]);
				addToNumberArray(numberFive, tier2Ratio[2]);
				addToNumberArray(numberSix, tier2Ratio[3]);
				addToNumberArray(numberSeven, tier2Ratio[4]);
				break;
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
				blankThreshold = tier3Ratio[0];
				addToNumberArray(numberBlank, tier3Ratio[0]);
				addToNumberArray(numberFour, tier3Ratio[1]);
				addToNumberArray(numberFive, tier3Ratio[2]);
				addToNumberArray(numberSix, tier3Ratio[3]);
				addToNumberArray(numberSeven, tier3Ratio[4]);
				break;
			default:
				blankThreshold = 50;
				addToNumberArray(numberBlank, 50);
				addToNumberArray(numberFour, 25);
				addToNumberArray(numberFive, 15);
				addToNumberArray(numberSix, 7);
				addToNumberArray(numberSeven, 3);
				break;
		}

		// ran num for spawn
		numPos = new Vector3 (transform.parent.position.x + (0.5f), transform.parent.position.y + (1.2f), transform.parent.position.z);
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to 99
		// and every slot can be drawn.
		ranNumberForSpawn = Random.Range(0, arrayOfLetters.Length);

		// instantiate letters
		if (this.gameObject.transform.childCount == 0) {
			// Spawning only happens when this object has no child yet. An index below
			// blankThreshold falls in the blank slots and spawns at the parent's position. Any
			// higher index is a numbered tile, offset by (0.5, 1.2) from the parent.
			if (ranNumberForSpawn > blankThreshold-1){			
				currentNum = Instantiate (arrayOfLetters[ranNumberForSpawn], numPos ,transform.parent.rotation) as GameObject;
				currentNum.transform.localScale = new Vector3(0.25f, 0.25f, 1f);
			}
			else{
				currentNum = Instantiate (arrayOfLetters[ranNumberForSpawn], transform.parent.position ,transform.parent.rotation) as GameObject;
				currentNum.transform.localScale = new Vector3(0.25f, 0.25f, 1f);
			}
		}

		tempAlpha = currentNum.GetComponent<SpriteRenderer> ().color.a;
		tempAlpha = 0.25f;
		currentNum.transform.SetParent(gameObject.transform);

		// Instantiate names each copy after its prefab with "(Clone)" appended, so the name tells
		// which prefab was picked; unrecognised names fall back to 0.
		switch (currentNum.name) 
		{
		case "Blank(Clone)": minValueNumber = 0; break;
		case "4(Clone)": minValueNumber = 4; break;
		case "5(Clone)": minValueNumber = 5; break;
		case "6(Clone)": minValueNumber = 6; break;
		case "7(Clone)": minValueNumber = 7; break;
		default: minValueNumber = 0; break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Every frame, forces the first child to quarter scale unless its scale is exactly (1, 1,
		// 0).
		if (gameObject.transform.GetChild (0).transform.localScale != new Vector3 (1f, 1f, 0f))
			gameObject.transform.GetChild (0).transform.localScale = new Vector3 (0.25f, 0.25f, 0f);
	}

	// Add letter to appropriate array
	void addToNumberArray (GameObject letterObj, int numberOfLetter)
	{
		// Fill array with desired number of letters
		for (int i = 0; i < numberOfLetter; i++)
		{
			// Appends numberOfLetter copies at the shared cursor, so successive calls fill
			// consecutive ranges. Start resets the cursor to 0 first, and the counts must total no
			// more than 100 or the array write throws.
			arrayOfLetters[indexOfNumberArray] = letterObj;
			indexOfNumberArray++;
		}
	}	
}
