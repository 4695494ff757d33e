// Stand-in for Unity's UnityEngine.EventSystems (see README.md): selection and EventTrigger callbacks.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        PointerDown, Select, Submit, Cancel
    }

    public class BaseEventData
    {
        internal readonly EventSystem system;
        public BaseEventData(EventSystem eventSystem) { system = eventSystem; }
    }

    public class EventSystem : MonoBehaviour
    {
        static EventSystem _current;
        GameObject selected;

        // The enabled one (the last enabled, else any active and enabled one).
        public static EventSystem current
        {
            get
            {
                if (_current && _current.isActiveAndEnabled && _current.go.scene != null) return _current;
                foreach (var e in FindObjectsOfType<EventSystem>()) if (e.enabled) return _current = e;
                return null;
            }
            set => _current = value;
        }
        void OnEnable() => _current = this;

        public GameObject currentSelectedGameObject => selected ? selected : null;

        public void SetSelectedGameObject(GameObject go)
        {
            if (selected == go) return;
            selected = go;
            if (go) Fire(go, EventTriggerType.Select, this);
        }

        // Runs that object's EventTrigger entries of one type, in list order, in script context.
        internal static void Fire(GameObject go, EventTriggerType type, EventSystem system, bool onlyIfEnabled = false)
        {
            var et = go ? go.GetComponent<EventTrigger>() : null;
            if (et == null || (onlyIfEnabled && !et.isActiveAndEnabled)) return;
            var data = new BaseEventData(system);
            foreach (var e in et.triggers.ToArray())
                if (e.eventID == type) Engine.Guard(() => e.callback.Invoke(data));
        }

        // The input module's part of a frame: Submit and Cancel go to the selected object.
        internal static void InputStep()
        {
            var es = current;
            if (!es || !es.selected) return;
            if (Input.GetButtonDown("Submit")) Fire(es.selected, EventTriggerType.Submit, es, true);
            if (Input.GetButtonDown("Cancel") && es.selected) Fire(es.selected, EventTriggerType.Cancel, es, true);
        }
        internal static void Clear() => _current = null;
    }

    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : UnityEvent<BaseEventData> { }
        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }
        public List<Entry> triggers = new List<Entry>();
    }
}
