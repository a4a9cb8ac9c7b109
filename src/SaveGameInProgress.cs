/*
 * Saves a game in progress to a binary file under Application.persistentDataPath and rebuilds the
 * scene from that file. UpdateBoard copies the live state into this component's parallel arrays
 * and counters: tagged Letter objects, BoardSpawn's bag list and the WordCheck totals. Save copies
 * those fields into a GameData and serializes it. Start calls LoadInProgressVar, which only reads
 * the file back into currData and the fields. Load then uses that currData to respawn letters,
 * refill the bag and restore the counters, so LoadInProgressVar must run before Load. Index i of
 * the char, value and position arrays always describes the same board letter.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class SaveGameInProgress : MonoBehaviour
{
    /// <summary>
    /// Shared by all three file methods. LoadInProgressVar replaces this object with the
    /// deserialized one, Load reads from it, and Save overwrites its fields in place before
    /// serializing it.
    /// </summary>
    private GameData currData = new GameData();

    /// <summary>
    /// One slot per tagged letter found by UpdateBoard, 49 at most. Slots past the number of
    /// letters found are set to null.
    /// </summary>
    public GameObject[] onBoardLetters = new GameObject[49];
    /// <summary>
    /// A '\0' marks an empty slot. Load skips such slots when it respawns letters.
    /// </summary>
    public char[] onBoardLetterChars = new char[49];
    public int[] onBoardLetterValue = new int[49];
    public float[] onBoardLetterPosX = new float[49];
    public float[] onBoardLetterPosY = new float[49];
    public float[] onBoardLetterPosZ = new float[49];
    /// <summary>
    /// Bag contents as lowercase chars, filled from index 0 by UpdateBoard. Entries past the
    /// current list length keep whatever they held before, so Load reads only the first
    /// currBagTotal entries and skips '\0' ones.
    /// </summary>
    public char[] bagLetters = new char[98];

    public List<string> playedWords = new List<string>();

    /// <summary>
    /// Filled only by Load from currData's high-score arrays. A saved array longer than 10000
    /// entries makes Load throw.
    /// </summary>
    public string[] highScoreNames = new string[10000];
    public int[] highScoreScores = new int[10000];

    /// <summary>
    /// Mirrors of the WordCheck and BoardSpawn counters. UpdateBoard takes them from those
    /// components, and Load writes the saved values back to the same components.
    /// </summary>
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
        // GameObject.Find returns null when no object has this name, and the GetComponent call on
        // null then throws.
        firstTimeScript = GameObject.Find ("firstTimeCheckGO").GetComponent<firstTime> ();

        // WordCheck and BoardSpawn must sit on this same GameObject, because UpdateBoard and Load
        // use both without null checks.
        wrdChk = gameObject.GetComponent<WordCheck>();
        brdspwn = gameObject.GetComponent<BoardSpawn>();
        tempAlpha = 0f;
        // Reading the file at startup makes gameInProgress and currData ready before anything
        // calls Load.
        LoadInProgressVar();
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    /// <summary>
    /// Sets gameInProgress and refreshes every snapshot field from the live scene. Call it before
    /// Save, because Save writes only what these fields hold.
    /// </summary>
    public void UpdateBoard()
    {
        gameInProgress = true;

        // Slot order follows whatever order FindGameObjectsWithTag returns. A slot's char, value
        // and position are always taken from the same object, so they stay consistent with each
        // other.
        GameObject[] temp = GameObject.FindGameObjectsWithTag("Letter");

        for (int i = 0; i < onBoardLetters.Length; i++)
        {
            // Tagged letters past the 49th are dropped. With 40 letters, slots 0–39 get them and
            // slots 40–48 become null.
            onBoardLetters[i] = i < temp.Length ? temp[i] : null;
        }

        for (int j = 0; j < onBoardLetters.Length; j++)
        {
            //fewer letters than nodes once the bag has run out: the rest of the slots hold none
            if (onBoardLetters[j] == null)
            {
                onBoardLetterChars[j] = '\0';
                continue;
            }
            // Instantiate appends "(Clone)" to the prefab name, so "E(Clone)" gives 'e'. A name
            // that matches no case leaves the slot's previous char in place.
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
            if (onBoardLetters[j] != null)
            {
                // Stores minValueNumber when it is 4, 5, 6 or 7, and 0 otherwise. Load turns a 0
                // into the blank number at an unshifted position. A letter with no
                // NumberChildObject child throws here.
                switch (onBoardLetters[j].GetComponentInChildren<NumberChildObject>().minValueNumber)
                {
                    case 7:
                        onBoardLetterValue[j] = 7;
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

            // The world position is kept so that Load can put the respawned letter back where it
            // stood.
            onBoardLetterPosX[j] = onBoardLetters[j].transform.position.x;
            onBoardLetterPosY[j] = onBoardLetters[j].transform.position.y;
            onBoardLetterPosZ[j] = onBoardLetters[j].transform.position.z;
        }

        // Bag entries are prefab references, named without "(Clone)", so prefab "Q" gives 'q'. A
        // list longer than 98 entries overruns bagLetters and throws.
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

        // The list is cleared first, so calling UpdateBoard again does not append the same words a
        // second time.
        playedWords.Clear();
        for(int j = 0; j < wrdChk.wordsPlayed.Count; j++)
        {
            playedWords.Add(wrdChk.wordsPlayed[j]);
        }

        // currBagTotal and currLetsToAdd come from BoardSpawn and the rest come from WordCheck.
        // Load restores each value to the component it came from.
        currScore = wrdChk.totalScore;
        currCombo = wrdChk.comboCount;
        currSwaps = wrdChk.numOfExchanges;
        currBagTotal = brdspwn.numberOfLetters;
        currLetsToAdd = brdspwn.numberOfLettersToAdd;
        currTotalSwaps = wrdChk.totalNumberOfSwaps;
    }

    /// <summary>
    /// Any existing file is deleted and a new one is created, then currData is serialized with
    /// BinaryFormatter. The arrays are assigned by reference, so currData shares them with this
    /// component until LoadInProgressVar replaces currData.
    /// </summary>
    public void Save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        if (File.Exists(Application.persistentDataPath + "/currGameInfo.txt"))
        {
            File.Delete(Application.persistentDataPath + "/currGameInfo.txt");
        }
        FileStream file = File.Create(Application.persistentDataPath + "/currGameInfo.txt");
        currData.onBoardLetterChars = onBoardLetterChars;
        currData.onBoardLetterValue = onBoardLetterValue;
        currData.onBoardLetterPosX = onBoardLetterPosX;
        currData.onBoardLetterPosY = onBoardLetterPosY;
        currData.onBoardLetterPosZ = onBoardLetterPosZ;
        currData.bagLetters = bagLetters;
        // ToArray takes a fixed-length copy of the words as they are now.
        currData.playedWords = playedWords.ToArray();
        currData.currScore = currScore;
        currData.currCombo = currCombo;
        currData.currSwaps = currSwaps;
        currData.currBagTotal = currBagTotal;
        currData.currLetsToAdd = currLetsToAdd;
        currData.currTotalSwaps = currTotalSwaps;
        currData.gameInProgress = gameInProgress;

        bf.Serialize(file, currData);
        file.Close();
    }

    /// <summary>
    /// If the file is missing, nothing changes and gameInProgress keeps its value. Otherwise every
    /// field takes the deserialized arrays by reference, so a later UpdateBoard writes into those
    /// same arrays.
    /// </summary>
    public void LoadInProgressVar()
    {
        if (File.Exists(Application.persistentDataPath + "/currGameInfo.txt"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The file must hold a serialized GameData, otherwise the cast below throws.
            FileStream file = File.Open(Application.persistentDataPath + "/currGameInfo.txt", FileMode.Open);
            currData = (GameData)bf.Deserialize(file);
            file.Close();

            onBoardLetterChars = currData.onBoardLetterChars;
            onBoardLetterValue = currData.onBoardLetterValue;
            onBoardLetterPosX = currData.onBoardLetterPosX;
            onBoardLetterPosY = currData.onBoardLetterPosY;
            onBoardLetterPosZ = currData.onBoardLetterPosZ;
            bagLetters = currData.bagLetters;
            // The words are copied into a new list, so adding to playedWords later does not alter
            // currData.playedWords.
            playedWords = new List<string>(currData.playedWords);
            currScore = currData.currScore;
            currCombo = currData.currCombo;
            currSwaps = currData.currSwaps;
            currBagTotal = currData.currBagTotal;
            currLetsToAdd = currData.currLetsToAdd;
            currTotalSwaps = currData.currTotalSwaps;
            gameInProgress = currData.gameInProgress;
        }
    }

    /// <summary>
    /// Rebuilds the scene from currData as last read by LoadInProgressVar, not from the file
    /// itself. The file check only decides whether to rebuild. Letters are respawned, the bag is
    /// refilled, and the WordCheck, HighScoreScript and BoardSpawn counters are restored.
    /// </summary>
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
            //the dealt letters make way for the saved ones
            foreach (GameObject letter in GameObject.FindGameObjectsWithTag("Letter"))
            {
                // Destroy takes effect at the end of the frame, so the old letters still exist,
                // tag included, for the rest of this call.
                Destroy(letter);
            }
            for (int i = 0; i < currData.onBoardLetterChars.Length; i++)
            {
                // Slots that UpdateBoard saved as '\0' are skipped, so a board saved with 40
                // letters respawns 40 letters.
                if (currData.onBoardLetterChars[i] == '\0')
                {
                    continue;
                }
                // LetterPrefab maps the char back to a prefab. Its clone is named "X(Clone)"
                // again, so the next UpdateBoard reads the same char.
                GameObject letter = Instantiate(LetterPrefab(currData.onBoardLetterChars[i]));
                letter.transform.position = new Vector3(currData.onBoardLetterPosX[i], currData.onBoardLetterPosY[i], currData.onBoardLetterPosZ[i]);

                //the saved red minimum, placed as NumberChildObject places a dealt one, which its Start then keeps
                numChild = letter.GetComponentInChildren<NumberChildObject>();
                // A value of 0 puts the number at the letter's own position, while 4–7 offset it
                // by (0.5, 1.2, 0). For example, a letter at (2, 3, 0) with value 5 gets
                // numberFive at (2.5, 4.2, 0).
                Vector3 numPos = currData.onBoardLetterValue[i] == 0 ? letter.transform.position : letter.transform.position + new Vector3(0.5f, 1.2f, 0f);
                // NumberPrefab reads its prefabs from numChild, which is why numChild is set from
                // this letter on the line above.
                numChild.currentNum = Instantiate(NumberPrefab(currData.onBoardLetterValue[i]), numPos, letter.transform.rotation) as GameObject;
                numChild.currentNum.transform.localScale = new Vector3(0.25f, 0.25f, 1f);
                numChild.currentNum.transform.SetParent(numChild.transform);
            }

            // The bag is refilled with prefab references, the form UpdateBoard expects when it
            // reads their names.
            brdspwn.letterList.Clear();
            // A saved currBagTotal above 98 overruns bagLetters and throws.
            for (int k = 0; k < currData.currBagTotal; k++)
            {
                if (currData.bagLetters[k] != '\0')
                {
                    brdspwn.letterList.Add(LetterPrefab(currData.bagLetters[k]));
                }
            }

            wrdChk.totalScore = currData.currScore;
            wrdChk.comboCount = currData.currCombo;
            wrdChk.numOfExchanges = currData.currSwaps;
            wrdChk.totalNumberOfSwaps = currData.currTotalSwaps;
            wrdChk.wordsPlayed.Clear();
            // The tallies are added onto whatever HighScoreScript already holds, and nothing here
            // resets them.
            HighScoreScript highScore = GameObject.FindGameObjectWithTag("HighScore").GetComponent<HighScoreScript>();
            for (int j = 0; j < currData.playedWords.Length; j++)
            {
                wrdChk.wordsPlayed.Add(currData.playedWords[j]);

                //the end screen's tallies by length, as WordCheck counts a played word
                if (currData.playedWords[j].Length == 3)
                {
                    highScore.numberOfThree++;
                }
                else if (currData.playedWords[j].Length == 4)
                {
                    highScore.numberOfFour++;
                }
                else if (currData.playedWords[j].Length == 5)
                {
                    highScore.numberOfFive++;
                }
                else if (currData.playedWords[j].Length == 6)
                {
                    highScore.numberOfSix++;
                }
                else if (currData.playedWords[j].Length == 7)
                {
                    highScore.numberOfSeven++;
                }
                else if (currData.playedWords[j].Length > 7)
                {
                    highScore.numberGreaterSeven++;
                }
            }
            brdspwn.numberOfLetters = currData.currBagTotal;
            brdspwn.numberOfLettersToAdd = currData.currLetsToAdd;
        }
    }

    //the number prefab of a saved red minimum
    GameObject NumberPrefab(int value)
    {
        // Any value outside 4–7, including the 0 saved for no minimum, returns numberBlank.
        switch (value)
        {
            case 7: return numChild.numberSeven;
            case 4: return numChild.numberFour;
            case 5: return numChild.numberFive;
            case 6: return numChild.numberSix;
            default: return numChild.numberBlank;
        }
    }

    /// <summary>
    /// Maps a saved lowercase char to BoardSpawn's prefab. Anything other than 'a'–'y', including
    /// 'z' and '\0', falls to the default and returns Z.
    /// </summary>
    GameObject LetterPrefab(char letter)
    {
        switch (letter)
        {
            case 'a': return brdspwn.A;
            case 'b': return brdspwn.B;
            case 'c': return brdspwn.C;
            case 'd': return brdspwn.D;
            case 'e': return brdspwn.E;
            case 'f': return brdspwn.F;
            case 'g': return brdspwn.G;
            case 'h': return brdspwn.H;
            case 'i': return brdspwn.I;
            case 'j': return brdspwn.J;
            case 'k': return brdspwn.K;
            case 'l': return brdspwn.L;
            case 'm': return brdspwn.M;
            case 'n': return brdspwn.N;
            case 'o': return brdspwn.O;
            case 'p': return brdspwn.P;
            case 'q': return brdspwn.Q;
            case 'r': return brdspwn.R;
            case 's': return brdspwn.S;
            case 't': return brdspwn.T;
            case 'u': return brdspwn.U;
            case 'v': return brdspwn.V;
            case 'w': return brdspwn.W;
            case 'x': return brdspwn.X;
            case 'y': return brdspwn.Y;
            default: return brdspwn.Z;
        }
    }
}

/// <summary>
/// The record that Save writes and LoadInProgressVar reads back. BinaryFormatter needs the
/// Serializable attribute on it. The array sizes here are only initial: Save replaces the board
/// arrays, the bag array and playedWords with the component's own.
/// </summary>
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
