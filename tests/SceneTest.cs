using System;
using GameCore;
using MiniGamesBall;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Sets the static state that a test relies on and builds the example's scene, inactive. Dispose
/// deactivates it, so that it sits out later tests' frames.
/// </summary>
public abstract class SceneTest : IDisposable {
    /// <summary>
    /// Each game (true for TQWZ) in each language.
    /// </summary>
    public static readonly TheoryData<bool, int> GamesAndLanguages = new TheoryData<bool, int> {
        { true, 0 }, { true, 1 }, { false, 0 }, { false, 1 }
    };

    protected readonly Scene scene;

    protected SceneTest() {
        Application.platform = RuntimePlatform.Android;
        ReliveData.isRelive = false;
        ReliveData.isBallTQWZRelive = false;
        ReliveData.loadAdLimitTime = 10f;
        ReliveData.lanuageValue = 0;
        ReliveData.reliveCoin = 50;
        ReliveData.reliveTime = 1;
        ASCSDKInterface.Instance.videoLoaded = false;
        ASCSDKInterface.Instance.OnVideoCallBack = null;
        CoinEntity.Instance.coin = 120;
        scene = new Scene();
    }

    public void Dispose() {
        scene.root.SetActive(false);
    }

    protected void Load() {
        scene.root.SetActive(true);
    }

    protected static void Frames(int count) {
        for (int i = 0; i < count; i++) {
            Host.Frame(0.5f);
        }
    }
}
