/*
 * Flashes an Image: sets its alpha to full, holds 0.1 seconds, then lowers alpha by 0.03 each
 * fixed update until it goes below zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AlphaFill : MonoBehaviour
{
    public Image theIMage;

    IEnumerator loopRoutine;

    public void CallAnim()
    {
        // Stopping a running flash first makes a new call restart from full alpha, so two fades
        // never subtract at once.
        if (loopRoutine != null)
        {
            StopCoroutine(loopRoutine);
        }
        loopRoutine = FlashNum();
        StartCoroutine(loopRoutine);
    }
    IEnumerator FlashNum()
    {
        theIMage.color = new Color(theIMage.color.r, theIMage.color.g, theIMage.color.b, 1);

        yield return new WaitForSeconds(.1f);

        while (theIMage.color.a >= 0)
        {
            yield return new WaitForFixedUpdate();

            theIMage.color = new Color(theIMage.color.r, theIMage.color.g, theIMage.color.b, theIMage.color.a - .03f);
        }

        loopRoutine = null;
    }
}
