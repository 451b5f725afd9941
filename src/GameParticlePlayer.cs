using UnityEngine;

public class GameParticlePlayer : MonoBehaviour
{

    public eGameParticle ParticleType;

    /// <summary>
    /// Always spawns VaseExplode at this object's position; ParticleType has no effect here.
    /// </summary>
    public void CallParticle()
    {
        GameParticleManager.instance.SpawnParticle(eGameParticle.VaseExplode, transform.position);
    }
}
