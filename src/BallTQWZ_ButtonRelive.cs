/*
 * Sells a revive for coins, at a price that doubles after each paid revive. OnEnable calls
 * CheckCoin, which shows the price (reliveTime * reliveCoin) and the balance and enables the
 * button only if the player can afford it. A click opens the tip UI and raises a ShowTip event
 * whose confirm callback checks the balance again, subtracts the coins and revives. Relive doubles
 * reliveTime and replays through UIManager. For example, with reliveCoin 10 and reliveTime 1, the
 * prices run 10, then 20, then 40.
 */
using MiniGamesBall;
using UnityEngine;
using UnityEngine.UI;
using GameCore;
using AppAdvisory.BallX;

public class BallTQWZ_ButtonRelive : MonoBehaviour {
    public GameObject uiPlayAgainPanel;
    public GameObject canvas;
    UIManager uiMgr;

    Button buttonRelive;
    public Text textContent;
    public Text textCoins;

    void Awake() {
        buttonRelive = GetComponent<Button>();
        uiMgr = canvas.GetComponent<UIManager>();
        buttonRelive.onClick.AddListener(ButtonRelive_OnClick);
    }

    void ButtonRelive_OnClick() {
        // The tip UI is activated for every click. If lanuageValue is neither 0 nor 1, no event
        // follows.
        GameManager.instance.tipUI.gameObject.SetActive(true);
        if (ReliveData.lanuageValue == 0) {
            EventDispatcher.TriggerEvent<string, string, DelPositive, DelNegative>(EMessageType.ShowTip, "提示", string.Format("是否花费{0}({1})金币进行复活", ReliveData.reliveCoin * ReliveData.reliveTime, CoinEntity.Instance.coin), () => {
                // The balance is checked at confirm time rather than relying on the button's
                // interactable state.
                if (CoinEntity.Instance.coin >= ReliveData.reliveCoin * ReliveData.reliveTime) {
                    // The price is computed before Relive doubles reliveTime, so the player pays
                    // the price that was shown.
                    CoinSystem.instance.SubCoin(ReliveData.reliveCoin * ReliveData.reliveTime);
                    GameManager.instance.tipUI.gameObject.SetActive(false);
                    Relive();
                } else {
                    // If coins are short, a dialog is raised and the tip UI is left active.
                    EventDispatcher.TriggerEvent<string, string, DelPositive>(EMessageType.ShowDialog, "提示", "金币不足", null);
                }

            }, null);
        } else if (ReliveData.lanuageValue == 1) {
            EventDispatcher.TriggerEvent<string, string, DelPositive, DelNegative>(EMessageType.ShowTip, "Tip", string.Format("Are you willing to spend {0}({1}) gold coins to revive?", ReliveData.reliveCoin * ReliveData.reliveTime, CoinEntity.Instance.coin), () => {
                if (CoinEntity.Instance.coin >= ReliveData.reliveCoin * ReliveData.reliveTime) {
                    CoinSystem.instance.SubCoin(ReliveData.reliveCoin * ReliveData.reliveTime);
                    GameManager.instance.tipUI.gameObject.SetActive(false);
                    Relive();
                } else {
                    EventDispatcher.TriggerEvent<string, string, DelPositive>(EMessageType.ShowDialog, "Tip", "Coins not enough.", null);
                }

            }, null);
        }
    }

    private void CheckCoin() {
        if (ReliveData.lanuageValue == 0) {
            // The shown price uses the current reliveTime, so it already reflects earlier paid
            // revives.
            textContent.text = string.Format("花费{0}金币用于复活", ReliveData.reliveTime * ReliveData.reliveCoin);
        } else if (ReliveData.lanuageValue == 1) {
            textContent.text = string.Format("Spend {0} coin to revive.", ReliveData.reliveTime * ReliveData.reliveCoin);
        }
        textCoins.text = string.Format("{0}", CoinEntity.Instance.coin);
        // The button is disabled when the balance is below the price. A balance exactly equal to
        // the price can still pay.
        if (CoinEntity.Instance.coin < ReliveData.reliveTime * ReliveData.reliveCoin) {
            buttonRelive.interactable = false;
        } else {
            buttonRelive.interactable = true;
        }
    }

    void Relive() {
        ReliveData.isBallTQWZRelive = true;
        // Doubling here makes the next revive cost twice as much. The value is never reduced in
        // this class.
        ReliveData.reliveTime *= 2;
        uiMgr.OnReplayButton();
    }

    private void OnEnable() {
        // The price and balance are refreshed every time the panel becomes active.
        CheckCoin();
    }

}
