using UnityEngine;

public class ScreenTakerExample : MonoBehaviour
{
    public Material exampleMaterial;
    public RectTransform rect;


    /// <summary>
    /// This is a debug harness: Space captures the assigned rect and P captures the full screen.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            //will be called back in the shot complete delegate with a pre; captured texture
            ScreenTaker.instance.CaptureRect(rect, PaintPicture);
            Debug.Log("Rect taken");
        }

        if (Input.GetKeyDown(KeyCode.P))
        {
            //will be called back in the shot complete delegate with a pre; captured texture
            ScreenTaker.instance.CaptureScreen(PaintPicture);
            Debug.Log("screen taken");
        }
    }

    //delegate for custom functionality
    private void PaintPicture(Texture2D shotTexture)
    {
        // Each capture creates a new texture and replaces the previous one on the material.
        exampleMaterial.mainTexture = shotTexture;
    }
}
