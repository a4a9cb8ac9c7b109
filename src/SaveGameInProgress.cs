using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SaveGameInProgress : MonoBehaviour
{
    private GameData currData = new GameData();

    public GameObject[] onBoardLetters = new GameObject[49];
    public char[] onBoardLetterChars = new char[49];
    public int[] onBoardLetterValue = new int[49];
    public float[] onBoardLetterPosX = new float[49];
    public float[] onBoardLetterPosY = new float[49];
    public float[] onBoardLetterPosZ = new float[49];
    public char[] bagLetters = new char[98];

    public List<string> playedWords = new List<string>();

    public string[] highScoreNames = new string[10000];
    public int[] highScoreScores = new int[10000];

    public int currScore;
    public int currCombo;
    public int currSwaps;
    public int currBagTotal;
    public int currLetsToAdd;
    public int currTotalSwaps;

    public bool updateBoard;
    public bool gameInProgress;

    private float tempAlpha;
    public firstTime firstTimeScript;

    private WordCheck wrdChk;
    private BoardSpawn brdspwn;
    private NumberChildObject numChild;

    // Use this for initialization
    void Start ()
    {
        firstTimeScript = GameObject.Find ("firstTimeCheckGO").GetComponent<firstTime> ();

        wrdChk = gameObject.GetComponent<WordCheck>();
        brdspwn = gameObject.GetComponent<BoardSpawn>();
        tempAlpha = 0f;
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    public void UpdateBoard()
    {
        gameInProgress = true;

        GameObject[] temp = new GameObject[49];
        temp = GameObject.FindGameObjectsWithTag("Letter");

        for (int i = 0; i < 49; i++)
        {
            onBoardLetters[i] = temp[i];
        }

        for (int j = 0; j < onBoardLetters.Length; j++)
        {
            switch (onBoardLetters[j].name)
            {
                case "A(Clone)":
                    onBoardLetterChars[j] = 'a';
                    break;

                case "B(Clone)":
                    onBoardLetterChars[j] = 'b';
                    break;

                case "C(Clone)":
                    onBoardLetterChars[j] = 'c';
                    break;

                case "D(Clone)":
                    onBoardLetterChars[j] = 'd';
                    break;

                case "E(Clone)":
                    onBoardLetterChars[j] = 'e';
                    break;

                case "F(Clone)":
                    onBoardLetterChars[j] = 'f';
                    break;

                case "G(Clone)":
                    onBoardLetterChars[j] = 'g';
                    break;

                case "H(Clone)":
                    onBoardLetterChars[j] = 'h';
                    break;

                case "I(Clone)":
                    onBoardLetterChars[j] = 'i';
                    break;

                case "J(Clone)":
                    onBoardLetterChars[j] = 'j';
                    break;

                case "K(Clone)":
                    onBoardLetterChars[j] = 'k';
                    break;

                case "L(Clone)":
                    onBoardLetterChars[j] = 'l';
                    break;

                case "M(Clone)":
                    onBoardLetterChars[j] = 'm';
                    break;

                case "N(Clone)":
                    onBoardLetterChars[j] = 'n';
                    break;

                case "O(Clone)":
                    onBoardLetterChars[j] = 'o';
                    break;

                case "P(Clone)":
                    onBoardLetterChars[j] = 'p';
                    break;

                case "Q(Clone)":
                    onBoardLetterChars[j] = 'q';
                    break;

                case "R(Clone)":
                    onBoardLetterChars[j] = 'r';
                    break;

                case "S(Clone)":
                    onBoardLetterChars[j] = 's';
                    break;

                case "T(Clone)":
                    onBoardLetterChars[j] = 't';
                    break;

                case "U(Clone)":
                    onBoardLetterChars[j] = 'u';
                    break;

                case "V(Clone)":
                    onBoardLetterChars[j] = 'v';
                    break;

                case "W(Clone)":
                    onBoardLetterChars[j] = 'w';
                    break;

                case "X(Clone)":
                    onBoardLetterChars[j] = 'x';
                    break;

                case "Y(Clone)":
                    onBoardLetterChars[j] = 'y';
                    break;

                case "Z(Clone)":
                    onBoardLetterChars[j] = 'z';
                    break;
            }
            if (onBoardLetters[j] == null)
            {
                switch (onBoardLetters[j].GetComponentInChildren<NumberChildObject>().minValueNumber)
                {
                    case 3:
                        onBoardLetterValue[j] = 3;
                        break;
                    case 4:
                        onBoardLetterValue[j] = 4;
                        break;
                    case 5:
                        onBoardLetterValue[j] = 5;
                        break;
                    case 6:
                        onBoardLetterValue[j] = 6;
                        break;

                    default:
                        onBoardLetterValue[j] = 0;
                        break;
                }
            }

            onBoardLetterPosX[j] = onBoardLetters[j].transform.position.x;
            onBoardLetterPosY[j] = onBoardLetters[j].transform.position.y;
            onBoardLetterPosZ[j] = onBoardLetters[j].transform.position.z;
        }

        for (int k = 0; k < brdspwn.letterList.Count; k++)
        {
            switch (brdspwn.letterList[k].name)
            {
                case "A":
                    bagLetters[k] = 'a';
                    break;

                case "B":
                    bagLetters[k] = 'b';
                    break;

                case "C":
                    bagLetters[k] = 'c';
                    break;

                case "D":
                    bagLetters[k] = 'd';
                    break;

                case "E":
                    bagLetters[k] = 'e';
                    break;

                case "F":
                    bagLetters[k] = 'f';
                    break;

                case "G":
                    bagLetters[k] = 'g';
                    break;

                case "H":
                    bagLetters[k] = 'h';
                    break;

                case "I":
                    bagLetters[k] = 'i';
                    break;

                case "J":
                    bagLetters[k] = 'j';
                    break;

                case "K":
                    bagLetters[k] = 'k';
                    break;

                case "L":
                    bagLetters[k] = 'l';
                    break;

                case "M":
                    bagLetters[k] = 'm';
                    break;

                case "N":
                    bagLetters[k] = 'n';
                    break;

                case "O":
                    bagLetters[k] = 'o';
                    break;

                case "P":
                    bagLetters[k] = 'p';
                    break;

                case "Q":
                    bagLetters[k] = 'q';
                    break;

                case "R":
                    bagLetters[k] = 'r';
                    break;

                case "S":
                    bagLetters[k] = 's';
                    break;

                case "T":
                    bagLetters[k] = 't';
                    break;

                case "U":
                    bagLetters[k] = 'u';
                    break;

                case "V":
                    bagLetters[k] = 'v';
                    break;

                case "W":
                    bagLetters[k] = 'w';
                    break;

                case "X":
                    bagLetters[k] = 'x';
                    break;

                case "Y":
                    bagLetters[k] = 'y';
                    break;

                case "Z":
                    bagLetters[k] = 'z';
                    break;
            }
        }

        for(int j = 0; j < wrdChk.wordsPlayed.Count; j++)
        {
            playedWords.Add(wrdChk.wordsPlayed[j]);
        }

        currScore = wrdChk.totalScore;
        currCombo = wrdChk.comboCount;
        currSwaps = wrdChk.numOfExchanges;
        currBagTotal = brdspwn.numberOfLetters;
        currLetsToAdd = brdspwn.numberOfLettersToAdd;
        currTotalSwaps = wrdChk.totalNumberOfSwaps;
    }

    public void Save()
    {
        
    }

    public void LoadInProgressVar()
    {
        
    }

    public void Load()
    {
        for (int i = 0; i < currData.allHighScoreNames.Length; i++)
        {
            highScoreNames[i] = currData.allHighScoreNames[i];
        }
        for (int i = 0; i < currData.allHighScoreScores.Length; i++)
        {
            highScoreScores[i] = currData.allHighScoreScores[i];
        }

        if (File.Exists(Application.persistentDataPath + "/currGameInfo.txt"))
        {
        }
    }
}

[System.Serializable]
public class GameData
{
    public char[] onBoardLetterChars = new char[49];
    public int[] onBoardLetterValue = new int[49];
    public float[] onBoardLetterPosX = new float[49];
    public float[] onBoardLetterPosY = new float[49];
    public float[] onBoardLetterPosZ = new float[49];
    public char[] bagLetters = new char[98];
    public string[] playedWords = new string[10000];
    public string[] allHighScoreNames = new string[10000];
    public int[] allHighScoreScores = new int[10000];

    public int currScore;
    public int currCombo;
    public int currSwaps;
    public int currBagTotal;
    public int currLetsToAdd;
    public int currTotalSwaps;

    public bool gameInProgress;
}
