/*
 * Glides the camera between two fixed positions when one of two buttons is clicked or tapped. A
 * hit on highScoreBut starts a move to (-28,0,-18), and a hit on backBut starts a move back to
 * (0,0,-18). While the camera moves, the colliders of every "Letter"-tagged object, wordPlayObj,
 * optBut and backBut are switched off, so nothing else can be hit. Arriving at the high-score view
 * turns only backBut back on, and arriving home turns all of them back on.
 */
using System.Collections.Generic;
using UnityEngine;

public class HighScoreButtonScript : MonoBehaviour {

	private Ray fingerRay;
	private Ray mouseRay;

	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;
	public GameObject backBut;
	public GameObject wordPlayObj;
	public GameObject optBut;
	public GameObject highScoreBut;
	public Camera mainCam;
	public List<GameObject> letterObjs = new List<GameObject>();

	/// <summary>
	/// Set by a single press on highScoreBut and cleared only when the camera reaches the
	/// high-score position, so the move continues over many frames after one press.
	/// </summary>
	private bool optTrue;
	private bool backTrue;

	// Use this for initialization
	void Start () {
		optTrue = false;
		backTrue = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown(0)) {	
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

			// GetRayIntersection reports the first 2D collider along the ray, so the button counts
			// only when nothing else lies in front of it.
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == highScoreBut.gameObject) {
				optTrue = true;
			}
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == backBut.gameObject) {
				backTrue = true;
			}
		}


		if (Input.touchCount == 1) {
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				fingerRaycast = Physics2D.GetRayIntersection(fingerRay, Mathf.Infinity);

				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == highScoreBut.gameObject) {
				optTrue = true;
				}
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == backBut.gameObject) {
					backTrue = true;
				}
			}
		}

		// MoveTowards advances at most 30 units per second. At 60 frames per second that is 0.5
		// units per frame, so the 28-unit trip from (0,0,-18) takes about 56 frames. It ends
		// exactly on the target, which lets the equality check below finish the move.
		if (optTrue) {
			mainCam.transform.position = Vector3.MoveTowards (mainCam.transform.position, 
				new Vector3 (-28, 0, -18), 30 * Time.deltaTime);


			// The tag search runs on every frame of the move, so letters that appear during the
			// move are switched off as well.
			foreach(GameObject entry in GameObject.FindGameObjectsWithTag("Letter")){
				entry.GetComponent<BoxCollider2D>().enabled = false;
			}
			wordPlayObj.GetComponent<BoxCollider2D>().enabled = false;
			optBut.GetComponent<BoxCollider2D>().enabled = false;
			backBut.GetComponent<BoxCollider2D>().enabled = false;

			if (mainCam.transform.position == new Vector3 (-28, 0, -18)) {
				optTrue = false;
				// backBut is the only one re-enabled here, so on the high-score view no other
				// collider switched off above can be hit.
				backBut.GetComponent<BoxCollider2D>().enabled = true;
			}

		}
		if (backTrue) {
			mainCam.transform.position = Vector3.MoveTowards (mainCam.transform.position, 
				new Vector3(0,0,-18), 30 * Time.deltaTime);


			foreach(GameObject entry in GameObject.FindGameObjectsWithTag("Letter")){
				entry.GetComponent<BoxCollider2D>().enabled = false;
			}
			wordPlayObj.GetComponent<BoxCollider2D>().enabled = false;
			optBut.GetComponent<BoxCollider2D>().enabled = false;
			backBut.GetComponent<BoxCollider2D>().enabled = false;

			if (mainCam.transform.position == new Vector3 (0, 0, -18)) {
				backTrue = false;
				foreach (GameObject entry in GameObject.FindGameObjectsWithTag ("Letter")) {
					entry.GetComponent<BoxCollider2D> ().enabled = true;
				}
				wordPlayObj.GetComponent<BoxCollider2D> ().enabled = true;
				optBut.GetComponent<BoxCollider2D> ().enabled = true;
				backBut.GetComponent<BoxCollider2D> ().enabled = true;

			}

		}
	}
}
