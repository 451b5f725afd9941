// Stand-in for the Ferr2D terrain package: Ferr2DT_Material (a terrain material asset) and
// Ferr2DT_PathTerrain (the path terrain component). No mesh is built: SetMaterial keeps the material and
// RecreateCollider2D makes sure the terrain has its PolygonCollider2D.
using UnityEngine;

public class Ferr2DT_Material : ScriptableObject
{
}

public class Ferr2DT_PathTerrain : MonoBehaviour
{
    [SerializeField]
    Ferr2DT_Material terrainMaterial;

    public void SetMaterial(Ferr2DT_Material material)
    {
        terrainMaterial = material;
    }

    public void RecreateCollider2D()
    {
        if (GetComponent<PolygonCollider2D>() == null)
        {
            gameObject.AddComponent<PolygonCollider2D>();
        }
    }
}
