/*
 * Fills debug-panel text fields with letter tallies, recently played words and saved high-score
 * entries, read from the BoardSpawn and WordCheck components on one board object. Start lays out
 * the text rects and caches both components. Update rebuilds the tallies and the saved-score text
 * only on a frame where BoardSpawn's tempDebugCheck flag is true, and it clears that flag at the
 * end of every Update. The played-words line is refreshed every frame regardless of the flag. Two
 * sets of 26 counters, one set for each of BoardSpawn's two letter lists, are zeroed before each
 * recount.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugLetterListScript : MonoBehaviour
{
    public Text debugLetterList;
	public Text debugLetterListStats;
	public Text debugSecondLetterList;
	public Text debugPlayedWords;
	public Text debugSavedWords; //saved word list on debug panel previously intended for saved games/word in progress code
	public Text debugSavedScores; //for debug panel
	public Text debugSavedNames; //for debug panel
	/// <summary>
	/// tempBoard must carry BoardSpawn, WordCheck and SaveGameInProgress, because Start and Update
	/// fetch all three from it. If any is missing, the null result is dereferenced and throws.
	/// </summary>
	public GameObject tempBoard;

	/// <summary>
	/// These count the entries of letterList, and their text goes to debugSecondLetterList.
	/// </summary>
	private int numA=0, numB=0, numC=0, numD=0, numE=0, numF=0, numG=0, numH=0, numI=0, numJ=0, numK=0, numL=0, numM=0, numN=0, numO=0,
	numP=0, numQ=0, numR=0, numS=0, numT=0, numU=0, numV=0, numW=0, numX=0, numY=0, numZ=0;
	
	/// <summary>
	/// These count the entries of secondLetterList, and their text goes to debugLetterListStats.
	/// </summary>
	private int TnumA=0, TnumB=0, TnumC=0, TnumD=0, TnumE=0, TnumF=0, TnumG=0, TnumH=0, TnumI=0, TnumJ=0, TnumK=0, TnumL=0, TnumM=0,
	TnumN=0, TnumO=0, TnumP=0, TnumQ=0, TnumR=0, TnumS=0, TnumT=0, TnumU=0, TnumV=0, TnumW=0, TnumX=0, TnumY=0, TnumZ=0;
	
	private BoardSpawn brdSpwn;
	private WordCheck wrdChk; 
    // Start is called before the first frame update
    void Start()
    {
        // Sizes are multiples of the screen size read once here, so a later resolution change does
        // not resize these fields.
        debugPlayedWords.rectTransform.position = new Vector3(-34f,0f,0f);
        debugPlayedWords.rectTransform.sizeDelta = new Vector2(3f * Screen.width,0.8f * Screen.height);
		debugSecondLetterList.rectTransform.position = new Vector3(-34f,-9f,0f);
        debugSecondLetterList.rectTransform.sizeDelta = new Vector2(3f * Screen.width,0.8f * Screen.height);
		debugLetterListStats.rectTransform.position = new Vector3(-34f,-27f,0f);
        debugLetterListStats.rectTransform.sizeDelta = new Vector2(3f * Screen.width,0.8f * Screen.height);
		debugSavedWords.rectTransform.position = new Vector3(-40f,-18f,0f);
        debugSavedWords.rectTransform.sizeDelta = new Vector2(3f * Screen.width,0.8f * Screen.height);
		debugSavedScores.rectTransform.position = new Vector3(-40f,-0f,0f);
        debugSavedNames.rectTransform.sizeDelta = new Vector2(3f * Screen.width,0.8f * Screen.height);
		
		debugSecondLetterList.rectTransform.position = new Vector3(-34f,-9f,0f);
        debugSecondLetterList.rectTransform.sizeDelta = new Vector2(3f * Screen.width,0.8f * Screen.height);
		
		brdSpwn = tempBoard.GetComponent<BoardSpawn>();
		wrdChk = tempBoard.GetComponent<WordCheck>();
		ResetLetterCounts();
    }

    // Update is called once per frame
    void Update()
    {
        if(brdSpwn.tempDebugCheck) //calculate debug text on change
		{

			// Counters must be zeroed before counting, or each recount would add onto the previous
			// totals.
			ResetLetterCounts();

			debugLetterList.text = string.Empty;
			// The saved names and scores are built by appending further down in this same flagged
			// frame, so clearing them first leaves exactly one copy per recount.
			debugSavedNames.text = string.Empty;
			debugSavedScores.text = string.Empty;
			//iterate through base letters
			for (var i = 0; i < brdSpwn.letterList.Count; i++)
			{
				var letter = brdSpwn.letterList[i].name;
				// Only a name exactly equal to a single uppercase letter is counted. Any other
				// GameObject name, such as a lowercase or suffixed one, falls to default and is
				// ignored.
				switch (letter)
				{
					case "A":
						numA += 1;
						break;
					case "B":
						numB += 1;
						break;
					case "C":
						numC += 1;
						break;
					case "D":
						numD += 1;
						break;
					case "E":
						numE += 1;
						break;
					case "F":
						numF += 1;
						break;
					case "G":
						numG += 1;
						break;
					case "H":
						numH += 1;
						break;
					case "I":
						numI += 1;
						break;
					case "J":
						numJ += 1;
						break;
					case "K":
						numK += 1;
						break;
					case "L":
						numL += 1;
						break;
					case "M":
						numM += 1;
						break;
					case "N":
						numN += 1;
						break;
					case "O":
						numO += 1;
						break;
					case "P":
						numP += 1;
						break;
					case "Q":
						numQ += 1;
						break;
					case "R":
						numR += 1;
						break;
					case "S":
						numS += 1;
						break;
					case "T":
						numT += 1;
						break;
					case "U":
						numU += 1;
						break;
					case "V":
						numV += 1;
						break;
					case "W":
						numW += 1;
						break;
					case "X":
						numX += 1;
						break;
					case "Y":
						numY += 1;
						break;
					case "Z":
						numZ += 1;
						break;
					default:
						break;


				}

				// This text is rebuilt on every pass of the loop, so after the last entry it shows
				// the full counts. If letterList is empty, the loop never runs and the field keeps
				// its previous text.
				debugSecondLetterList.text = "a:" + numA + "|" + "b:" + numB + "|" + "c:" + numC + "|" + "d:" + numD + "|" + "e:" + numE + "|" + "f:" + numF + "|" + "g:" + numG + "|" + "h:" + numH + "|" + "i:" + numI + "|" + "j:" + numJ + "|" + "k:" + numK + "\n" +
				"|l:" + numL + "|" + "m:" + numM + "|" + "n:" + numN + "|" + "o:" + numO + "|" + "p:" + numP + "|" + "q:" + numQ + "|" + "r:" + numR + "|" + "s:" + numS + "\n" +
				"|t:" + numT + "|" + "u:" + numU + "|" + "v:" + numV + "|" + "w:" + numW + "|" + "x:" + numX + "|" + "y:" + numY + "|" + "z:" + numZ;

				
			}
		//iterate through second letters	
			for (var i = 0; i < brdSpwn.secondLetterList.Count; i++)
			{
				var letter = brdSpwn.secondLetterList[i].name;
				switch (letter)
				{
					case "A":
						TnumA += 1;
						break;
					case "B":
						TnumB += 1;
						break;
					case "C":
						TnumC += 1;
						break;
					case "D":
						TnumD += 1;
						break;
					case "E":
						TnumE += 1;
						break;
					case "F":
						TnumF += 1;
						break;
					case "G":
						TnumG += 1;
						break;
					case "H":
						TnumH += 1;
						break;
					case "I":
						TnumI += 1;
						break;
					case "J":
						TnumJ += 1;
						break;
					case "K":
						TnumK += 1;
						break;
					case "L":
						TnumL += 1;
						break;
					case "M":
						TnumM += 1;
						break;
					case "N":
						TnumN += 1;
						break;
					case "O":
						TnumO += 1;
						break;
					case "P":
						TnumP += 1;
						break;
					case "Q":
						TnumQ += 1;
						break;
					case "R":
						TnumR += 1;
						break;
					case "S":
						TnumS += 1;
						break;
					case "T":
						TnumT += 1;
						break;
					case "U":
						TnumU += 1;
						break;
					case "V":
						TnumV += 1;
						break;
					case "W":
						TnumW += 1;
						break;
					case "X":
						TnumX += 1;
						break;
					case "Y":
						TnumY += 1;
						break;
					case "Z":
						TnumZ += 1;
						break;
					default:
						break;


				}
				
			}	

			// This is built once after the loop, so it is set even when secondLetterList is empty,
			// and then it shows all zeros. Line breaks after k and s give three rows.
			debugLetterListStats.text = "a:" + TnumA + "|" + "b:" + TnumB + "|" + "c:" + TnumC + "|" + "d:" + TnumD + "|" + "e:" + TnumE + "|" + "f:" + TnumF + "|" + "g:" + TnumG + "|" + "h:" + TnumH + "|" + "i:" + TnumI + "|" + "j:" + TnumJ + "|" + "k:" + TnumK + "\n" +
			"|l:" + TnumL + "|" + "m:" + TnumM + "|" + "n:" + TnumN + "|" + "o:" + TnumO + "|" + "p:" + TnumP + "|" + "q:" + TnumQ + "|" + "r:" + TnumR + "|" + "s:" + TnumS + "\n" +
			"|t:" + TnumT + "|" + "u:" + TnumU + "|" + "v:" + TnumV + "|" + "w:" + TnumW + "|" + "x:" + TnumX + "|" + "y:" + TnumY + "|" + "z:" + TnumZ;
		}
			
		// This shows only the first seven played words, and only once at least seven exist. With
		// six or fewer, the text keeps whatever it held before.
		if(wrdChk.wordsPlayed.Count >= 7)
		{
		debugPlayedWords.text = wrdChk.wordsPlayed[0] + " " + wrdChk.wordsPlayed[1] + " " + wrdChk.wordsPlayed[2] + " " + wrdChk.wordsPlayed[3] + " " + wrdChk.wordsPlayed[4] + " " + wrdChk.wordsPlayed[5] + " " + wrdChk.wordsPlayed[6] + " ";
		}
		//save name checks, on change, as the letter lists are
		if(brdSpwn.tempDebugCheck)
		for(int i = 0; i < wrdChk.GetComponent<SaveGameInProgress>().highScoreNames.Length; i++)
		{
			// An entry is shown only when its name is non-null and the score at the same index in
			// highScoreScores is above zero, so empty slots stay out of the lists. The loop runs
			// over highScoreNames.Length and is governed by the unbraced tempDebugCheck test above
			// it.
			if(wrdChk.GetComponent<SaveGameInProgress>().highScoreNames[i] != null)
			if(wrdChk.GetComponent<SaveGameInProgress>().highScoreScores[i] > 0)
			{
			Debug.Log(wrdChk.GetComponent<SaveGameInProgress>().highScoreNames[i] + " " + wrdChk.GetComponent<SaveGameInProgress>().highScoreScores[i].ToString());
			debugSavedNames.text += wrdChk.GetComponent<SaveGameInProgress>().highScoreNames[i] + " ";
			debugSavedScores.text +=  wrdChk.GetComponent<SaveGameInProgress>().highScoreScores[i].ToString() + " ";
			}
		}
		for(int i = 0; i < wrdChk.GetComponent<SaveGameInProgress>().highScoreScores.Length; i++)
		{
		}
		
		// Clearing the flag every frame means that each time the flag is set, exactly one recount
		// happens.
		brdSpwn.tempDebugCheck = false;
    }
	
	/// <summary>
	/// This is called from Start and at the top of each recount, and it zeroes all 52 counters.
	/// </summary>
	private void ResetLetterCounts()
	{
			numA=0; numB=0; numC=0; numD=0; numE=0; numF=0; numG=0; numH=0; numI=0; numJ=0; numK=0; numL=0; numM=0; numN=0; numO=0;
			numP=0; numQ=0; numR=0; numS=0; numT=0; numU=0; numV=0; numW=0; numX=0; numY=0; numZ=0;
			
			TnumA=0; TnumB=0; TnumC=0; TnumD=0; TnumE=0; TnumF=0; TnumG=0; TnumH=0; TnumI=0; TnumJ=0; TnumK=0; TnumL=0; TnumM=0;
			TnumN=0; TnumO=0; TnumP=0; TnumQ=0; TnumR=0; TnumS=0; TnumT=0; TnumU=0; TnumV=0; TnumW=0; TnumX=0; TnumY=0; TnumZ=0;

	}
}
