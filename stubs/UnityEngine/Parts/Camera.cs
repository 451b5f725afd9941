// Stands in for the Unity engine: Camera (orthographic mapping between screen and world).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField] bool m_Orthographic = true;
        [SerializeField] float m_OrthographicSize = 5f;

        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }

        // The first active, enabled camera tagged MainCamera, else the first active, enabled camera.
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (!c.enabled || !c.gameObject.activeInHierarchy) continue;
                    if (c.gameObject.CompareTag("MainCamera")) return c;
                    if (first == null) first = c;
                }
                return first;
            }
        }

        // World units per screen pixel: the view is 2 * orthographicSize high.
        float UnitsPerPixel { get { return Screen.height > 0 ? 2f * m_OrthographicSize / Screen.height : 0f; } }

        // z of the result is the camera's z plus position.z (the distance in front of the camera).
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float u = UnitsPerPixel;
            return new Vector3(c.x + (position.x - Screen.width / 2f) * u, c.y + (position.y - Screen.height / 2f) * u, c.z + position.z);
        }

        // z of the result is the point's distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float u = UnitsPerPixel;
            if (u == 0f) return Vector3.zero;
            return new Vector3(Screen.width / 2f + (position.x - c.x) / u, Screen.height / 2f + (position.y - c.y) / u, position.z - c.z);
        }
    }
}
