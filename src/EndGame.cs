/*
 * Ends the game when this object is clicked. A left-button press is raycast in 2D, and a hit
 * recentres the camera, flags WordCheck and swipes out the options button.
 */
using UnityEngine;

public class EndGame : MonoBehaviour {

    private Ray mouseRay;
    private RaycastHit2D mouseRaycast;

    private WordCheck wordCheck ;
    public GameObject wordCheckObj;
    public GameObject optionsButton;
    private OptButSwipe optSw;
	// Use this for initialization
	void Start () {
        // Update relies on both components being found here.
        wordCheck = wordCheckObj.GetComponent<WordCheck> ();
        optSw = optionsButton.GetComponent<OptButSwipe> ();
		
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown (0)){
            mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);
            // Only the first collider along the ray counts, so a collider in front of this object
            // blocks the click.
            if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == gameObject){
                wordCheck.mainCam.transform.position = new Vector3 (0,0,-18);
                wordCheck.endGame = true;
                optSw.swipeOut = true;
            }
        }
	
	}
}
