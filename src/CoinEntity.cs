using UnityEngine;

namespace GameCore {
    /// <summary>
    /// The player's coin balance, kept in PlayerPrefs so that it lasts from one run to the next.
    /// </summary>
    public class CoinEntity {
        public static readonly CoinEntity Instance = new CoinEntity();

        public int coin {
            get { return PlayerPrefs.GetInt("coin", 0); }
            set { PlayerPrefs.SetInt("coin", value); }
        }
    }
}
