// Stand-in for Unity's coroutines (see README.md): Coroutine, YieldInstruction, WaitForSeconds.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int lastFrame = -1;
        internal double resumeAt;       // for WaitForSeconds
        internal Coroutine waitFor;     // for a yielded Coroutine
        internal Coroutine() { }

        internal bool Ready() =>
            waitFor != null ? waitFor.done : Engine.time + 1e-5 >= resumeAt;

        // Runs the routine up to its next yield; a yielded IEnumerator runs nested at once.
        internal void Step()
        {
            lastFrame = Engine.frame; waitFor = null; resumeAt = 0;
            Engine.scriptDepth++;
            try
            {
                while (!done && stack.Count > 0)
                {
                    if (!owner || !owner.gameObject.Live) { done = true; return; }
                    var e = stack.Peek();
                    if (!e.MoveNext()) { stack.Pop(); continue; }
                    switch (e.Current)
                    {
                        case IEnumerator nested: stack.Push(nested); continue;
                        case WaitForSeconds w: resumeAt = Engine.time + w.seconds; return;
                        case Coroutine c: if (!c.done) { waitFor = c; return; } continue;
                        default: return;   // null or anything else: the next frame
                    }
                }
            }
            catch (System.Exception ex) { Engine.LogException(ex); done = true; }
            finally { Engine.scriptDepth--; if (stack.Count == 0) done = true; }
        }
    }
}
