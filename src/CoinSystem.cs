/*
 * SubCoin lowers the coin balance by count through CoinEntity, which keeps it in PlayerPrefs.
 */
namespace GameCore {
    public class CoinSystem {
        public static readonly CoinSystem instance = new CoinSystem();

        public void SubCoin(int count) {
            CoinEntity.Instance.coin -= count;
        }
    }
}
