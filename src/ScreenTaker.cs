using UnityEngine;
using System.Collections;

public class ScreenTaker : MonoBehaviour
{
    public static ScreenTaker instance;
    /// <summary>
    /// The first instance to wake keeps the slot; later instances leave it unchanged.
    /// </summary>
    private void Awake()
    {
        //singleton
        if(instance == null)
        {
            instance = this;
        }
    }

    //takes entire screen and returns the texture inside the onshotcompelte action
    public void CaptureScreen(System.Action<Texture2D> onShotComplete, TextureFormat format = TextureFormat.ARGB32)
    {
        StartCoroutine(ScreenCapture(onShotComplete, format));
    }

    public void CaptureRect(RectTransform screenArea, System.Action<Texture2D> onShotComplete, TextureFormat format = TextureFormat.ARGB32, Camera camera = null)
    {
        StartCoroutine(RectCapture(screenArea, onShotComplete, camera, format));
    }

    IEnumerator ScreenCapture(System.Action<Texture2D> onShotComplete, TextureFormat format)
    {
        //create a new texture
        Texture2D shot = new Texture2D(Screen.width, Screen.height, format, false);

        //wait until the end of the frame to take the screenshot
        yield return new WaitForEndOfFrame();

        //read pixels is the magic sauce that turns your screen into a texture
        shot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);

        //the pixels are read to the render texture, but not active, must apply before it can be read
        shot.Apply();

        if (onShotComplete != null)
        {
            onShotComplete(shot);
        }
    }

    /// <summary>
    /// The camera argument is never used; the corners are always projected through Camera.main,
    /// which must exist.
    /// </summary>
    IEnumerator RectCapture(RectTransform screenArea, System.Action<Texture2D> onShotComplete, Camera camera, TextureFormat format)
    {
        //this is an array for the four corners of the the rect transform. It orders these in clockwise order from the bottom left.
        Vector3[] corners = new Vector3[4];
        //corners are in space relative to the canvas's reference camera. Get them to be screen space instead
        screenArea.GetWorldCorners(corners);

        Debug.Log(corners[0]);
        Debug.Log(corners[2]);

        //translate from the world positions of the corners to screen space
        Vector2 screenMin = Camera.main.WorldToScreenPoint(corners[0]);
        Vector2 screenMax = Camera.main.WorldToScreenPoint(corners[2]);

        Debug.Log(screenMin);
        Debug.Log(screenMax);
        
        //set up a new texture with size based on the corners
        Texture2D shot = new Texture2D(Mathf.RoundToInt(screenMax.x - screenMin.x), Mathf.RoundToInt(screenMax.y - screenMin.y), format, false);

        //wait until the end of the frame to take the screenshot
        yield return new WaitForEndOfFrame();

        //read pixels is the magic sauce that turns your screen into a texture
        shot.ReadPixels(new Rect(screenMin.x, screenMin.y, screenMax.x - screenMin.x, screenMax.y - screenMin.y), 0, 0);

        //the pixels are read to the render texture, but not active, must apply before it can be read
        shot.Apply();

        if (onShotComplete != null)
        {
            onShotComplete(shot);
        }
    }
} 
