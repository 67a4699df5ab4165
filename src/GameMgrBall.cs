using GameCore;
using UnityEngine;

namespace MiniGamesBall {
    /// <summary>
    /// The manager of TYT.
    /// </summary>
    public class GameMgrBall : MonoBehaviour {
        public static GameMgrBall Instance;

        public TipUI tipUI;

        public GameObject relivePanel;

        void Awake() {
            Instance = this;
        }

        /// <summary>
        /// Closes the relive panel so play goes on.
        /// </summary>
        public void Relive() {
            relivePanel.SetActive(false);
        }
    }
}
