/*
 * Runs a two-phase toggle. offToggle and every off tween fire at once, then after 2.3 s onToggle
 * and every on tween fire. Calling OnToggle again stops the pending routine, so an unfinished on
 * phase is dropped and the off phase starts again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class ToggleDisable : MonoBehaviour
{

    public UnityEvent offToggle;
    public UnityEvent onToggle;

    IEnumerator ToggleNumerator;

    public ScaleTweener[] onTweens;
    public ScaleTweener[] offTweens;

    float delay = 2.3f;

    public void OnToggle()
    {
        if (ToggleNumerator != null)
        {
            StopCoroutine(ToggleNumerator);
        }
        ToggleNumerator = ToggleRoutine();
        StartCoroutine(ToggleNumerator);
    }

    IEnumerator ToggleRoutine()
    {
        if(offToggle != null)
        {
            offToggle.Invoke();
        }
        
        for(int i = 0; i < offTweens.Length; i++)
        {
            offTweens[i].PlayTween();
        }

        // Everything above runs in the same frame as OnToggle; the on phase waits here.
        yield return new WaitForSeconds(delay);

        if (onToggle != null)
        {
            onToggle.Invoke();
        }

        for (int i = 0; i < onTweens.Length; i++)
        {
            onTweens[i].PlayTween();
        }
    }
}
