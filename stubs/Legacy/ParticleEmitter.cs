// Stand-in for Unity's legacy particle system component UnityEngine.ParticleEmitter (removed from the
// engine in 2018): a plain component; the game only looks it up with GetComponentInChildren.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
    }
}
