// Stands in for the Unity engine: ParticleSystem (draws nothing; counts what it emits).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        // Every particle emitted by this system (Emit), never reset.
        public int emittedCount { get; private set; }

        public void Emit(int count)
        {
            if (count <= 0) return;
            emittedCount += count;
        }
    }
}
