using UnityEngine;
#pragma warning disable 0219
/// <summary>
/// Empty component.
/// </summary>
public class WorldPathCreator : MonoBehaviour
{

}
