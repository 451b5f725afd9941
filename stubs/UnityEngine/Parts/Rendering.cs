// Stands in for the Unity engine: Renderer, SpriteRenderer and the art assets (Sprite, Texture, Texture2D, Material), all blank.
namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] string m_SortingLayerName = "Default";
        [SerializeField] int m_SortingOrder;
        [SerializeField] Material m_Material;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public string sortingLayerName { get { return m_SortingLayerName; } set { m_SortingLayerName = value; } }
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
        public Material material { get { return m_Material; } set { m_Material = value; } }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_FlipX;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public Color color { get { return m_Color; } set { m_Color = value; } }
        public bool flipX { get { return m_FlipX; } set { m_FlipX = value; } }
    }

    public class Sprite : Object
    {
        public Sprite() { }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }

    public class Texture : Object
    {
        [SerializeField] int m_Width = 1;
        [SerializeField] int m_Height = 1;

        public Texture() { }

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        /// <summary>
        /// The format and mip chain are ignored, and only the size is kept; Unity allocates storage
        /// in that format.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        // The stand-in draws nothing: the screen read is blank.
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true) { }
        /// <summary>
        /// Empty here; in Unity, Apply uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
    }

    public class Material : Object
    {
        [SerializeField] Texture m_MainTexture;
        [SerializeField] Color m_Color = Color.white;

        /// <summary>
        /// Unity has no parameterless Material constructor.
        /// </summary>
        public Material() { }

        public Texture mainTexture { get { return m_MainTexture; } set { m_MainTexture = value; } }
        public Color color { get { return m_Color; } set { m_Color = value; } }
    }
}
