using System.Linq;
using UnityEngine.UI;

// The host's part, done in Unity by its player loop and event system: frames and a player's taps.
namespace UnityEngine {
    public static class Host {
        /// <summary>
        /// One frame of deltaTime seconds: Start before the first Update, Update, then the coroutines of
        /// every active behaviour.
        /// </summary>
        public static void Frame(float deltaTime) {
            Time.deltaTime = deltaTime;
            foreach (var behaviour in MonoBehaviour.all.ToList()) {
                behaviour.Tick();
            }
        }

        /// <summary>
        /// A tap reaches onClick only while the button is active and interactable.
        /// </summary>
        public static void Tap(Button button) {
            if (button.gameObject.activeInHierarchy && button.interactable) {
                button.onClick.Invoke();
            }
        }
    }
}
