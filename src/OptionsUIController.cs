/*
 * Keeps the "Game" label hidden until the camera sits at the main board position, then shows it,
 * places it and sizes it from the screen dimensions.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsUIController : MonoBehaviour {

	public Text GameOptions;
	public UnityEngine.Camera mainCam;

	// Use this for initialization
	void Start () {
		GameOptions.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		GameOptions.text = "Game";
		if (mainCam.transform.position == new Vector3 (0f, 0f, -18f)) {
			GameOptions.enabled = true;
			GameOptions.rectTransform.position = new Vector3 (26f, 11f, 0f);
			GameOptions.rectTransform.sizeDelta = new Vector2 (0.5f * Screen.width, 0.1f * Screen.height);
			// Font size is 5% of screen height, e.g. 54 on a 1080-pixel-high screen.
			GameOptions.fontSize = (int)(0.05 * Screen.height);
		}
	}
}
