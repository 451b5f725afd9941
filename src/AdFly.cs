/*
 * On tap, notifies any tapped listener, then hides the object and plays a sound clip.
 */
using System;
using UnityEngine;

public class AdFly : MonoBehaviour 
{
    public Action tapped;
	public void OnTap()
    {
        if(tapped!=null)
        {
            tapped();
        }
        gameObject.SetActive(false);
        SoundManager.instance.PlaySound(eSoundClips.Chichens_SFXv3_Flying_chest1);
    }
}
