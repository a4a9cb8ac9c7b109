/*
 * Loads "menuScene" when a click or a single-finger tap first hits this object's own 2D collider
 * along a ray cast from Camera.main.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	private Ray fingerRay;
	private Ray mouseRay;

	private RaycastHit2D fingerRaycast;
	private RaycastHit2D mouseRaycast;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {	
			mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == gameObject) {
				LoadScene("menuScene");
			}
		}
		// Only exactly one touch counts, and only in the frame it begins, so held fingers and
		// multi-finger touches do nothing.
		if (Input.touchCount == 1) {
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				fingerRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				fingerRaycast = Physics2D.GetRayIntersection(fingerRay, Mathf.Infinity);

				if (fingerRaycast.collider != null && fingerRaycast.collider.gameObject == gameObject) {
					LoadScene("menuScene");
				}
			}
		}
	}

	/// <summary>
	/// Application.LoadLevel replaces the current scene with the named one, which must be listed in
	/// the build settings.
	/// </summary>
	public void LoadScene(string levelName){
		Application.LoadLevel(levelName);
	}
}
