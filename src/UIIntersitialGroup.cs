/*
 * Plays a curtain wipe that hides a world change. A mask slides between two positions over about
 * 125 fixed steps, and the load callback fires at the halfway point. TransitionNum blocks a second
 * transition while one runs, and the static LoadingWorld flag stays true from the start until the
 * callback, which PlayerGameInput reads to ignore taps.
 */
using UnityEngine;
using System.Collections;

public class UIIntersitialGroup : UIGroup {

    public RectTransform Mask;
    public static bool LoadingWorld = false;
    public Vector3 LeftPosition;
    public Vector3 RightPosition;
    IEnumerator TransitionNum;

    eWorlds targetWorld;

    public void RunLeftAnimation() {
        if (TransitionNum == null) {
            Mask.gameObject.SetActive(true);
            // A negative x scale mirrors the mask so the curtain faces the direction it travels.
            Mask.transform.localScale = new Vector3(-1, 1, 1);
            TransitionNum = TriggerTransition(LeftPosition, RightPosition, LoadNextWorld);
            StartCoroutine(TransitionNum);
            SoundManager.instance.PlaySound( eSoundClips.Chichens_SFXv3_Curtain_RtoL);
        }
    }

    public void RunRightAnimation() {
        if (TransitionNum == null) {
            Mask.gameObject.SetActive(true);
            Mask.transform.localScale = new Vector3(1, 1, 1);
            TransitionNum = TriggerTransition(RightPosition, LeftPosition, LoadPreviousWorld);
            StartCoroutine(TransitionNum);
            SoundManager.instance.PlaySound(eSoundClips.Chichens_SFXv3_Curtain_LtoR);
        }
    }

    /// <summary>
    /// Works like the parameterless right animation, but loads a chosen world and plays no sound.
    /// </summary>
    public void RunRightAnimation(eWorlds world) {
        if (TransitionNum == null) {
            Mask.gameObject.SetActive(true);
            Mask.transform.localScale = new Vector3(1, 1, 1);
            targetWorld = world;
            TransitionNum = TriggerTransition(RightPosition, LeftPosition, LoadTargetWorld);
            StartCoroutine(TransitionNum);
        }
    }

    private void LoadTargetWorld() {
        WorldSelector.instance.LoadWorld(targetWorld);
    }

    private void LoadNextWorld() {
        WorldSelector.instance.MoveNextWorld();
    }

    private void LoadPreviousWorld() {
        WorldSelector.instance.MovePreviousWorld();
    }

    public IEnumerator TriggerTransition(Vector3 StartPosition, Vector3 EndPosition, System.Action middleCallback) {
        LoadingWorld = true;
        float t = 0;
        bool TriggerAction = false;
        // Each fixed step adds 0.008 to t, so the wipe lasts about 125 steps and the callback runs
        // at about step 63, once t reaches 0.5.
        while (t < 1) {
            Mask.transform.localPosition = Vector3.Lerp(StartPosition, EndPosition, t);
            t += .008f;
            if (t >= .5f && !TriggerAction) {
                TriggerAction = true;
                if (middleCallback != null) {
                    middleCallback();
                }
                LoadingWorld = false;
            }
            yield return new WaitForFixedUpdate();
        }
        // Snaps to the end position because t stops just short of 1 in the last Lerp, then clears
        // TransitionNum so a new transition can start.
        Mask.transform.localPosition = EndPosition;
        Mask.gameObject.SetActive(false);
        TransitionNum = null;
    }
}
