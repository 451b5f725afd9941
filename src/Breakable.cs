/*
 * Gives an object a random number of hit points and takes one away each time its Tapper reports a
 * tap. While points remain it fires hittedEvent and plays the scale tween. When the last point is
 * gone it turns off the collider once, then raises destroyedEvent and the code-side broken
 * delegate.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.Events;

public class Breakable : MonoBehaviour
{
    public Tapper tapper;
    public UnityEvent hittedEvent;
    public UnityEvent destroyedEvent;

    public int HP = 1;
    public int MinHP = 1;
    public int MaxHP = 4;

    public delegate void BreakableEvent();
    public BreakableEvent broken;

    public ScaleTweener tween;

    public Collider2D mCollider;

    bool Destroyed;

    void Awake()
    {
        mCollider = GetComponent<Collider2D>();
        tapper.OnTap += Hitted;

        // Random.Range with ints leaves out the maximum, so the defaults give 1 to 3 points and
        // MaxHP 4 is never chosen.
        HP = Random.Range(MinHP, MaxHP);
    }

    void Hitted()
    {
        if (HP >= 0)
        {
            HP--;

            if (HP > 0)
            {
                if(hittedEvent != null)
                {
                    hittedEvent.Invoke();
                }

                tween.PlayTween();
            }

            else if(!Destroyed)
            {
                mCollider.enabled = false;
                Destroyed = true;

                if(destroyedEvent != null)
                {
                    destroyedEvent.Invoke();
                }

                if (broken != null)
                {
                    broken();
                }
            }
        }
    }
}
