/*
 * Slides a cluster of four option buttons up into view when this object is tapped, and back down
 * when hideOptBut is tapped. Update only sets the swipeIn or swipeOut flags and turns colliders
 * off. FixedUpdate then moves the cluster and re-enables the right colliders once it reaches its
 * target. Other scripts can also start the slide-down by setting swipeOut.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptButSwipe : MonoBehaviour
{
	public GameObject optBut;
	public GameObject undoBut;
	public GameObject hideOptBut;
	public GameObject opt1;
	public GameObject opt2;
	public GameObject opt3;
	public GameObject opt4;
	public GameObject optCluster;
	public bool swipeIn;
	public bool swipeOut;

	Vector3 endPos;
	Vector3 startPos;
	Ray mouseRay;
	RaycastHit2D mouseRaycast;

	public List<GameObject> letList = new List<GameObject>();

	// Use this for initialization
	void Start()
	{
		// Hidden and shown positions are 11.5 units apart, so at 15 units per second a full slide
		// takes about 0.77 s.
		startPos = new Vector3(0, -28f, 0);
		endPos = new Vector3(0, -16.5f, 0);
		swipeIn = false;
		swipeOut = false;

	}

	void FixedUpdate()
	{
		if (swipeIn)
		{
			// Inside FixedUpdate, Time.deltaTime gives the fixed timestep, so the speed does not
			// depend on frame rate.
			optCluster.transform.position = Vector3.MoveTowards(optCluster.transform.position, endPos, 15 * Time.deltaTime);
			// MoveTowards returns the target exactly once it is within one step, so this equality
			// check does become true on arrival.
			if (optCluster.transform.position == endPos)
			{
				opt1.GetComponent<BoxCollider2D>().enabled = true;
				opt2.GetComponent<BoxCollider2D>().enabled = true;
				opt3.GetComponent<BoxCollider2D>().enabled = true;
				opt4.GetComponent<BoxCollider2D>().enabled = true;
				swipeIn = false;

			}

		}

		if (swipeOut)
		{
			optCluster.transform.position = Vector3.MoveTowards(optCluster.transform.position, startPos, 15 * Time.deltaTime);
			// On reaching the hidden position, the letters and the options and undo buttons become
			// tappable again, and the cluster is deactivated.
			if (optCluster.transform.position == startPos)
			{
				GameObject[] lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

				foreach (GameObject letters in lettersOnBoard)
				{
					if (letters != null)
					{
						letters.GetComponent<BoxCollider2D>().enabled = true;
					}

				}

				optBut.GetComponent<BoxCollider2D>().enabled = true;
				undoBut.GetComponent<BoxCollider2D>().enabled = true;
				optCluster.active = false;
				swipeOut = false;
			}
		}


	}

	void Update()
	{



		if (Input.GetMouseButtonUp(0))
		{
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);

			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == this.gameObject)
			{
				GameObject[] lettersOnBoard = GameObject.FindGameObjectsWithTag("Letter");

				foreach (GameObject letters in lettersOnBoard)
				{
					if (letters != null)
					{
						// Letters and the two buttons are disabled so a tap cannot reach them
						// while the cluster is open.
						letters.GetComponent<BoxCollider2D>().enabled = false;
					}

				}

				optBut.GetComponent<BoxCollider2D>().enabled = false;
				undoBut.GetComponent<BoxCollider2D>().enabled = false;
				optCluster.active = true;
				swipeIn = true;

				// The option buttons stay untappable while the cluster moves, and FixedUpdate
				// enables them at endPos.
				opt1.GetComponent<BoxCollider2D>().enabled = false;
				opt2.GetComponent<BoxCollider2D>().enabled = false;
				opt3.GetComponent<BoxCollider2D>().enabled = false;
				opt4.GetComponent<BoxCollider2D>().enabled = false;


			}

			if (mouseRaycast.collider != null && mouseRaycast.collider.gameObject == hideOptBut.gameObject)
			{
				swipeOut = true;

				// The options are disabled at once so none can be tapped during the slide-down.
				opt1.GetComponent<BoxCollider2D>().enabled = false;
				opt2.GetComponent<BoxCollider2D>().enabled = false;
				opt3.GetComponent<BoxCollider2D>().enabled = false;
				opt4.GetComponent<BoxCollider2D>().enabled = false;
			}
		}
	}
}
