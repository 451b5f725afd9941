/*
 * Opens and closes a hidden menu. Its open state is read from whether the first hidden button is
 * active, and the button array must not be empty. Opening activates each hidden button's parent
 * and plays its tween, closing deactivates those parents, and both play the tweens on the game
 * menu buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMenuToggler : MonoBehaviour
{
    [SerializeField]
    private GameObject MenuIconGroup;
    [SerializeField]
    private Image MenuIcon;
    [SerializeField]
    private Sprite EnabledSprite;
    [SerializeField]
    private Sprite DisabledSprite;
    [SerializeField]
    private ScaleTweener[] HiddenMenuButtons;
    [SerializeField]
    private ScaleTweener[] GameMenuButtons;


    private bool toggle
    {
        get
        {
            // There is no stored flag; the state comes from the scene, so other code that hides
            // these buttons also changes the toggle's state.
            return HiddenMenuButtons[0].gameObject.activeInHierarchy;
        }
    }

    public void ToggleMenuGroup()
    {
        if (toggle)
        {
            DisableMenuGroup();
        }
        else
        {
            EnableMenuGroup();
        }
    }
    public void DisableMenuGroup()
    {
        // The icon shows EnabledSprite while the menu is closed and DisabledSprite while it is
        // open.
        MenuIcon.sprite = EnabledSprite;

        for (int i = 0; i < HiddenMenuButtons.Length; i++)
        {

            // The parent is deactivated rather than the button itself, so each hidden button needs
            // its own parent.
            HiddenMenuButtons[i].transform.parent.gameObject.SetActive(false);
        }
        for (int i = 0; i < GameMenuButtons.Length; i++)
        {
            GameMenuButtons[i].PlayTween();
        }
    }

    public void EnableMenuGroup()
    {
        MenuIcon.sprite = DisabledSprite;
        for (int i = 0; i < HiddenMenuButtons.Length; i++)
        {
            HiddenMenuButtons[i].transform.parent.gameObject.SetActive(true);
            HiddenMenuButtons[i].PlayTween();
        }
        for (int i = 0; i < GameMenuButtons.Length; i++)
        {
            GameMenuButtons[i].PlayTween();
        }
    }
}
