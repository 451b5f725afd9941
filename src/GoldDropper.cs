/*
 * Component that holds a MinRange and MaxRange pair, defaulting to 1 and 5, and a DropGold method
 * whose body is empty.
 */
using UnityEngine;

public class GoldDropper : MonoBehaviour
{
    public int MinRange = 1;
    public int MaxRange = 5;

    public void DropGold()
    {
    }
}
