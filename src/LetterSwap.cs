/*
 * Lets the player pick two objects on layer 8 with the mouse and, on Space, slide them into each
 * other's places. Picked objects turn red, and a third click clears the pick. Space swaps only
 * objects whose centres are less than about 2.92 units apart (squared distance under 8.5);
 * otherwise it clears the pick. During the slide, their colliders and further clicks are off. When
 * it ends, resetLetters is set, and the next frame restores the colours and clears all selection
 * state.
 */
using UnityEngine;

public class LetterSwap : MonoBehaviour {
	public GameObject firstLetter;
	public GameObject secondLetter;
	private Vector3 firstLetterPos;
	private Vector3 secondLetterPos;
	private bool firstSelected;
	private bool secondSelected;
	private bool exchangeLetters;
	public bool resetLetters;
	private Ray mouseRay;
	private RaycastHit2D mouseRaycast;
	private bool letterSwap;
	// Use this for initialization
	void Start () {
		firstSelected = false;
		secondSelected = false;
		exchangeLetters = false;
		resetLetters = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Handled at the top of Update, so a reset requested during one frame takes effect at the
		// start of the next.
		if (resetLetters) {
			if (firstLetter != null) {
				firstLetter.GetComponent<SpriteRenderer> ().color = Color.white;
			}
			if (secondLetter != null) {
				secondLetter.GetComponent<SpriteRenderer> ().color = Color.white;
			}
			firstSelected = false;
			secondSelected = false;
			firstLetter = null;
			secondLetter = null;
			firstLetterPos = Vector3.zero;
			secondLetterPos = Vector3.zero;
			exchangeLetters = false;
			resetLetters = false;
		}

		// Clicks are ignored while a swap is sliding, so the pair cannot change mid-move.
		if(Input.GetMouseButtonDown(0) && !exchangeLetters){
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay,Mathf.Infinity);
			if(mouseRaycast.collider != null && mouseRaycast.collider.gameObject.layer == 8){	
				if(!firstSelected){
					firstLetter = mouseRaycast.collider.gameObject;
					firstLetterPos = firstLetter.transform.position;
					firstSelected = true;
					firstLetter.GetComponent<SpriteRenderer> ().color = Color.red;
				}
				else if(firstSelected && !secondSelected){
					secondLetter = mouseRaycast.collider.gameObject;
					secondLetterPos = secondLetter.transform.position;
					secondSelected = true;
					secondLetter.GetComponent<SpriteRenderer> ().color = Color.red;
				}
				else if(firstSelected && secondSelected){
					firstLetter.GetComponent<SpriteRenderer>().color = Color.white;
					secondLetter.GetComponent<SpriteRenderer>().color = Color.white;
					firstSelected = false;
					secondSelected = false;
					firstLetter = null;
					secondLetter = null;
					firstLetterPos = Vector3.zero;
					secondLetterPos = Vector3.zero;
				}
			}
		}
		if(firstSelected && secondSelected){
			if(Input.GetKeyDown("space") ){
				// Example: letters 2 units apart give 4 < 8.5 and swap, while letters 3 apart give
				// 9 and are reset.
				if(Vector3.SqrMagnitude(firstLetterPos-secondLetterPos) < 8.5f){
					firstLetter.gameObject.GetComponent<BoxCollider2D>().enabled = false;
					secondLetter.gameObject.GetComponent<BoxCollider2D>().enabled = false;
					exchangeLetters = true;
				}
				else{
					resetLetters = true;
				}

			}
			if(exchangeLetters){
				// Both move at 5 units per second toward the other's stored start, so a 2-unit
				// swap takes 0.4 seconds and both arrive on the same frame.
				firstLetter.transform.position = Vector3.MoveTowards(firstLetter.transform.position,secondLetterPos,5*Time.deltaTime);
				secondLetter.transform.position = Vector3.MoveTowards(secondLetter.transform.position,firstLetterPos,5*Time.deltaTime);
			}
			// This check also runs before Space is pressed. If the same object was clicked twice,
			// it already sits on secondLetterPos, so its collider is re-enabled and the pick is
			// cleared at once.
			if(firstLetter.transform.position == secondLetterPos){
				firstLetter.gameObject.GetComponent<BoxCollider2D>().enabled = true;
				secondLetter.gameObject.GetComponent<BoxCollider2D>().enabled = true;
				resetLetters = true;
			}
		}
	}
}
