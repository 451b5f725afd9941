/*
 * Moves the object along a quadratic Bézier curve from a start to a target position, one step per
 * fixed update, then fires completion callbacks. Play places and activates the object and starts
 * the route. Interrupt stops it early, hides the object, and drops AnimationEnd listeners before
 * raising AnimationReset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class CurvedAnimation : MonoBehaviour
{
    public Image _bgrenderer;
    public Image _renderer;

    /// <summary>
    /// Falls back to this object's own Image the first time it is read while _renderer is unset.
    /// </summary>
    public Image mRenderer
    {
        get
        {
            if (_renderer == null)
            {
                _renderer = GetComponent<Image>();
            }
            return _renderer;
        }
    }
    
    public delegate void CurrencyDelegate(CurvedAnimation particle);

    public event CurrencyDelegate AnimationEnd;
    public event CurrencyDelegate AnimationReset;

    public GameObject[] particles;
    public float speed = 0.04f;

    public System.Action endCall;

    public void Play(Vector3 StartPosition, Vector3 TargetPosition, Sprite iSprite)
    {
        transform.position = StartPosition;
        gameObject.SetActive(true);

        StartCoroutine( AnimationRoutine( StartPosition, TargetPosition ) );
    }

    public void Interrupt()
    {
        if (gameObject.activeInHierarchy)
        {
            StopAllCoroutines();
            gameObject.SetActive(false);
            AnimationEnd = null;
            if (AnimationReset != null)
            {
                AnimationReset(this);
            }
        }
    }

    static WaitForFixedUpdate fixedWait = new WaitForFixedUpdate();

    IEnumerator AnimationRoutine( Vector3 StartPosition, Vector3 TargetPosition )
    {
        float t = 0;
        // The control point sits up to 3 units left or right of the start at the same height, so
        // each run bows a different way.
        Vector3 RadiusPosition = new Vector3(StartPosition.x- UnityEngine.Random.Range(-3f,3f), StartPosition.y, StartPosition.z);

        while (t <= 1.0f)
        {
            float xPoint = (1.0f - t) * (1.0f - t) * StartPosition.x + 2.0f * (1.0f - t) * (t * RadiusPosition.x) + t * t * TargetPosition.x;
            float yPoint = (1.0f - t) * (1.0f - t) * StartPosition.y + 2.0f * (1.0f - t) * (t * RadiusPosition.y) + t * t * TargetPosition.y;
            this.transform.position = new Vector3(xPoint, yPoint, this.transform.position.z);
            // t rises by speed each step and the loop ends once t passes 1; at 0.04 that is about
            // 26 position updates.
            t += speed;

            yield return fixedWait;
        }

        // endCall runs once and is cleared; AnimationEnd and AnimationReset follow one fixed step
        // later.
        if (endCall != null)
        {
            endCall();
            endCall = null;
        }

        yield return fixedWait;

        if (AnimationEnd != null)
        {
            AnimationEnd( this );
        }

        if (AnimationReset != null)
        {
            AnimationReset(this);
        }
    }
}
