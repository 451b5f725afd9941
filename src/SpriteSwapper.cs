/*
 * Plays frame sequences on a SpriteRenderer, the same way as ImageSwapper. It starts clip 0 from
 * Start, which runs once per component, not on every enable. Only one sequence coroutine runs at a
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SpriteSwapper : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public Sprite[] sprites;

    public NumberClip[] clips;

    IEnumerator AnimatedNum;

    int CurrentFrame;

    public bool looped;

    public bool RunOnAwake;

    // Start is called before the first frame update
    void Start()
    {
        if(RunOnAwake)
        {
            RunClip(0);
        }
    }

    /// <summary>
    /// Stopping the stored enumerator before a new one starts keeps two clips from fighting over
    /// the sprite.
    /// </summary>
    public void RunClip(int ID)
    {
        if (AnimatedNum != null)
        {
            StopCoroutine(AnimatedNum);
        }

        AnimatedNum = AnimatedRoutine(ID);
        StartCoroutine(AnimatedNum);


    }

    IEnumerator AnimatedRoutine(int ID)
    {
        CurrentFrame = 0;

        // Without looping, the final frame stays shown after the last delay.
        if(!looped)
        {
            while (CurrentFrame < clips[ID].frames.Length)
            {
                spriteRenderer.sprite = sprites[clips[ID].frames[CurrentFrame]];
                CurrentFrame++;
                yield return new WaitForSeconds(clips[ID].delay);
            }
        }

        else
        {
            // This loop draws first and wraps after. For frames {2,5,7} it shows 2, 5, 7, 2 and so
            // on until looped is cleared.
            while (looped)
            {
                spriteRenderer.sprite = sprites[clips[ID].frames[CurrentFrame]];
                CurrentFrame++;

                if (CurrentFrame >= clips[ID].frames.Length)
                {
                    CurrentFrame = 0;
                }

                yield return new WaitForSeconds(clips[ID].delay);
            }
        }
    }
}
