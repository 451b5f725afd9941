/*
 * Tap source for one object. CallOnTap first runs code-side OnTap subscribers, such as Breakable,
 * and then the inspector's EditorTap event. OnPointerDown has an empty body, so taps come only
 * from CallOnTap.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class Tapper : MonoBehaviour, IPointerDownHandler
{
    public delegate void TapperEvent();
    public TapperEvent OnTap;

    public UnityEvent EditorTap;

    public bool UseStamina;

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void CallOnTap()
    {
        if(OnTap != null)
        {
            OnTap.Invoke();
        }

        if(EditorTap != null)
        {
            EditorTap.Invoke();
        }
    }
}
