using UnityEngine;

namespace AppAdvisory.BallX {
    /// <summary>
    /// On the canvas of TQWZ.
    /// </summary>
    public class UIManager : MonoBehaviour {
        public GameObject gameOverPanel;

        /// <summary>
        /// Closes the game-over panel so play goes on.
        /// </summary>
        public void OnReplayButton() {
            gameOverPanel.SetActive(false);
        }
    }
}
