// Stand-in for the PolyNav 2D navigation package's obstacle marker (PolyNavObstacle): a plain component;
// nothing in the game reads more than its presence.
using UnityEngine;

public class PolyNavObstacle : MonoBehaviour
{
}
