/*
 * A UIGroup with no behaviour of its own.
 */
using UnityEngine;

public class UIFloorGroup : UIGroup {

}
