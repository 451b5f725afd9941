/*
 * Returns a pooled particle object to GameParticleManager delayTime seconds after it is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameParticle : MonoBehaviour
{
    public eGameParticle type;
    public float delayTime = 1f;
    private void OnEnable()
    {
        StartCoroutine(DisableAfterTime());
    }

    private void OnDisable()
    {
        // Stops the pending timer if the object is deactivated before it runs out.
        StopAllCoroutines();
    }

    IEnumerator DisableAfterTime()
    {

        yield return new WaitForSeconds(delayTime);
        GameParticleManager.instance.ReturnParticle(gameObject, type);
 


    }

}
