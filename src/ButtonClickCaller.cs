/*
 * Invokes the button's click listeners, but only while the button's own object is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClickCaller : MonoBehaviour
{
    public Button button;
    public void CallButton()
    {
        if (button.gameObject.activeSelf)
        {
            button.onClick.Invoke();
        }
    }
}
