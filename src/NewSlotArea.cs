/*
 * Holds the image and text references that other code fills in for one slot.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NewSlotArea : MonoBehaviour {

    public Image imageRenderer;
    public TextMeshProUGUI textRenderer;
}
