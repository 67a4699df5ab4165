/*
 * Runs each free-revive check on both games through Free, which picks the TQWZ or TYT button,
 * label and images. Each test sets ReliveData, the platform or the SDK's videoLoaded before Load,
 * so the scripts find that state when they wake.
 */
using System;
using System.IO;
using MiniGamesBall;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FreeReviveTests : SceneTest {
    (Button button, Text content, Image spinner, Image loadAd) Free(bool tqwz) {
        return tqwz
            ? (scene.tqwzFree.GetComponent<Button>(), scene.tqwzFree.textContent, scene.tqwzFree.imageLoading, scene.tqwzFree.imageLoadAd)
            : (scene.tytFree.GetComponent<Button>(), scene.tytFree.textContent, scene.tytFree.imageLoading, scene.tytFree.imageLoadAd);
    }

    [Fact]
    public void TQWZ_Video_HidesButtonAndReplays() {
        ASCSDKInterface.Instance.videoLoaded = true;
        Load();
        Host.Tap(scene.tqwzFree.GetComponent<Button>());
        // TQWZ hides the button after the reward, while TYT below keeps it visible and disabled.
        Assert.False(scene.tqwzFree.gameObject.activeSelf);
        Assert.True(ReliveData.isRelive);
        Assert.True(ReliveData.isBallTQWZRelive);
        Assert.False(scene.gameOverPanel.activeSelf);
        // The stub's ShowVideo clears videoLoaded, so false here shows the video played.
        Assert.False(ASCSDKInterface.Instance.videoLoaded);
    }

    [Fact]
    public void TYT_Video_DisablesButtonAndRelives() {
        ASCSDKInterface.Instance.videoLoaded = true;
        Load();
        var button = scene.tytFree.GetComponent<Button>();
        Host.Tap(button);
        Assert.True(button.gameObject.activeSelf);
        Assert.False(button.interactable);
        Assert.True(ReliveData.isRelive);
        Assert.False(scene.relivePanel.activeSelf);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void UsedRevive_NewButtonStartsDisabled_OnEnableClearsMaterial(bool tqwz) {
        // With a revive already used, the button is disabled at once, before any frame runs.
        ReliveData.isRelive = true;
        ASCSDKInterface.Instance.videoLoaded = true;
        var (button, _, _, loadAd) = Free(tqwz);
        Load();
        Assert.False(button.interactable);
        Assert.False(loadAd.gameObject.activeSelf);
        Frames(1);
        Assert.Same(scene.videoMaterial, button.image.material);
        // Deactivating and reactivating sends OnDisable then OnEnable through the stubs, and
        // OnEnable clears the video material.
        button.gameObject.SetActive(false);
        button.gameObject.SetActive(true);
        Assert.Null(button.image.material);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void Spinner_TurnsUntilAVideoIsLoaded(bool tqwz) {
        var (button, _, spinner, loadAd) = Free(tqwz);
        Load();
        Frames(1);
        // The Transform stub reads z back in 0 to 360, so a turn of -90 degrees and one of 270
        // both give 270.
        Assert.Equal(270, spinner.transform.localEulerAngles.z);
        Assert.Null(button.image.material);
        ASCSDKInterface.Instance.videoLoaded = true;
        // A loaded video is picked up on the next frame: the button gets the video material, the
        // spinner and load-ad image are hidden, and the button is enabled.
        Frames(1);
        Assert.Same(scene.videoMaterial, button.image.material);
        Assert.False(spinner.gameObject.activeSelf);
        Assert.False(loadAd.gameObject.activeSelf);
        Assert.True(button.interactable);
    }

    [Theory, MemberData(nameof(GamesAndLanguages))]
    public void NoVideoWithinTheLimit_SaysSoAndDisables(bool tqwz, int language) {
        // A 2 second limit puts the timeout between the third and the fourth frame.
        ReliveData.loadAdLimitTime = 2f;
        ReliveData.lanuageValue = language;
        var (button, content, spinner, _) = Free(tqwz);
        Load();
        Frames(3);
        Assert.True(spinner.gameObject.activeSelf);
        Frames(1);
        Assert.Equal(new[] { "无可用视频", "No Video" }[language], content.text);
        Assert.False(spinner.gameObject.activeSelf);
        Assert.False(button.interactable);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void OffAndroid_EnabledOnFirstFrame_TapDoesNothing(bool tqwz) {
        // Off Android a loaded video shows the video look on the first frame, but the tap plays
        // nothing: the video stays loaded and no revive is granted.
        Application.platform = RuntimePlatform.LinuxPlayer;
        ASCSDKInterface.Instance.videoLoaded = true;
        var (button, _, spinner, _) = Free(tqwz);
        Load();
        Frames(1);
        Assert.Same(scene.videoMaterial, button.image.material);
        Assert.False(spinner.gameObject.activeSelf);
        Host.Tap(button);
        Assert.True(ASCSDKInterface.Instance.videoLoaded);
        Assert.False(ReliveData.isRelive);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void NoVideoLoaded_Toasts_AndAFailedVideoChangesNothing(bool tqwz) {
        var console = new StringWriter();
        // Console output goes to a StringWriter so the toast the SDK stub writes can be read back.
        Console.SetOut(console);
        var (button, _, _, _) = Free(tqwz);
        Load();
        Host.Tap(button);
        Assert.Contains("Toast: 暂无广告", console.ToString());
        // Calls the callback set on the SDK with Failed. The one LoadAdsFinished sets runs its
        // reward only on Success, so the button, flags and both panels stay as they were.
        ASCSDKInterface.Instance.OnVideoCallBack(CallBackStatus.Failed);
        Assert.True(button.gameObject.activeSelf);
        Assert.True(button.interactable);
        Assert.False(ReliveData.isRelive);
        Assert.True(scene.gameOverPanel.activeSelf);
        Assert.True(scene.relivePanel.activeSelf);
    }
}
