/*
 * Gives lazy access to the MapNode components under this object and holds two badge images.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;

public class UIMapPath : MonoBehaviour {

    MapNode[] _nodes;
    public Image NextWorldBadge;
    public Image BoardBadge;

    public MapNode[] nodes {
        get {
            // Nodes are looked up once on first access, skipping inactive children, and cached
            // after that, so later changes to the children are not picked up.
            if (_nodes == null) {
                _nodes = gameObject.GetComponentsInChildren<MapNode>();
            }
            return _nodes;
        }
    }
}
