using UnityEngine;

public class loadButtonScript : MonoBehaviour {

	private Ray fingerRay;
	private Ray mouseRay;
	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;
	private HighScoreScript highScore;

	public GameObject highScoreObj;

	// Use this for initialization
	void Start () {
		highScore = highScoreObj.GetComponent<HighScoreScript> ();
	}
	
	// Update is called once per frame
	void Update () {

		//Update high score UI mouse input
		if (Input.GetMouseButtonDown (0)) {
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) {
				highScore.Load ();
			}
		}

		//Update high score UI touch input
		if (Input.touchCount == 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				fingerRaycast = Physics2D.GetRayIntersection (fingerRay, Mathf.Infinity);
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == this.gameObject) {
					highScore.Load ();
				}
			}
		}
	}
}
