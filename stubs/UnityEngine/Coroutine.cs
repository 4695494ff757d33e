// Stand-in for Unity's coroutines (see README.md): Coroutine, WaitForSeconds.
using System.Collections;

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int lastFrame = -1;
        internal double resumeAt;       // for WaitForSeconds
        internal Coroutine() { }

        internal bool Ready() => Engine.time + 1e-5 >= resumeAt;

        // Runs the routine up to its next yield.
        internal void Step()
        {
            lastFrame = Engine.frame; resumeAt = 0;
            Engine.scriptDepth++;
            try
            {
                if (!owner || !owner.gameObject.Live || !routine.MoveNext()) done = true;
                else if (routine.Current is WaitForSeconds w) resumeAt = Engine.time + w.seconds;
                // null or anything else: the next frame
            }
            catch (System.Exception ex) { Engine.LogException(ex); done = true; }
            finally { Engine.scriptDepth--; }
        }
    }
}
