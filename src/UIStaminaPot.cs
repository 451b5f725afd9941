/*
 * A UIGroup with no behaviour of its own.
 */
using UnityEngine;
using TMPro;

public class UIStaminaPot : UIGroup {
}
