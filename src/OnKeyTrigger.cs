/*
 * On every enable, invokes trueKeyEvents when PlayerPrefs holds Key, whatever its stored value,
 * and falseKeyEvents otherwise.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnKeyTrigger : MonoBehaviour
{
    [SerializeField]
    UnityEvent trueKeyEvents;
    [SerializeField]
    UnityEvent falseKeyEvents;
    [SerializeField]
    string Key;

    public void OnEnable()
    {
        if (PlayerPrefs.HasKey(Key))
        {
            if (trueKeyEvents != null) trueKeyEvents.Invoke();
        }
        else
        {
            if (falseKeyEvents != null) falseKeyEvents.Invoke();
        }
    }

}
