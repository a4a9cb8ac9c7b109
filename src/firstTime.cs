using UnityEngine;

public class firstTime : MonoBehaviour {

	public static firstTime firstTimeVar;
	public bool firstTimeBool;

	void Awake () {
		//keep object across scenes, destroy it if another exists
		if (firstTimeVar == null) {
			DontDestroyOnLoad (this.gameObject);
		} else if (firstTimeVar != this) {
			Destroy (this.gameObject);
		}
	}

	// Use this for initialization
	void Start () {
		firstTimeBool = true;

		//if there is more than one firstTime in scene and this one has the bool set to true
		if (FindObjectsOfType (GetType ()).Length > 1 && this.gameObject.GetComponent<firstTime> ().firstTimeBool) {
			Destroy (this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
