// Stand-in for Unity's audio (see README.md): nothing is heard; a source counts the plays it was asked for.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f;
        public float volume = 1f;
        // Host-readable: how many plays there were (one-shot or Play).
        public int playCount;

        public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
        public void PlayOneShot(AudioClip c, float volumeScale) { playCount++; }
        public void Play() { playCount++; }
        public void Stop() { }
    }
}
