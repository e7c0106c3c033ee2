// Stands in for Unity's MonoBehaviour: a script with coroutines and repeated calls.
using System.Collections;

namespace UnityEngine {
    public class MonoBehaviour : Behaviour {
        public void StartCoroutine(IEnumerator routine) {
            Engine.Resume(routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate) {
            float next = Time.time + time;
            Engine.tasks.Add(() => {
                if (Time.time >= next) {
                    next += repeatRate;
                    Call(methodName);
                }
                return true;
            });
        }
    }
}
