/*
 * Resets the five stored high scores when this object is pressed by mouse or by a single touch.
 * Every name becomes a placeholder text and every score becomes zero. HighScoreScript then saves
 * and is flagged to refresh its displayed messages. Both input paths do the same work.
 */
using UnityEngine;

public class clearHighScores : MonoBehaviour {

	private Ray fingerRay;
	private Ray mouseRay;
	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;

	public GameObject highScoreObj;
	private HighScoreScript highScore;

	// Use this for initialization
	void Start () {
		// Looks up the score component once; highScoreObj must carry a HighScoreScript.
		highScore = highScoreObj.GetComponent<HighScoreScript> ();
	}
	
	// Update is called once per frame
	void Update () {

		//High scores clear button mouse input
		if (Input.GetMouseButtonDown (0)) {
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) {
				highScore.hsNameOne = "No High Score";
				highScore.hsNameTwo = "No High Score";
				highScore.hsNameThree = "No High Score";
				highScore.hsNameFour = "No High Score";
				highScore.hsNameFive = "No High Score";
				highScore.highScoreOne = 0;
				highScore.highScoreTwo = 0;
				highScore.highScoreThree = 0;
				highScore.highScoreFour = 0;
				highScore.highScoreFive = 0;
				// Save runs only after all ten fields are reset, so the stored copy holds the
				// cleared table; updateMessages is set afterwards so the display picks up the
				// change.
				highScore.Save();
				highScore.updateMessages = true;
			}
		}

		//High scores clear button touch input
		if (Input.touchCount == 1) {
			// This is a separate if from the mouse branch, so a frame in which both report a press
			// runs the reset twice, which gives the same result.
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				fingerRaycast = Physics2D.GetRayIntersection (fingerRay, Mathf.Infinity);
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == this.gameObject) {
					highScore.hsNameOne = "No High Score";
					highScore.hsNameTwo = "No High Score";
					highScore.hsNameThree = "No High Score";
					highScore.hsNameFour = "No High Score";
					highScore.hsNameFive = "No High Score";
					highScore.highScoreOne = 0;
					highScore.highScoreTwo = 0;
					highScore.highScoreThree = 0;
					highScore.highScoreFour = 0;
					highScore.highScoreFive = 0;
					highScore.Save();
					highScore.updateMessages = true;
				}
			}
		}
	}
}
