/*
 * Moves the main camera to a fixed tutorial view when either of two entry objects is clicked, and
 * remembers a position to return to. Clicking retObj moves the camera back to that remembered
 * position. The tutorial's next and previous colliders start disabled and are enabled two seconds
 * after entry. They are disabled again on return.
 */
using UnityEngine;

public class TutorialButton : MonoBehaviour {

	private Ray mouseRay;
	private RaycastHit2D mouseRaycast;

	public Vector3 startCamPos;
	public GameObject return1;
	public GameObject return2;

	public GameObject nextBut;
	public GameObject prevBut;
	private bool timerBool;
	private float timer;

	public Camera mainCam;

	public GameObject retObj;

	// Use this for initialization
	void Start () {
		timer = 0;
		timerBool = false;
		nextBut.GetComponent<BoxCollider2D> ().enabled = false;
		prevBut.GetComponent<BoxCollider2D> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == return1.gameObject) {
				// return1 and return2 differ only in the position remembered for the way back;
				// both send the camera to the same tutorial view.
				startCamPos = new Vector3 (0f, 40f, -18f);
				mainCam.transform.position = new Vector3 (35f, 45f, -18f);
				timerBool = true;
			}

			else if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == return2.gameObject) {
				startCamPos = new Vector3 (0f, 0f, -18f);
				mainCam.transform.position = new Vector3 (35f, 45f, -18f);
				timerBool = true;
			}

			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == retObj) {
				mainCam.transform.position = new Vector3 (startCamPos.x, startCamPos.y, -18f);
				nextBut.GetComponent<BoxCollider2D> ().enabled = false;
				prevBut.GetComponent<BoxCollider2D> ().enabled = false;
			}
		}

		if (timerBool) {
			timer += Time.deltaTime;
			// The timer adds frame time from the entry click; once it passes 2 seconds the
			// colliders are enabled and the timer is reset for the next entry.
			if (timer > 2f) {
				nextBut.GetComponent<BoxCollider2D> ().enabled = true;
				prevBut.GetComponent<BoxCollider2D> ().enabled = true;
				timerBool = false;
				timer = 0;
			}
		}

	}
}
