/*
 * Egg that takes taps until its HP runs out, speeding up its animation and shaking the camera each
 * time. On the last tap it fires EggBroken, hides itself and spawns an explosion particle.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.Events;

public class TapeableEgg : MonoBehaviour
{
    public Animator cAnimator;
    public int HP = 5;

    public UnityEvent EggBroken;

    public void OnTap()
    {
        // With HP 5, taps one to four bring HP to 1 and add 2.0 to animator speed in total. Tap
        // five breaks the egg and leaves HP at 1.
        if(HP - 1 > 0)
        {
            HP--;
            TapSpriter.instance.SpawnNormalTap();
            cAnimator.speed += 0.5f;

            ProCamera2DShake.Instance.Shake();
        }

        else
        {
            ProCamera2DShake.Instance.Shake();
            if(EggBroken != null)
            {
                EggBroken.Invoke();
            }
            // Particles spawn at the egg's position after it is hidden, because the transform is
            // still valid.
            gameObject.SetActive(false);

            GameParticleManager.instance.SpawnParticle(eGameParticle.ChichenExplosion, transform.position);
        }
    }
}
