/*
 * Plays an AnimationCurve over time on a host MonoBehaviour's coroutine and reports each sampled
 * value through UpdateVector. The time of the curve's last key sets the duration.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CurveTweener
{
    static WaitForFixedUpdate waitTime = new WaitForFixedUpdate();

    public delegate void TweenEvent(float newVector);
    public event TweenEvent UpdateVector;

    [SerializeField]
    private AnimationCurve mCurve;

    IEnumerator tweenAnimation;

    /// <summary>
    /// Stops the running tween on the given caller before restarting, so the same caller must be
    /// passed on every play.
    /// </summary>
    public void Play(MonoBehaviour caller)
    {
        if (tweenAnimation != null)
        {
            caller.StopCoroutine(tweenAnimation);
        }
        tweenAnimation = RoutineAnimation();
        caller.StartCoroutine(tweenAnimation);
    }


    IEnumerator RoutineAnimation()
    {
        float StartTime = Time.timeSinceLevelLoad;
        while (Time.timeSinceLevelLoad - StartTime < mCurve.keys[mCurve.length - 1].time)
        {
            if (UpdateVector != null)
            {
                UpdateVector(mCurve.Evaluate(Time.timeSinceLevelLoad - StartTime));
            }
            yield return waitTime;
        }

        // One last report at the final key's time lands exactly on the curve's end value, even if
        // no fixed step hit it.
        if (UpdateVector != null)
        {
            UpdateVector(mCurve.Evaluate(mCurve.keys[mCurve.length - 1].time));
        }

        tweenAnimation = null;
    }
}
