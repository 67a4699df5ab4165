using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

// Stand-in for Unity's MonoBehaviour: sends a script its messages by name, public or not, as Unity
// does, and runs its coroutines. Host.Frame drives it.
namespace UnityEngine {
    public class MonoBehaviour : Component {
        internal static readonly List<MonoBehaviour> all = new List<MonoBehaviour>();

        readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        bool on, awake, started;

        public MonoBehaviour() {
            all.Add(this);
        }

        public void StartCoroutine(IEnumerator routine) {
            var running = Run(routine);
            if (running.MoveNext()) {
                coroutines.Add(running);
            }
        }

        /// <summary>
        /// Awake comes once, before the first OnEnable. Deactivation stops the coroutines.
        /// </summary>
        internal void SetOn(bool value) {
            if (on == value) {
                return;
            }
            on = value;
            if (value) {
                if (!awake) {
                    awake = true;
                    Send("Awake");
                }
                Send("OnEnable");
            } else {
                coroutines.Clear();
                Send("OnDisable");
            }
        }

        internal void Tick() {
            if (!on) {
                return;
            }
            // A coroutine started during this frame's Start or Update first moves on the next frame.
            var running = coroutines.ToList();
            if (!started) {
                started = true;
                Send("Start");
            }
            Send("Update");
            foreach (var routine in running.Where(coroutines.Contains)) {
                if (!routine.MoveNext()) {
                    coroutines.Remove(routine);
                }
            }
        }

        void Send(string message) {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            GetType().GetMethod(message, flags, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
        }

        static IEnumerator Run(IEnumerator routine) {
            while (routine.MoveNext()) {
                float seconds = routine.Current is WaitForSeconds wait ? wait.seconds : 0;
                float waited = 0;
                do {
                    yield return null;
                    waited += Time.deltaTime;
                } while (waited < seconds);
            }
        }
    }
}
