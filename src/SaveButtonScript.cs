using UnityEngine;


public class SaveButtonScript : MonoBehaviour
{
	public GameObject highScoreObj;

	private HighScoreScript highScore;
	private Ray fingerRay;
	private Ray mouseRay;
	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;

	
	// Use this for initialization
	void Start ()
	{
		highScore = highScoreObj.GetComponent<HighScoreScript> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		//-------For Mouse--------
		if (Input.GetMouseButtonDown (0)) 
		{ // mouse has been clicked 
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition); 
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity); // convert 2d raycast
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) // if the mouse hits the save button then 
			{
				Debug.Log ("from save obj" + highScore.highScoreOne);
			}
		}
		
		// -------For Touch on Device-------
		if (Input.touchCount == 1) 
		{ // if there is a finger touching the screen

			if (Input.GetTouch (0).phase == TouchPhase.Began) 
			{ // if the screen is touched once

			fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition); 
			fingerRaycast = Physics2D.GetRayIntersection (fingerRay, Mathf.Infinity); // convert 2d raycast
			if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == this.gameObject)
				{
				}
			}
		}
	}
}
