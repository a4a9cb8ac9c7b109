/*
 * Scrolls this object vertically through the played-word list by touch drag or mouse wheel. After
 * each move, y is clamped between -42 and -42 plus 1.7 per word in WordCheck.wordsPlayed. When a
 * finger is moving, the wheel is not read that frame.
 */
using UnityEngine;

public class ScrollingPage : MonoBehaviour
{
    private Ray mouseRay;
    private RaycastHit2D mouseRaycast;

    public GameObject tempBoard;

    private WordCheck wordChk;

    // Use this for initialization
    void Start ()
    {
        wordChk = tempBoard.GetComponent<WordCheck>();
    }

    // Update is called once per frame
    void Update ()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)           // Swiping using touch phone.
        {
            var touchDeltaPos = Input.GetTouch(0).deltaPosition;

            // The page moves 0.3 units per unit of finger movement, in the same direction as the
            // drag.
            transform.Translate(0, 0.3f * touchDeltaPos.y, 0);
            Vector3 pos = transform.position;
            // With 10 words, y is clamped to [-42, -25]. With no words, both bounds are -42 and
            // the page cannot move.
            pos.y = Mathf.Clamp(pos.y, -42f, -42f + wordChk.wordsPlayed.Count * 1.7f);
            transform.position = pos;
        }
        else if (Input.mouseScrollDelta.y > 0)              // Scroll up using mouse 
        {
            // The wheel moves the page 0.3 units per frame, with wheel up lowering it and wheel
            // down raising it.
            transform.Translate(0, -0.3f, 0);
            Vector3 pos = transform.position;
            pos.y = Mathf.Clamp(pos.y, -42f, -42f + wordChk.wordsPlayed.Count * 1.7f);
            transform.position = pos;
        }
        else if (Input.mouseScrollDelta.y < 0)            // Scroll down using mouse. 
        {
            transform.Translate(0, 0.3f, 0);
            Vector3 pos = transform.position;
            pos.y = Mathf.Clamp(pos.y, -42f, -42f + wordChk.wordsPlayed.Count * 1.7f);
            transform.position = pos;
        }
        
    }
}
