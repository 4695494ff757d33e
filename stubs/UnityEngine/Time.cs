// Stand-in for Unity's Time (see README.md): values set by the host's frame step.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }
}
