/*
 * Plays frame sequences on a UI Image. A NumberClip lists indexes into sprites and gives a delay
 * per frame. RunClip stops any running sequence before it starts a new coroutine, so only one
 * drives the image at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class NumberClip
{
    /// <summary>
    /// Each entry is an index into ImageSwapper/SpriteSwapper sprites; delay is seconds per frame.
    /// </summary>
    public int[] frames;
    public float delay = 0.1f;
}

public class ImageSwapper : MonoBehaviour
{
    public Image spriteRenderer;
    public Sprite[] sprites;

    public NumberClip[] clips;

    IEnumerator AnimatedNum;

    int CurrentFrame;

    public bool looped;
    public bool RunOnAwake;

    void OnEnable()
    {
        // OnEnable runs on every enable, so clip 0 restarts each time the object is turned on
        // again.
        if (RunOnAwake)
        {
            RunClip(0);
        }
    }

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

        // Without looping, each frame shows for delay seconds and the last sprite stays on screen.
        if (!looped)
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
            // looped is checked again on every pass, so clearing it ends the loop after the
            // current wait.
            while (looped)
            {
                // The wrap comes before drawing. For example, frames {2,5,7} show sprites 2, 5, 7,
                // 2, 5 and so on.
                if (CurrentFrame >= clips[ID].frames.Length)
                {
                    CurrentFrame = 0;
                }

                spriteRenderer.sprite = sprites[clips[ID].frames[CurrentFrame]];
                CurrentFrame++;

                yield return new WaitForSeconds(clips[ID].delay);
            }
        }
    }
}
