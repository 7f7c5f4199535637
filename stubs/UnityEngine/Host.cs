// Stand-in for the Unity engine: the host's side, which a host (the example, a test) calls to run
// frames the way the engine's player loop does.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static int frame;

        /// <summary>A clean engine: no objects, no saved prefs, time at 0.</summary>
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.released = KeyCode.None;
            PlayerPrefs.DeleteAll();
            SceneManager.active = "";
            Screen.SetResolution(1080, 1920, true);
        }

        /// <summary>The key reads as released during the next frame.</summary>
        public static void ReleaseKey(KeyCode key) => Input.released = key;

        /// <summary>
        /// One frame: Awake, then Start, for behaviours new to the loop; Update; coroutines and
        /// invokes; then destroyed objects go.
        /// </summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var live = objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            var fresh = live.Where(b => !b.started).ToList();
            fresh.ForEach(b => b.started = true);
            fresh.ForEach(b => b.Call("Awake"));
            fresh.ForEach(b => b.Call("Start"));
            live.ForEach(b => b.Call("Update"));
            live.ForEach(b => b.RunScheduled());
            objects.RemoveAll(doomed.Contains);
            doomed.Clear();
            Input.released = KeyCode.None;
        }

        /// <summary>Steps frames of the given length until the given seconds have passed.</summary>
        public static void Run(float seconds, float frameLength = 1f / 30)
        {
            for (float t = 0; t < seconds; t += frameLength)
                Step(frameLength);
        }
    }
}
