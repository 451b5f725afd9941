// Stands in for the Unity engine: ParticleSystem (draws nothing; counts what it emits).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_Playing;

        // Every particle emitted by this system (Emit or Play), never reset.
        public int emittedCount { get; private set; }
        // Particles emitted since the last Clear.
        public int particleCount { get; private set; }
        public bool isPlaying { get { return m_Playing; } }

        public void Emit(int count)
        {
            if (count <= 0) return;
            emittedCount += count;
            particleCount += count;
        }

        public void Play() { m_Playing = true; }
        public void Play(bool withChildren) { m_Playing = true; }
        public void Stop() { m_Playing = false; }
        public void Stop(bool withChildren) { m_Playing = false; }
        public void Clear() { particleCount = 0; }
        public void Clear(bool withChildren) { particleCount = 0; }
    }
}
