// Stand-in for Unity's audio (see README.md): nothing is heard; a source keeps what it was asked to play.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip() { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f;
        public float volume = 1f;
        public bool isPlaying;
        // Host-readable: the clip last played (one-shot or Play) and how many plays there were.
        public AudioClip lastPlayed;
        public int playCount;

        public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
        public void PlayOneShot(AudioClip c, float volumeScale) { lastPlayed = c; playCount++; }
        public void Play() { lastPlayed = clip; playCount++; isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
