// Stand-in for the Unity engine (not the engine itself): objects, components and behaviours with
// only the members the scripts call. Host.cs steps their frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Destroy here only takes GameObjects out of the frame loop at the end of a Step. A destroyed
    /// component stays on its object, where Unity would remove it.
    /// </summary>
    public class Object
    {
        /// <summary>Gone at the end of the frame.</summary>
        public static void Destroy(Object obj) => Host.doomed.Add(obj);

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            copy.components.Clear();
            foreach (var c in original.components)
                copy.components.Add(c.CopyFor(copy));
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new RectTransform { gameObject = this });
            Host.objects.Add(this);
        }

        public bool activeSelf => active;
        public Transform transform => (Transform)components[0];
        public void SetActive(bool value) => active = value;

        /// <summary>
        /// The new behaviour's Awake waits for the next Host.Step, whereas Unity calls Awake inside
        /// AddComponent when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.active && o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(o => o.active && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal virtual Component CopyFor(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal int frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<(string method, float due, float rate)> invokes = new List<(string, float, float)>();

        /// <summary>Runs the routine to its first yield now, then one step a frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, frame = Host.frame };
            if (routine.MoveNext())
                coroutines.Add(c);
            return c;
        }

        public void StopCoroutine(Coroutine routine) => coroutines.Remove(routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            invokes.Add((methodName, Time.time + time, repeatRate));

        internal override Component CopyFor(GameObject owner)
        {
            var c = (MonoBehaviour)base.CopyFor(owner);
            c.started = false;
            c.coroutines = new List<Coroutine>();
            c.invokes = new List<(string, float, float)>();
            return c;
        }

        internal void Call(string method) =>
            GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, System.Type.EmptyTypes)?.Invoke(this, null);

        /// <summary>One frame of the coroutines and of the invokes that are due.</summary>
        internal void RunScheduled()
        {
            // A routine resumes every frame whatever it yielded, since Current is never read.
            // Unity would wait out a WaitForSeconds.
            foreach (var c in coroutines.ToArray())
                if (c.frame < Host.frame && coroutines.Contains(c) && !c.routine.MoveNext())
                    coroutines.Remove(c);
            for (int i = 0; i < invokes.Count; i++)
            {
                if (Time.time < invokes[i].due)
                    continue;
                invokes[i] = (invokes[i].method, invokes[i].due + invokes[i].rate, invokes[i].rate);
                Call(invokes[i].method);
            }
        }
    }
}
