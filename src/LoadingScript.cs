using UnityEngine;

public class LoadingScript : MonoBehaviour {
	public bool loading;
	private bool load1;
	// Use this for initialization
	void Start () {
		loading = false;
		load1 = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (loading && load1) {
			GameObject.Find ("loadingOne").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}
}
