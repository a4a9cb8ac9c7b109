using UnityEngine;

public class OptionsButtonScript : MonoBehaviour {

	private Ray fingerRay;
	private Ray mouseRay;
	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;
	public GameObject backBut;
	public GameObject wordPlayObj;
	public GameObject optBut;
	private bool optTrue;
	private bool backTrue;
	public GameObject tempBoard;
	private WordCheck wordCheck;

	public Camera mainCam;
	// Use this for initialization
	void Start () {
		optTrue = false;
		backTrue = false;
		wordCheck = tempBoard.GetComponent<WordCheck> (); // initialize the word check script variable
	}
	
	// Update is called once per frame
	void Update () {


		//-------For Mouse--------
		if (Input.GetMouseButtonUp (0)) { // mouse has been released 
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition); 
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity); // convert 2d raycast
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == optBut.gameObject) // if the mouse hits the options button then 
			{
				optTrue = true; // transform camera
				wordCheck.ToggleLetterColliders(false);
				wordPlayObj.GetComponent<BoxCollider2D>().enabled = false;
				optBut.GetComponent<BoxCollider2D>().enabled = false;
				backBut.GetComponent<BoxCollider2D>().enabled = false;
			}
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == backBut.gameObject) // if the mouse hits the back button then 
			{
				backTrue = true; // transform camera
				wordCheck.ToggleLetterColliders(false);
				wordPlayObj.GetComponent<BoxCollider2D>().enabled = false;
				optBut.GetComponent<BoxCollider2D>().enabled = false;
				backBut.GetComponent<BoxCollider2D>().enabled = false;
			}
		}

		// -------For Touch on Device-------
		if (Input.touchCount == 1) { // if there is a finger touching the screen

			if (Input.GetTouch (0).phase == TouchPhase.Began) { // if the screen is touched once

				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition); 
				fingerRaycast = Physics2D.GetRayIntersection (fingerRay, Mathf.Infinity); // convert 2d raycast
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == optBut.gameObject) // if the touch hits the options button then 
				{
					optTrue = true; // transform camera
					wordCheck.ToggleLetterColliders(false);
					wordPlayObj.GetComponent<BoxCollider2D>().enabled = false;
					optBut.GetComponent<BoxCollider2D>().enabled = false;
					backBut.GetComponent<BoxCollider2D>().enabled = false;
				}
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == backBut.gameObject) // if the touch hits the back button then 
				{
					backTrue = true; // transform camera
					wordCheck.ToggleLetterColliders(false);
					wordPlayObj.GetComponent<BoxCollider2D>().enabled = false;
					optBut.GetComponent<BoxCollider2D>().enabled = false;
					backBut.GetComponent<BoxCollider2D>().enabled = false;
				}
			}
		}

		if (optTrue == true) {
			mainCam.transform.position = Vector3.MoveTowards (mainCam.transform.position, new Vector3 (28f, 0f, -18f), 30f * Time.deltaTime);
			if (mainCam.transform.position == new Vector3 (28f, 0f, -18f)){
				optTrue = false;
				backBut.GetComponent<BoxCollider2D>().enabled = true;
			}
		}

		if (backTrue == true) {
			mainCam.transform.position = Vector3.MoveTowards (mainCam.transform.position, new Vector3 (0f, 0f, -18f), 30f * Time.deltaTime);
			if (mainCam.transform.position == new Vector3 (0f, 0f, -18f)){
				backTrue = false;
				wordCheck.ToggleLetterColliders(true);
				wordPlayObj.GetComponent<BoxCollider2D>().enabled = true;
				optBut.GetComponent<BoxCollider2D>().enabled = true;
				backBut.GetComponent<BoxCollider2D>().enabled = true;
			}
		}
	}
}
