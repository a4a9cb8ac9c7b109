using UnityEngine;

public class ButtonClick : MonoBehaviour
{
	Color prevColor;
	Ray fingerRay;
	RaycastHit2D fingerRaycast;
	Color blueButtonColor = new Color(211f/255f, 215f/255f, 221f/255f);
    // Start is called before the first frame update
    void Start()
    {
        prevColor = gameObject.GetComponent<SpriteRenderer>().color;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButton(0))
		{
			fingerRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			fingerRaycast = Physics2D.GetRayIntersection(fingerRay);
			if(fingerRaycast.collider != null && fingerRaycast.collider.gameObject == gameObject)
			{
				gameObject.GetComponent<SpriteRenderer>().color = blueButtonColor;
			}
			else if(gameObject.layer != 16) //if a tile takes over when pressing the button, don't change its color on the "button"
			{
				gameObject.GetComponent<SpriteRenderer>().color = prevColor;
			}
		}
			
		if(Input.GetMouseButtonUp(0)) //if a tile takes over when pressing the button, don't change its color on the "button"
		{
			if(gameObject.layer != 16)
			{
				gameObject.GetComponent<SpriteRenderer>().color = prevColor;
			}
		}
    }
}
