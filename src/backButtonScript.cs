/*
 * Closes the options menu. A press on this object, by mouse or by a single touch, sets backTrue.
 * While the flag is set, each frame slides toastMenu toward menuPosOff at 50 units per second and
 * disables the menu's colliders. When the menu reaches the off position it is deactivated, the
 * flag is cleared and only the options button's collider is turned back on.
 */
using UnityEngine;

public class backButtonScript : MonoBehaviour {

	private Ray fingerRay;
	private Ray mouseRay;
	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;

	public GameObject toastMenu;
	public GameObject optBut;
	public GameObject backBut;
	public GameObject endGameBut;
	public GameObject mainMenBut;
	public GameObject menuPosOff;

	/// <summary>
	/// While true, the menu keeps sliding each frame; it is public, so other components can read or
	/// set it.
	/// </summary>
	public bool backTrue;
	// Use this for initialization
	void Start () {
		backTrue = false;
	}
	
	// Update is called once per frame
	void Update () {

		//back button mouse input
		if (Input.GetMouseButtonDown (0)) {
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) {
				backTrue = true;
			}
		}

		//back button touch input
		if (Input.touchCount == 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				fingerRaycast = Physics2D.GetRayIntersection (fingerRay, Mathf.Infinity);
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == this.gameObject) {
					backTrue = true;
				}
			}
		}

		//move menu off screen, deactivate menu buttons
		if (backTrue) {
			// MoveTowards never goes past its target, so the menu lands exactly on menuPosOff, and
			// the equality check below depends on that.
			toastMenu.transform.position = Vector3.MoveTowards (toastMenu.transform.position, menuPosOff.transform.position, 50f * Time.deltaTime);
			backBut.GetComponent<BoxCollider2D> ().enabled = false;
			mainMenBut.GetComponent<BoxCollider2D> ().enabled = false;
			endGameBut.GetComponent<BoxCollider2D> ().enabled = false;
			optBut.GetComponent<BoxCollider2D> ().enabled = false;
		}

		//deactivate toast menu
		if (toastMenu.transform.position == menuPosOff.transform.position) {
			toastMenu.SetActive (false);
			backTrue = false;

			//boxcol for options button
			optBut.GetComponent<BoxCollider2D> ().enabled = true;
		}
	}
}
