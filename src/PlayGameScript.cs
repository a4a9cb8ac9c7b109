using UnityEngine;

public class PlayGameScript : MonoBehaviour
{
	private Ray fingerRay;
	private Ray mouseRay;
	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;

	private LoadingScript loadingScript;

	
	// Use this for initialization
	void Start ()
	{

		loadingScript = GameObject.Find("LoadingObject").GetComponent<LoadingScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		//-------For Mouse--------
		if (Input.GetMouseButtonDown (0)) 
		{ // mouse has been clicked 
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition); 
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity); // convert 2d raycast
			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject) // if the mouse hits the object then load scene
			{
				loadingScript.loading = true;
				LoadScene("testScene");
			}
		}
		
		// -------For Touch on Device-------
		if (Input.touchCount == 1) 
		{ // if there is a finger touching the screen

			if (Input.GetTouch (0).phase == TouchPhase.Began) 
			{ // if the screen is touched once

				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				fingerRaycast = Physics2D.GetRayIntersection (fingerRay, Mathf.Infinity); // convert 2d raycast
				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == this.gameObject) // if the raytrace hits the play game object then
				{
					loadingScript.loading = true;
					LoadScene("testScene");
				}
			}
		}
	}
	
	public void LoadScene(string levelName)
	{
		Application.LoadLevel(levelName);
	}
}
