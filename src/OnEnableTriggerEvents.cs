/*
 * Invokes the UnityEvent assigned in the inspector each time this component becomes enabled.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnEnableTriggerEvents : MonoBehaviour {

    [SerializeField]
    UnityEvent enabledEvent;

    void OnEnable()
    {
        if (enabledEvent != null) enabledEvent.Invoke();
    }
}
