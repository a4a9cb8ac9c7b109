/*
 * Turns a click or tap on this object into a request to WordCheck to swap letters. Input is read
 * only while WordCheck has both a first and a second letter selected, and a hit sets
 * swappingLetters.
 */
using UnityEngine;

public class Swap : MonoBehaviour {

    private Ray mouseRay;
    private RaycastHit2D mouseRaycast;

    public GameObject wordObj;
    private WordCheck wordCheck;

    // Use this for initialization
    void Start ()
    {
        wordCheck = wordObj.GetComponent<WordCheck>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Nothing is raycast until both letters are selected, so taps on this object before then
        // do nothing.
        if(wordCheck.firstSelected && wordCheck.secondSelected)
        {
            if(Input.GetMouseButtonDown(0))
            {
                mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

                if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject)
                {
                    if(wordCheck.firstSelected && wordCheck.secondSelected)
                        wordCheck.swappingLetters = true;
                }
            }

            if(Input.touchCount == 1)
            {
                if(Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    // The ray is built from Input.mousePosition rather than from the touch's own
                    // position.
                    mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                    mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

                    if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject)
                    {
                        // When a tap also raises a mouse press, both branches can set the flag in
                        // the same frame, which has the same effect as setting it once.
                        wordCheck.swappingLetters = true;
                    }
                }
            }
        }
	}
}
