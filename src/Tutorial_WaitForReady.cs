/*
 * Polls each frame and advances once the first egg exists and is hatchable.
 */
using UnityEngine;

public class Tutorial_WaitForReady : TutorialStep
{
    void Update()
    {
        if (EggsManager.instance.GetEggAtIndex(0) && EggsManager.instance.GetEggAtIndex(0).isHatchable)
        {
            TutorialManager.instance.MoveNext();
        }
    }
}
