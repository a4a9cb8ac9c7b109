using UnityEngine;

//toggles the camera between the board and the debug panel
public class DebugReturn : MonoBehaviour
{
	Ray mouseRay;
	RaycastHit2D mouseRaycast;

	public Camera mainCam;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
		
		if(Input.GetMouseButtonDown(0)) //button pressed
		{
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			mouseRaycast = Physics2D.GetRayIntersection(mouseRay);
			
			if(mouseRaycast.collider != null && mouseRaycast.collider.gameObject == gameObject)
			{
				if(mainCam.transform.position == new Vector3(-56f,0f,-18f))
				{
					mainCam.transform.position = new Vector3(0f,0f,-18f);
				}
				else if(mainCam.transform.position == new Vector3(0f,0f,-18f))
				{
					mainCam.transform.position = new Vector3(-56f,0f,-18f);
				}

			}
			
		}
    }
}
