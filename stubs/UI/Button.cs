using System;

// Stand-in for Unity UI's Button: its click listeners, whether it takes taps, and its Image.
namespace UnityEngine.UI {
    public class Button : Component {
        public bool interactable = true;

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public Image image => GetComponent<Image>();

        public class ButtonClickedEvent {
            Action listeners;

            public void AddListener(Action listener) {
                listeners += listener;
            }

            public void Invoke() {
                listeners?.Invoke();
            }
        }
    }
}
