/*
 * Runs an eight-page tutorial by click. Clicking the tutorial button moves the camera to x 56. It
 * also turns off the colliders of the options, end-game and replay buttons so they cannot catch
 * raycasts there. Each click on the active page hides it and shows the next. A click on page eight
 * shows page one again, moves the camera back to x 28 and turns those colliders back on.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour {

    public GameObject tut1;
    public GameObject tut2;
    public GameObject tut3;
    public GameObject tut4;
    public GameObject tut5;
    public GameObject tut6;
    public GameObject tut7;
    public GameObject tut8;

    public GameObject tutorialButton;

    public GameObject optBut;
    public GameObject replayBut;
    public GameObject endgameBut;

    private Ray mouseRay;
    private RaycastHit2D mouseRaycast;
    public Camera mainCam;

    // Use this for initialization
    void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(Input.GetMouseButtonDown(0))
        {
            mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

            // A click that hits no collider is ignored.
            if (mouseRaycast.collider == null)
                return;

            // This check is separate from the page chain below, so a single click runs both.
            if (mouseRaycast.collider.gameObject == tutorialButton)
            {
                mainCam.transform.position = new Vector3(56, 0,-18);
                optBut.GetComponent<BoxCollider2D>().enabled = false;
                endgameBut.GetComponent<BoxCollider2D>().enabled = false;
                replayBut.GetComponent<BoxCollider2D>().enabled = false;
            }

            // The else-if chain advances at most one page per click.
            if(mouseRaycast.collider.gameObject == tut1)
            {
                tut1.SetActive(false);
                tut2.SetActive(true);
            }
            else if(mouseRaycast.collider.gameObject == tut2)
            {
                tut2.SetActive(false);
                tut3.SetActive(true);
            }
            else if (mouseRaycast.collider.gameObject == tut3)
            {
                tut3.SetActive(false);
                tut4.SetActive(true);
            }
            else if (mouseRaycast.collider.gameObject == tut4)
            {
                tut4.SetActive(false);
                tut5.SetActive(true);
            }
            else if (mouseRaycast.collider.gameObject == tut5)
            {
                tut5.SetActive(false);
                tut6.SetActive(true);
            }
            else if (mouseRaycast.collider.gameObject == tut6)
            {
                tut6.SetActive(false);
                tut7.SetActive(true);
            }
            else if (mouseRaycast.collider.gameObject == tut7)
            {
                tut7.SetActive(false);
                tut8.SetActive(true);
            }
            else if (mouseRaycast.collider.gameObject == tut8)
            {
                tut8.SetActive(false);
                // Reactivating page one makes the next opening of the tutorial start from the
                // beginning.
                tut1.SetActive(true);
                mainCam.transform.position = new Vector3(28, 0, -18);
                optBut.GetComponent<BoxCollider2D>().enabled = true;
                endgameBut.GetComponent<BoxCollider2D>().enabled = true;
                replayBut.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
	}
}
