using UnityEngine;

public class debugRemoveTen : MonoBehaviour {

	private Ray mouseRay;
	private RaycastHit2D mouseRaycast;

	private WordCheck wordCheck;

	public GameObject boardSpawnObj;
	private BoardSpawn boardSpawn;

	// Use this for initialization
	void Start () {
		boardSpawn = boardSpawnObj.GetComponent<BoardSpawn> ();
	}
	
	// Update is called once per frame
	void Update () {

		//remove ten letters mouse input
		if (Input.GetMouseButtonDown (0)) {
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) {
				boardSpawn.LetterListRemove (10);
				Debug.Log (boardSpawn.numberOfLetters);
			}
		}

		//remove ten letters touch input, where a touch doesn't also press the mouse
		else if (Input.touchCount == 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				mouseRaycast = Physics2D.GetRayIntersection (mouseRay, Mathf.Infinity);
				if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) {
					boardSpawn.LetterListRemove (10);
				}
			}
		}
	}
}
