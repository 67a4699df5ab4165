/*
 * Runs each paid-revive check on both games and both languages through Paid, which picks that
 * game's button and labels. The scene's single tip panel carries both the confirm prompt and the
 * not-enough prompt.
 */
using GameCore;
using MiniGamesBall;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PaidReviveTests : SceneTest {
    (Button button, Text content, Text coins) Paid(bool tqwz) {
        return tqwz
            ? (scene.tqwzPaid.GetComponent<Button>(), scene.tqwzPaid.textContent, scene.tqwzPaid.textCoins)
            : (scene.tytPaid.GetComponent<Button>(), scene.tytPaid.textContent, scene.tytPaid.textCoins);
    }

    [Theory, MemberData(nameof(GamesAndLanguages))]
    public void Confirm_TakesCoinsDoublesPriceAndRelives_CancelCloses(bool tqwz, int language) {
        ReliveData.lanuageValue = language;
        var (button, _, _) = Paid(tqwz);
        Load();
        Host.Tap(button);
        // Cancel closes the prompt and takes nothing, so the second tap opens it afresh.
        Host.Tap(scene.tip.buttonCancel);
        Assert.False(scene.tip.gameObject.activeSelf);
        Host.Tap(button);
        Assert.Equal(new[] { "提示", "Tip" }[language], scene.tip.textTitle.text);
        Assert.Equal(new[] { "是否花费50(120)金币进行复活", "Are you willing to spend 50(120) gold coins to revive?" }[language],
            scene.tip.textContent.text);
        Host.Tap(scene.tip.buttonOK);
        // 70 = 120 − 50: the price of reliveCoin 50 × reliveTime 1 came off a balance of 120, the
        // number the prompt shows in parentheses.
        Assert.Equal(70, CoinEntity.Instance.coin);
        // The next price becomes 50 × 2 = 100.
        Assert.Equal(2, ReliveData.reliveTime);
        Assert.False(scene.tip.gameObject.activeSelf);
        // isBallTQWZRelive is set only for TQWZ, and only the chosen game's panel closes: the
        // game-over panel for TQWZ, the relive panel for TYT.
        Assert.Equal(tqwz, ReliveData.isBallTQWZRelive);
        Assert.Equal(!tqwz, scene.gameOverPanel.activeSelf);
        Assert.Equal(tqwz, scene.relivePanel.activeSelf);
    }

    [Theory, MemberData(nameof(GamesAndLanguages))]
    public void PriceLabel_EnabledOnlyWhenTheBalanceCoversThePrice(bool tqwz, int language) {
        ReliveData.lanuageValue = language;
        // The price is 50 × 2 = 100 against a balance of 99, one short, so the button starts
        // disabled.
        ReliveData.reliveTime = 2;
        CoinEntity.Instance.coin = 99;
        var (button, content, coins) = Paid(tqwz);
        Load();
        Assert.Equal(new[] { "花费100金币用于复活", "Spend 100 coin to revive." }[language], content.text);
        Assert.Equal("99", coins.text);
        Assert.False(button.interactable);
        CoinEntity.Instance.coin = 100;
        // Toggling the button reruns OnEnable, which enables it now that the balance of 100 equals
        // the price.
        button.gameObject.SetActive(false);
        button.gameObject.SetActive(true);
        Assert.True(button.interactable);
    }

    [Theory, MemberData(nameof(GamesAndLanguages))]
    public void TooFewCoinsOnConfirm_ShowsDialogAndTakesNothing(bool tqwz, int language) {
        ReliveData.lanuageValue = language;
        var (button, _, _) = Paid(tqwz);
        Load();
        Host.Tap(button);
        // The balance drops after the prompt opened, so the check happens on confirm.
        CoinEntity.Instance.coin = 10;
        Host.Tap(scene.tip.buttonOK);
        Assert.Equal(new[] { "金币不足", "Coins not enough." }[language], scene.tip.textContent.text);
        Assert.False(scene.tip.buttonCancel.gameObject.activeSelf);
        Assert.Equal(10, CoinEntity.Instance.coin);
        Assert.Equal(1, ReliveData.reliveTime);
        Assert.True(scene.gameOverPanel.activeSelf);
        Assert.True(scene.relivePanel.activeSelf);
        // OK on the not-enough dialog closes the tip panel.
        Host.Tap(scene.tip.buttonOK);
        Assert.False(scene.tip.gameObject.activeSelf);
    }
}
