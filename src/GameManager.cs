/*
 * Awake stores this object in the static instance; the last one to wake wins.
 */
using GameCore;
using UnityEngine;

namespace AppAdvisory.BallX {
    public class GameManager : MonoBehaviour {
        public static GameManager instance;

        public TipUI tipUI;

        void Awake() {
            instance = this;
        }
    }
}
