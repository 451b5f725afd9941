using UnityEngine;

/// <summary>
/// Any enabled chichen with this component answers ChichenPool.ReturnChichenCall by going back to
/// the pool.
/// </summary>
public class ChichenPoolReturner : ChichenAction 
{
	// Use this for initialization
	void OnEnable () 
    {
        ChichenPool.ReturnChichenCall += ForceChichenReturn;
	}

    void OnDisable()
    {
        ChichenPool.ReturnChichenCall -= ForceChichenReturn;
    }
	
    /// <summary>
    /// This method is added to ChichenPool.ReturnChichenCall
    /// An incomming chichen will call it, and the chichen that receives the call
    /// Must return to the pool
    /// </summary>
    void ForceChichenReturn()
    { 
        gameObject.SetActive(false);
        // None marks the chichen as freshly started, so the next NormalConduct skips interrupting
        // the old action.
        Controller.currentAction = eChichenAction.None;
        ChichenPool.ReturnChichen(Controller);
    }
}
