using UnityEngine;

//Camera scripts used on all world spaces
public class CamScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // set the desired aspect ratio (the values in this example are
        // hard-coded for 16:9, but you could make them into public
        // variables instead so you can set them at design time)
        float targetaspect = 16.0f / 9.0f;
 
        // determine the game window's current aspect ratio
        float windowaspect = (float)Screen.width / (float)Screen.height;
 
        // current viewport height scale
        float scaleheight = windowaspect / targetaspect;
 
        // obtain camera component so we can modify its viewport
        Camera camera = GetComponent<Camera>();
        Rect rect  = camera.rect;
 
        // if scaled height is less than current height, add letterbox
        if (scaleheight < 1.0f)
        {  
            rect.width = 1.0f;
            rect.height = scaleheight;
            rect.x = 0f;
            rect.y = (1.0f - scaleheight) / 2.0f;
            
            camera.rect = rect;
        }
        else // add pillarbox
        {
            float scalewidth = 1.0f / scaleheight;
 
            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0f;
                 
            camera.rect = rect;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
