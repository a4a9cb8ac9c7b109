/*
 * Opens the game by sliding the camera down to the board. With no saved score, combo or swaps, the
 * camera starts 40 units up. A mouse release on this object then starts a slide in FixedUpdate,
 * and Update turns the letter and option colliders off for the move and back on once the camera
 * reaches (0,0,-18).
 */
using UnityEngine;

public class GameOpenScript : MonoBehaviour {

    private Ray mouseRay;
    private RaycastHit2D mouseRaycast;
    public GameObject gameOpenObj;
    public GameObject boardObj;
    public GameObject tempBoard;
    public GameObject opt1;
    public GameObject opt2;
    private bool moveObj;

    public Canvas UICanvas;
    public Camera mainCam;

    public firstTime firstTimeScript ;
    private WordCheck wordCheck;
    private SaveGameInProgress saveGame;


	// Use this for initialization
	void Start () {
        moveObj = false;
        firstTimeScript = GameObject.Find("firstTimeCheckGO").GetComponent<firstTime>();
        wordCheck = tempBoard.GetComponent<WordCheck>();
        saveGame = tempBoard.GetComponent<SaveGameInProgress>();
        // Any nonzero saved value skips the intro: the camera starts on the board and
        // gameInProgress is cleared.
        if (saveGame.currScore == 0 && saveGame.currCombo == 0 && saveGame.currSwaps == 0) {
            mainCam.transform.position = new Vector3(0, 40, -18);
        }
        else {
            mainCam.transform.position = new Vector3(0,0,-18);
            saveGame.gameInProgress = false;
        }
        
	}
	
    void FixedUpdate () {
        if (moveObj) {
            // At 30 units per second, the 40-unit drop from y = 40 takes about 1.33 seconds.
            mainCam.transform.position= Vector3.MoveTowards (mainCam.transform.position, new Vector3 (0,0,-18),30*Time.deltaTime);
        }

    }
	// Update is called once per frame


	void Update () {
        
         if (Input.GetMouseButtonUp(0))
        {
            mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);
            if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == gameObject)
            {
                moveObj = true;
                wordCheck.ToggleLetterColliders(false);
                opt1.GetComponent<BoxCollider2D>().enabled = false;
                opt2.GetComponent<BoxCollider2D>().enabled = false;

            }

        
        }
        // MoveTowards lands exactly on the target, so this equality becomes true on the arrival
        // frame and restores the colliders once.
        if ((moveObj) && (mainCam.transform.position == new Vector3 (0,0,-18) ))
        {
            wordCheck.ToggleLetterColliders(true);
            opt1.GetComponent<BoxCollider2D>().enabled = true;
            opt2.GetComponent<BoxCollider2D>().enabled = true;
            moveObj = false;
        }

	}

}
