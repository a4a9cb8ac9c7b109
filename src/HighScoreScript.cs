/*
 * Keeps five named high scores and shows them on five UI Text fields. It writes them to a binary
 * file under the app's persistent data path, together with score history and dates held by a
 * sibling HSGraphScript. Start resets every field to zero or the placeholder name and fetches
 * HSGraphScript. Load then overwrites the fields from the file and sets updateMessages, and Update
 * redraws the texts on the next frame. Save and Load both dereference hsGraph, so they must run
 * after Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class HighScoreScript : MonoBehaviour {
	public static HighScoreScript highScore;
	public int highScoreOne;
	public int highScoreTwo;
	public int highScoreThree;
	public int highScoreFour;
	public int highScoreFive;
	public string hsNameOne;
	public string hsNameTwo;
	public string hsNameThree;
	public string hsNameFour;
	public string hsNameFive;
	public string[] allNames = new string[20];
	public List<int> allScores = new List<int>();
	public List<string> allDates = new List<string> ();
	public int allScoresIndex;
	public float numberOfSwaps;
	public float numberOfThree;
	public float numberOfFour;
	public float numberOfFive;
	public float numberOfSix;
	public float numberOfSeven;
	public float numberGreaterSeven;
	public string theTime;
	public string theDate;
	PlayerData data = new PlayerData();
	bool loadOnce;
	public TouchScreenKeyboard keyboard;
	public Text highScore1;
	public Text highScore2;
	public Text highScore3;
	public Text highScore4;
	public Text highScore5;
	public Camera mainCam;
	/// <summary>
	/// Forces one text refresh in Update even when the camera is away from the home position;
	/// Update clears it after drawing.
	/// </summary>
	public bool updateMessages;
	HSGraphScript hsGraph;
	DebugLetterListScript debScript;

	// Use this for initialization
	void Awake(){
	}
	void Start () {
		numberOfSwaps = 0;
		numberOfThree = 0;
		numberOfFour = 0;
		numberOfFive = 0;
		numberOfSix = 0;
		numberOfSeven = 0;
		numberGreaterSeven = 0;

		loadOnce = false;
		highScoreOne = 0;
		highScoreTwo = 0;
		highScoreThree = 0;
		highScoreFour = 0;
		highScoreFive = 0;
		updateMessages = false;
		allScoresIndex = 0;
		hsNameOne = "No High Score";
		hsNameTwo = "No High Score";
		hsNameThree = "No High Score";
		hsNameFour = "No High Score";
		hsNameFive = "No High Score";
		hsGraph = GetComponent<HSGraphScript> ();
	}
	
	// Update is called once per frame
	void Update () {

		// While the camera sits at (0,0,-18), the texts are rebuilt every frame. Elsewhere they
		// are rebuilt only once after each Load.
		if (mainCam.transform.position == new Vector3 (0, 0, -18) || updateMessages) {
			// The layout is applied only on the first refresh. Sizes scale with the screen: on a
			// 1080x1920 screen each box becomes 3024 by 384.
			if (!loadOnce) {
				highScore1.rectTransform.position = new Vector3 (-8, 9, 0);
				highScore1.rectTransform.sizeDelta = new Vector2 (2.8f*Screen.width, 0.2f*Screen.height);
				highScore2.rectTransform.position = new Vector3 (-8, 7, 0);
				highScore2.rectTransform.sizeDelta = new Vector2 (2.8f*Screen.width, 0.2f*Screen.height);
				highScore3.rectTransform.position = new Vector3 (-8, 5, 0);
				highScore3.rectTransform.sizeDelta = new Vector2 (2.8f*Screen.width, 0.2f*Screen.height);
				highScore4.rectTransform.position = new Vector3 (-8, 3, 0);
				highScore4.rectTransform.sizeDelta = new Vector2 (2.8f*Screen.width, 0.2f*Screen.height);
				highScore5.rectTransform.position = new Vector3 (-8, 1, 0);
				highScore5.rectTransform.sizeDelta = new Vector2 (2.8f*Screen.width, 0.2f*Screen.height);
				loadOnce = true;
			}
			// A score of zero shows only the name, so with the Start defaults the line reads "High
			// Score 1: No High Score". A score of 42 under the name "P1" reads "High Score 1: P1:
			// 42".
			if (highScoreOne == 0) {
				highScore1.text = "High Score 1: " + hsNameOne;
			} else {
				highScore1.text = "High Score 1: " + hsNameOne + ": " + highScoreOne.ToString ();
			}
			if (highScoreTwo == 0) {
				highScore2.text = "High Score 2: " + hsNameTwo;
			} else {
				highScore2.text = "High Score 2: " + hsNameTwo + ": " + highScoreTwo.ToString ();
			}
			if (highScoreThree == 0) {
				highScore3.text = "High Score 3: " + hsNameThree;
			} else {
				highScore3.text = "High Score 3: " + hsNameThree + ": " + highScoreThree.ToString ();
			}
			if (highScoreFour == 0) {
				highScore4.text = "High Score 4: " + hsNameFour;
			} else {
				highScore4.text = "High Score 4: " + hsNameFour + ": " + highScoreFour.ToString ();
			}
			if (highScoreFive == 0) {
				highScore5.text = "High Score 5: " + hsNameFive;
			} else {
				highScore5.text = "High Score 5: " + hsNameFive + ": " + highScoreFive.ToString ();
			}
			updateMessages = false;
		}
	}

	public void Save(){
		BinaryFormatter bf = new BinaryFormatter ();
		// The old file is deleted and a fresh one created, rather than written over in place.
		if (File.Exists (Application.persistentDataPath + "/playerInfo.txt")) {
			File.Delete (Application.persistentDataPath + "/playerInfo.txt");
		}
		FileStream file = File.Create (Application.persistentDataPath + "/playerInfo.txt");
		data.hsNameOne = hsNameOne;
		data.hsNameTwo = hsNameTwo;
		data.hsNameThree = hsNameThree;
		data.hsNameFour = hsNameFour;
		data.hsNameFive = hsNameFive;
		data.highScoreOne = highScoreOne;
		data.highScoreTwo = highScoreTwo;
		data.highScoreThree = highScoreThree;
		data.highScoreFour = highScoreFour;
		data.highScoreFive = highScoreFive;
		data.allNames = allNames;
		// Score history and dates come from hsGraph, not from this script's own allScores and
		// allDates lists.
		data.allScores = hsGraph.allScores;
		data.allDates = hsGraph.allDates;
		data.allScoresIndex = allScoresIndex;

		// The whole PlayerData object, including its arrays and lists, is written in a single
		// Serialize call.
		bf.Serialize (file, data);
		file.Close ();
	}

	public void Load(){
		if (File.Exists (Application.persistentDataPath + "/playerInfo.txt")) {
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream file = File.Open (Application.persistentDataPath + "/playerInfo.txt", FileMode.Open);
			// The cast expects the file to hold a PlayerData as written by Save. The fields below
			// then take the deserialized objects themselves.
			data = (PlayerData)bf.Deserialize (file);
			file.Close ();
			hsNameOne = data.hsNameOne;
			hsNameTwo = data.hsNameTwo;
			hsNameThree = data.hsNameThree;
			hsNameFour = data.hsNameFour;
			hsNameFive = data.hsNameFive;
			highScoreOne = data.highScoreOne;
			highScoreTwo = data.highScoreTwo;
			highScoreThree = data.highScoreThree;
			highScoreFour = data.highScoreFour;
			highScoreFive = data.highScoreFive;
			// allNames takes the saved array, so its length becomes whatever was saved rather than
			// the 20 set at declaration.
			allNames = data.allNames;
			hsGraph.allScores = data.allScores;
			hsGraph.allDates = data.allDates;
			allScoresIndex = data.allScoresIndex;
			// Makes Update redraw the five texts on the next frame, even if the camera is not at
			// the home position.
			updateMessages = true;
		}
	}
}

/// <summary>
/// BinaryFormatter requires [Serializable] on this class. Every field below, including both
/// 10000-element arrays, is part of the saved file.
/// </summary>
[Serializable]
public class PlayerData
{
	public int highScoreOne;
	public int highScoreTwo;
	public int highScoreThree;
	public int highScoreFour;
	public int highScoreFive;
	public string hsNameOne;
	public string hsNameTwo;
	public string hsNameThree;
	public string hsNameFour;
	public string hsNameFive;
	public int allScoresIndex;
	public string[] allNames = new string[10000];
	public string[] allTimes = new string[10000];
	public List<int> allScores = new List<int>();
	public List<string> allDates = new List<string> ();
}
