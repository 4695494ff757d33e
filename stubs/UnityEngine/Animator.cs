// Stand-in for Unity's Animator (see README.md): no animation; keeps what the scripts set so a host can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed = 1f;
        public bool applyRootMotion;
        public Vector3 deltaPosition;
        // Host-readable: every trigger fired, in order.
        public List<string> triggers = new List<string>();
        // Float and bool parameters (bools as 1/0), kept in parallel lists.
        public List<string> paramNames = new List<string>();
        public List<float> paramValues = new List<float>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void SetFloat(string name, float value)
        {
            int i = paramNames.IndexOf(name);
            if (i < 0) { paramNames.Add(name); paramValues.Add(value); }
            else paramValues[i] = value;
        }

        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }

        public float GetFloat(string name)
        {
            int i = paramNames.IndexOf(name);
            return i < 0 ? 0f : paramValues[i];
        }

        public void SetBool(string name, bool value) { SetFloat(name, value ? 1f : 0f); }
        public bool GetBool(string name) { return GetFloat(name) != 0f; }
    }
}
