/*
 * Self-contained scale tween: it samples its own curve on a coroutine and adds the value to the x
 * and y of the scale captured in Awake, with z held at 1.
 */
using UnityEngine;
using System.Collections;

public class UniformScaleTweenV3 : MonoBehaviour
{
    
    [SerializeField]
    private AnimationCurve mCurve;
    [SerializeField]
    private Transform transformToTween;
    [SerializeField]
    private bool playOnEnable;

    IEnumerator tweenAnimation;

    Vector3 originalLocalScale;

    public void Awake()
    {
        // Awake runs before OnEnable, so the base scale is captured before a play-on-enable tween
        // changes it.
        originalLocalScale = transformToTween.localScale;
    }

    public void OnEnable()
    {
        if (playOnEnable)
        {
            this.Play();
        }
    }


    public void Play()
    {
        if (tweenAnimation != null)
        {
            StopCoroutine(tweenAnimation);
        }
        tweenAnimation = RoutineAnimation();
        StartCoroutine(tweenAnimation);
    }

    static WaitForFixedUpdate waitTime = new WaitForFixedUpdate();

    IEnumerator RoutineAnimation()
    {
        float StartTime = Time.timeSinceLevelLoad;
        float evaluateValue = 0;

        // No final sample follows the loop, so the scale rests on the last value read before the
        // end time, not on the last key.
        while (Time.timeSinceLevelLoad - StartTime < mCurve.keys[mCurve.length - 1].time)
        {
            evaluateValue = mCurve.Evaluate(Time.timeSinceLevelLoad - StartTime);

            transformToTween.localScale = new Vector3(originalLocalScale.x + evaluateValue, originalLocalScale.y + evaluateValue, 1f);
            yield return waitTime;

        }

        tweenAnimation = null;
    }
}
