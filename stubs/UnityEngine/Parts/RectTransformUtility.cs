// Stands in for the Unity engine: RectTransformUtility (screen point onto a rect's plane).
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        // With no camera (a screen-space overlay canvas) screen pixels are world units: the point is
        // (x, y) on the rect's z. With a camera, the camera's orthographic mapping at the rect's depth.
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            float z = rect != null ? rect.position.z : 0f;
            if (cam == null) worldPoint = new Vector3(screenPoint.x, screenPoint.y, z);
            else worldPoint = cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, z - cam.transform.position.z));
            return true;
        }
    }
}
