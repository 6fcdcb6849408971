// Stands in for UnityEngine.MonoBehaviour: the base of the scripts. Messages (Awake, Start,
// Update...) are found by reflection (EngineHost); coroutines run in the frame loop.
using System.Collections;

namespace UnityEngine {
    public class MonoBehaviour : Behaviour {
        public Coroutine StartCoroutine(IEnumerator routine) {
            return EngineHost.StartCoroutine(this, routine);
        }
    }
}
