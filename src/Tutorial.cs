/*
 * Runs a seven-page tutorial viewer. Clicks on next, previous or one of seven page buttons pick a
 * page index. Every frame, a switch on that index shows the matching picture, tints the matching
 * page button and sets the caption text and its position. Start fills the parallel arrays tutObjs
 * and blockObjs from the separately assigned objects, so index i in each refers to page i+1.
 * Update reads any click first and then redraws from the index, so a new page appears in the same
 * frame as the click.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {

	//pics
	public GameObject tut1;
	/// <summary>
	/// Pictures in page order, filled by Start; Update deactivates every slot, so tut1 to tut7 must
	/// all be assigned.
	/// </summary>
	public GameObject[] tutObjs = new GameObject[7];
	public GameObject tut2;
	public GameObject tut3;
	public GameObject tut4;
	public GameObject tut5;
	public GameObject tut6;
	public GameObject tut7;
	public GameObject tut8;
	public GameObject tut9;
	private bool changePic;
	/// <summary>
	/// Current page, kept between 0 and 6; an int field starts at 0, so the first page shows before
	/// any click.
	/// </summary>
	private int tutNum;
	private Ray mouseRay;
	private RaycastHit2D mouseRaycast;

	//buttons
	public GameObject nextBut;
	public GameObject prevBut;
	/// <summary>
	/// Page buttons in page order, parallel to tutObjs; each frame all are reset to prevColor
	/// before the current one is tinted.
	/// </summary>
	public GameObject[] blockObjs = new GameObject[7];
	public GameObject oneTut;
	public GameObject twoTut;
	public GameObject threeTut;
	public GameObject fourTut;
	public GameObject fiveTut;
	public GameObject sixTut;
	public GameObject sevenTut;
	/// <summary>
	/// Highlight tint for the current page's button; each channel is divided by 255 because Color
	/// takes values from 0 to 1, so 211 becomes about 0.83.
	/// </summary>
	private Color blueButtonColor = new Color(211f/255f, 215f/255f, 221f/255f, 255f/255f);
	private Color prevColor;

	//text
	public Text tutMessage;


	// Use this for initialization
	void Start () {
		changePic = false;

		tutMessage.transform.position = new Vector3(35f, 31f, 0);

		// Takes the sixth button's sprite colour as the normal colour for every page button, and
		// it is read before any tinting happens.
		prevColor = sixTut.GetComponent<SpriteRenderer> ().color;


		// Order matters here: the switch in Update and both wrap-arounds assume slot i holds page
		// i+1.
		tutObjs[0] = tut1;
		tutObjs[1] = tut2;
		tutObjs[2] = tut3;
		tutObjs[3] = tut4;
		tutObjs[4] = tut5;
		tutObjs[5] = tut6;
		tutObjs[6] = tut7;

		blockObjs [0] = oneTut;
		blockObjs [1] = twoTut;
		blockObjs [2] = threeTut;
		blockObjs [3] = fourTut;
		blockObjs [4] = fiveTut;
		blockObjs [5] = sixTut;
		blockObjs [6] = sevenTut;

		// Caption position until the first Update, where the switch replaces it with the value for
		// the current page.
		tutMessage.transform.position = new Vector3( 35.5f, 31f, 0);
	}
	
	// Update is called once per frame
	void Update () {

		//next and prev buttons
		if (Input.GetMouseButtonUp (0)) {
			// Casts from the cursor through the main camera and takes the 2D collider it hits; a
			// release over empty space leaves collider null and changes nothing.
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == nextBut.gameObject) {
				// Next wraps from the last page to the first, so 6 goes to 0 while, for example, 3
				// goes to 4.
				if (tutNum == 6) {
					tutNum = 0;
				} else {
					tutNum += 1;
				}
				changePic = true;
			} else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == prevBut.gameObject) {
				// Previous wraps the other way, so 0 goes to 6.
				if (tutNum == 0) {
					tutNum = 6;
				} else {
					tutNum -= 1;
				}
				changePic = true;
			}

			//block buttons
			else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == oneTut.gameObject) {
				tutNum = 0;
				changePic = true;
			} else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == twoTut.gameObject) {
				tutNum = 1;
				changePic = true;
			} else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == threeTut.gameObject) {
				tutNum = 2;
				changePic = true;
			} else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == fourTut.gameObject) {
				tutNum = 3;
				changePic = true;
			} else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == fiveTut.gameObject) {
				tutNum = 4;
				changePic = true;
			} else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == sixTut.gameObject) {
				tutNum = 5;
				changePic = true;
			} else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == sevenTut.gameObject) {
				tutNum = 6;
				changePic = true;
			}
		}

		//change pics and messages
		switch (tutNum) {
		case 0:
			// Each page sets its own caption height, 35, 36 or 37, along with its text.
			tutMessage.transform.position = new Vector3(35.5f, 36f, 0);
			// Hides all pictures first so that only the current page's picture stays visible.
			foreach (GameObject gobj in tutObjs) {
				gobj.active = false;
			}
			tut1.active = true;
			// Resets every page button before tinting the current one, which clears the previous
			// page's highlight.
			foreach (GameObject go in blockObjs) {
				go.GetComponent<SpriteRenderer> ().color = prevColor;
			}
			oneTut.GetComponent<SpriteRenderer> ().color = blueButtonColor;
			tutMessage.text = "This is the game board. It consists of a 7x7 grid of letters that can be played as words for points or swapped to achieve a better position.";
			break;
		case 1:
			tutMessage.transform.position = new Vector3(35.5f, 35f, 0);
			foreach (GameObject gobj in tutObjs) {
				gobj.active = false;
			}
			tut2.active = true;
			foreach (GameObject go in blockObjs) {
				go.GetComponent<SpriteRenderer> ().color = prevColor;
			}
			twoTut.GetComponent<SpriteRenderer> ().color = blueButtonColor;
			tutMessage.text = "Left click a letter to select it. Select all the letters in your word and release to play it! The tiles above your played word will fall, and new letters will spawn in the empty spaces. Selections can be made up, down, left, and right.";
			break;
		case 2:
			tutMessage.transform.position = new Vector3(35.5f, 36f, 0);
			foreach (GameObject gobj in tutObjs) {
				gobj.active = false;
			}
			tut3.active = true;
			foreach (GameObject go in blockObjs) {
				go.GetComponent<SpriteRenderer> ().color = prevColor;
			}
			threeTut.GetComponent<SpriteRenderer> ().color = blueButtonColor;
			tutMessage.text = "Select only two letters and release to swap their positions. Be careful; you have a limited number of swaps.";
			break;
		case 3:
			tutMessage.transform.position = new Vector3(35.5f, 37f, 0);
			foreach (GameObject gobj in tutObjs) {
				gobj.active = false;
			}
			tut4.active = true;
			foreach (GameObject go in blockObjs) {
				go.GetComponent<SpriteRenderer> ().color = prevColor;
			}
			fourTut.GetComponent<SpriteRenderer> ().color = blueButtonColor;
			tutMessage.text = "See the dark blue highlights around some letters? When selecting one of those letters, you can move in any direction to continue your selection.";
			break;
		case 4:
			tutMessage.transform.position = new Vector3(35.5f, 37f, 0);
			foreach (GameObject gobj in tutObjs) {
				gobj.active = false;
			}
			tut5.active = true;
			foreach (GameObject go in blockObjs) {
				go.GetComponent<SpriteRenderer> ().color = prevColor;
			}
			fiveTut.GetComponent<SpriteRenderer> ().color = blueButtonColor;
			tutMessage.text = "Some tiles have red numbers in the top right in addition to the tile letter value in the top left. " +
				"If the number of letters in a word usinga red tile letter meet or exceed the red value, you'll gain more swaps!" +
				"You get 1 additional swap for meeting the red minimum and+1 for each additional letter in the world. " +
				"It also applies to all red minimum tiles in a word.";
			break;
		case 5:
			tutMessage.transform.position = new Vector3(35.5f, 37f, 0);
			foreach (GameObject gobj in tutObjs) {
				gobj.active = false;
			}
			tut6.active = true;
			foreach (GameObject go in blockObjs) {
				go.GetComponent<SpriteRenderer> ().color = prevColor;
			}
			sixTut.GetComponent<SpriteRenderer> ().color = blueButtonColor;
			tutMessage.text = "You can also undo unintended swaps. After using this feature, you'll need to play 3 more words to be able to use it again. Bars above the button will track your progress.";
			break;
		case 6:
			tutMessage.transform.position = new Vector3(35.5f, 37f, 0);
			foreach (GameObject gobj in tutObjs) {
				gobj.active = false;
			}
			tut7.active = true;
			foreach (GameObject go in blockObjs) {
				go.GetComponent<SpriteRenderer> ().color = prevColor;
			}
			sevenTut.GetComponent<SpriteRenderer> ().color = blueButtonColor;
			tutMessage.text = "At the top of the screen, there is an update bar that informs you about your actions in the game. " +
								"Directly above the main board is the next letters that will be spawned in each respective column. " + 
								"Once you've run out of plays or are done played, use the 'end game' button in the options menu to " +
								"end the game";
			break;
		}

	}
}
