/*
 * Opens the options menu and works as the counterpart of backButtonScript. A press on this object
 * sets optTrue. While the flag is set, toastMenu is activated and slid toward menuPos at 50 units
 * per second, with the back, main-menu and end-game colliders disabled. Once the menu reaches
 * menuPos the flag is cleared and those three colliders are enabled, so they respond only to a
 * fully opened menu.
 */
using UnityEngine;

public class optionsScript : MonoBehaviour {

	private Ray fingerRay;
	private Ray mouseRay;
	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;

	public GameObject toastMenu;
	public GameObject backBut;
	public GameObject endGameBut;
	public GameObject mainMenBut;
	public GameObject menuPos;
	private bool optTrue;

	// Use this for initialization
	void Start () {
		optTrue = false;
	}
	
	// Update is called once per frame
	void Update () {

		//options button mouse input
		if (Input.GetMouseButtonDown (0)) {
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) {
				optTrue = true;
			}
		}

		//options button touch input
		if (Input.touchCount == 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				fingerRaycast = Physics2D.GetRayIntersection (fingerRay, Mathf.Infinity);
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == this.gameObject) {
					optTrue = true;
				}
			}
		}

		//open submenu
		if (optTrue) {
			// Activated every frame of the slide, because closing the menu deactivates the object.
			toastMenu.SetActive (true);
			toastMenu.transform.position = Vector3.MoveTowards (toastMenu.transform.position, menuPos.transform.position, 50f * Time.deltaTime);
			backBut.GetComponent<BoxCollider2D> ().enabled = false;
			mainMenBut.GetComponent<BoxCollider2D> ().enabled = false;
			endGameBut.GetComponent<BoxCollider2D> ().enabled = false;
		}

		//activate boxcols
		if (toastMenu.transform.position == menuPos.transform.position) {
			optTrue = false;
			backBut.GetComponent<BoxCollider2D> ().enabled = true;
			mainMenBut.GetComponent<BoxCollider2D> ().enabled = true;
			endGameBut.GetComponent<BoxCollider2D> ().enabled = true;
		}
	}
}
