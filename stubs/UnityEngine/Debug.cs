// Stand-in for Unity's Debug (see README.md): log lines go to Host.Logs and Host.LogHandler.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Host.AddLog(message?.ToString() ?? "Null");
        public static void LogError(object message) => Host.AddLog("Error: " + (message?.ToString() ?? "Null"));
    }
}
