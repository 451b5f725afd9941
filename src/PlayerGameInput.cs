using UnityEngine;
using UnityEngine.EventSystems;
using Com.LuisPedroFonseca.ProCamera2D;

/// <summary>
/// Turns touch starts into world-space taps and sends them, in order, to doors, creatures and
/// interactables. Update filters out touches over UI or during a world transition. UserTap checks
/// doors first, then hands up to TapLimit overlapping creature colliders to ChichenPool, then fires
/// every Tapper in range. Screen feedback runs when the static ChichenTaped flag is set during that
/// pass. Awake also caps the frame rate at 30 and publishes the static instance.
/// </summary>
public class PlayerGameInput : MonoBehaviour {

    [SerializeField]
	private LayerMask chichenLayer;
    [SerializeField]
	private LayerMask interactableMask;
    [SerializeField]
	private LayerMask doorMask;

    Collider2D[] chichenTapList;
    Collider2D[] interactableTapList;

	float Radius = 0.2f;
    int TapLimit = 3;

    [SerializeField]
    private GameZoomTweener zoomTwener;
    public static bool ChichenTaped = false;
    public static PlayerGameInput instance;

    void Awake() {
        Application.targetFrameRate = 30;
        instance = this;
    }

	public void UserTap( Vector3 TouchPosition)
	{
		CheckChichenTap( TouchPosition);
        // The flag is cleared again after the pass, so a set from this tap does not carry into the
        // next one.
        ChichenTaped = false;
	}

	private void CheckChichenTap( Vector3 TouchPosition)
	{
        // Door taps use a smaller 0.1 radius and end the tap, so creatures and interactables under
        // a door are not touched.
        Collider2D DoorTaped = Physics2D.OverlapCircle(TouchPosition, 0.1f, doorMask);
        if (DoorTaped != null) {
            DoorTaped.GetComponent<GameDoor>().Tap();
            return;
        }
		chichenTapList = Physics2D.OverlapCircleAll( TouchPosition, Radius, chichenLayer);
        // The flag is cleared before the pool calls, so feedback only follows a set made during
        // this tap.
        ChichenTaped = false;
		if( chichenTapList.Length > 0)
		{
            for (int i = 0; i < chichenTapList.Length; i++) {
                // At most TapLimit creatures react per tap. With five overlapping colliders, only
                // the first three returned by the overlap query are passed on.
                if (i < TapLimit) {
                    ChichenPool.CallChichenInteraction(chichenTapList[i]);
                } else {
                    break;
                }
            }
		}

      
        
        CheckInteratableList(TouchPosition);

        if (ChichenTaped) {
            TapSpriter.staminaHit = true;
            RunTapedFeedback();
        }
	}

    /// <summary>
    /// Calls CallOnTap on every interactable collider within Radius of the tap; each one must carry
    /// a Tapper component.
    /// </summary>
    private void CheckInteratableList(Vector3 TouchPosition)
    {
        // Checks at the tap's own position, like the creatures.
        interactableTapList = Physics2D.OverlapCircleAll(TouchPosition, Radius, interactableMask);
        for (int i = 0; i < interactableTapList.Length; i++){
            interactableTapList[i].GetComponent<Tapper>().CallOnTap();
        }
    }

    /// <summary>
    /// Runs the same interactable check at any position, without the door or creature steps.
    /// </summary>
    public void ForceInteractablesInput(Vector3 position) {
        interactableTapList = Physics2D.OverlapCircleAll(position, Radius, interactableMask);
        for (int i = 0; i < interactableTapList.Length; i++) {
            interactableTapList[i].GetComponent<Tapper>().CallOnTap();
        }
    }

    public void RunTapedFeedback() {
        ProCamera2DShake.Instance.Shake();
        zoomTwener.PlayTween();
    }

	
	void Update () {

		for (int i = 0; i < Input.touchCount; i++) {

			// Touches that start over a UI element are ignored here, so buttons do not also tap
			// the world.
			if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch(i).fingerId)){
				continue;
			}

            // Taps are blocked while UIIntersitialGroup reports that a world is loading.
            if (UIIntersitialGroup.LoadingWorld) {
                continue;
            }

            if(Input.GetTouch(i).phase == TouchPhase.Began){
                // Only the first frame of each touch counts, so holding a finger down produces a
                // single tap.
                UserTap(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position));
            }

		}		
	}
}
