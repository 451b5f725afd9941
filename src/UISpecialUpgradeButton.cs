/*
 * A component with no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISpecialUpgradeButton : MonoBehaviour {

}
