using UnityEngine;

public class GameParticlePlayer : MonoBehaviour
{

    public eGameParticle ParticleType;

    /// <summary>
    /// Spawns ParticleType at this object's position.
    /// </summary>
    public void CallParticle()
    {
        GameParticleManager.instance.SpawnParticle(ParticleType, transform.position);
    }
}
