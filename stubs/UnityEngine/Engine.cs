// Stands in for Unity's player loop: the host (the example, the tests) runs its frames in simulated time,
// pauses and resumes the app, and builds each scene that SceneManager loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    /// <summary>
    /// Drives frames in simulated time for the host: each frame starts new live behaviours, calls
    /// Update, resumes coroutines whose wait has passed, clears keys pressed, then swaps in any
    /// scene requested.
    /// </summary>
    public static class Engine {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Func<bool>> tasks = new List<Func<bool>>();
        internal static string pendingScene;

        // the host builds the scene of this name
        public static Action<string> OnLoadScene;

        public static string SceneName { get; private set; }

        public static void RunFrame(float deltaTime) {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (Behaviour behaviour in Behaviours().Where(b => b.live && !b.started)) {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (Behaviour behaviour in Behaviours().Where(b => b.live)) {
                behaviour.Call("Update");
            }
            foreach (Func<bool> task in tasks.ToArray()) {
                if (!task()) {
                    tasks.Remove(task);
                }
            }
            Input.keysDown.Clear();
            if (pendingScene != null) {
                string name = pendingScene;
                Unload();
                SceneName = name;
                OnLoadScene(name);
            }
        }

        public static void Run(float seconds) {
            for (int frame = 0; frame < Math.Round(seconds * 20); frame++) {
                RunFrame(0.05f);
            }
        }

        public static void Pause(bool paused) {
            foreach (Behaviour behaviour in Behaviours().Where(b => b.live)) {
                behaviour.Call("OnApplicationFocus", !paused);
                behaviour.Call("OnApplicationPause", paused);
            }
        }

        // a new run: no scene, nothing saved, time at 0
        public static void Reset() {
            Unload();
            SceneName = null;
            PlayerPrefs.values.Clear();
            Time.time = 0;
            Application.QuitCalled = false;
        }

        internal static void Resume(IEnumerator routine) {
            if (!routine.MoveNext()) {
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            float at = Time.time + (wait == null ? 0 : wait.seconds);
            tasks.Add(() => {
                if (Time.time < at) {
                    return true;
                }
                Resume(routine);
                return false;
            });
        }

        /// <summary>
        /// Unloading calls only OnDisable; Unity also calls OnDestroy on the objects of an unloaded
        /// scene.
        /// </summary>
        private static void Unload() {
            foreach (Behaviour behaviour in Behaviours().Where(b => b.live)) {
                behaviour.live = false;
                behaviour.Call("OnDisable");
            }
            objects.Clear();
            tasks.Clear();
            pendingScene = null;
        }

        private static Behaviour[] Behaviours() {
            return objects.SelectMany(o => o.components).OfType<Behaviour>().ToArray();
        }
    }
}
