using UnityEngine;
using UnityEngine.UI;

namespace GameCore {
    public delegate void DelPositive();

    public delegate void DelNegative();

    /// <summary>
    /// The tip panel. ShowTip shows a title, a content and OK and Cancel; ShowDialog the same without
    /// Cancel. OK runs the positive delegate, or closes the panel when there is none; Cancel runs the
    /// negative one, if any, and closes.
    /// </summary>
    public class TipUI : MonoBehaviour {
        public Text textTitle;
        public Text textContent;
        public Button buttonOK;
        public Button buttonCancel;

        DelPositive positive;
        DelNegative negative;

        void Awake() {
            EventDispatcher.AddListener<string, string, DelPositive, DelNegative>(EMessageType.ShowTip, ShowTip);
            EventDispatcher.AddListener<string, string, DelPositive>(EMessageType.ShowDialog, ShowDialog);
            buttonOK.onClick.AddListener(ButtonOK_OnClick);
            buttonCancel.onClick.AddListener(ButtonCancel_OnClick);
        }

        void ShowTip(string title, string content, DelPositive positive, DelNegative negative) {
            ShowDialog(title, content, positive);
            this.negative = negative;
            buttonCancel.gameObject.SetActive(true);
        }

        void ShowDialog(string title, string content, DelPositive positive) {
            gameObject.SetActive(true);
            textTitle.text = title;
            textContent.text = content;
            this.positive = positive;
            negative = null;
            buttonCancel.gameObject.SetActive(false);
        }

        void ButtonOK_OnClick() {
            if (positive != null) {
                positive();
            } else {
                gameObject.SetActive(false);
            }
        }

        void ButtonCancel_OnClick() {
            if (negative != null) {
                negative();
            }
            gameObject.SetActive(false);
        }
    }
}
