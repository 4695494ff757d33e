// Stand-in for Unity's ParticleSystem (see README.md): draws nothing, counts what it emitted.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        // Host-readable: particles emitted through Emit.
        public int emitted;
        public bool isPlaying;

        public void Emit(int count) { emitted += count; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
