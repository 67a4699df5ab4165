/*
 * Sells a revive for coins through GameMgrBall, at a price that doubles after each paid revive.
 * OnEnable calls CheckCoin, which shows the price (reliveTime * reliveCoin) and the balance and
 * enables the button only when the balance covers the price. A click shows the tip UI and raises a
 * ShowTip event. Its confirm callback checks the balance again, subtracts the price, doubles
 * reliveTime, hides the tip UI and calls GameMgrBall.Instance.Relive.
 */
using UnityEngine;
using UnityEngine.UI;
using MiniGamesBall;
using GameCore;

public class BallTYT_ButtonRelive : MonoBehaviour {

    public Text textContent;
    public Text textCoins;

    public GameObject spwanManagerObj;

    Button buttonRelive;

    void Awake() {
        buttonRelive = GetComponent<Button>();

        buttonRelive.onClick.AddListener(ButtonRelive_OnClick);
    }

    void ButtonRelive_OnClick() {
        // The tip UI is shown for every click. Only lanuageValue 0 or 1 then raises a ShowTip
        // event.
        MiniGamesBall.GameMgrBall.Instance.tipUI.gameObject.SetActive(true);
        if (ReliveData.lanuageValue == 0) {
            EventDispatcher.TriggerEvent<string, string, DelPositive, DelNegative>(EMessageType.ShowTip, "提示", string.Format("是否花费{0}({1})金币进行复活", ReliveData.reliveCoin * ReliveData.reliveTime, CoinEntity.Instance.coin), () => {
                // The balance is checked again on confirm rather than relying on the button's
                // interactable state.
                if (CoinEntity.Instance.coin >= ReliveData.reliveCoin * ReliveData.reliveTime) {
                    CoinSystem.instance.SubCoin(ReliveData.reliveCoin * ReliveData.reliveTime);
                    // Doubling happens after the coins are taken. With reliveCoin 10, the first
                    // paid revive costs 10 and the next costs 20.
                    ReliveData.reliveTime *= 2;
                    MiniGamesBall.GameMgrBall.Instance.tipUI.gameObject.SetActive(false);
                    MiniGamesBall.GameMgrBall.Instance.Relive();
                } else {
                    // When coins are short, a dialog is raised and the tip UI stays active.
                    EventDispatcher.TriggerEvent<string, string, DelPositive>(EMessageType.ShowDialog, "提示", "金币不足", null);
                }

            }, null);
        } else if (ReliveData.lanuageValue == 1) {
            EventDispatcher.TriggerEvent<string, string, DelPositive, DelNegative>(EMessageType.ShowTip, "Tip", string.Format("Are you willing to spend {0}({1}) gold coins to revive?", ReliveData.reliveCoin * ReliveData.reliveTime, CoinEntity.Instance.coin), () => {
                if (CoinEntity.Instance.coin >= ReliveData.reliveCoin * ReliveData.reliveTime) {
                    CoinSystem.instance.SubCoin(ReliveData.reliveCoin * ReliveData.reliveTime);
                    ReliveData.reliveTime *= 2;
                    MiniGamesBall.GameMgrBall.Instance.tipUI.gameObject.SetActive(false);
                    MiniGamesBall.GameMgrBall.Instance.Relive();
                } else {
                    EventDispatcher.TriggerEvent<string, string, DelPositive>(EMessageType.ShowDialog, "Tip", "Coins not enough.", null);
                }

            }, null);
        }
    }


    /// <summary>
    /// Fills in the price and balance text and enables the button only when the balance is at least
    /// the price.
    /// </summary>
    private void CheckCoin() {
        if (ReliveData.lanuageValue == 0) {
            textContent.text = string.Format("花费{0}金币用于复活", ReliveData.reliveTime * ReliveData.reliveCoin);
        } else if (ReliveData.lanuageValue == 1) {
            textContent.text = string.Format("Spend {0} coin to revive.", ReliveData.reliveTime * ReliveData.reliveCoin);
        }
        textCoins.text = string.Format("{0}", CoinEntity.Instance.coin);
        if (CoinEntity.Instance.coin < ReliveData.reliveTime * ReliveData.reliveCoin) {
            buttonRelive.interactable = false;
        } else {
            buttonRelive.interactable = true;
        }
    }

    /// <summary>
    /// The button state and text are recomputed each time the panel is shown.
    /// </summary>
    private void OnEnable() {
        CheckCoin();
    }
}
