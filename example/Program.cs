/*
 * Main plays one session by hand, with Host standing in for Unity: each Host.Frame step is 0.5
 * seconds. After each step, Show prints the panels, buttons, tip, balance and price from the
 * static scene, CoinEntity and ReliveData without changing any of them.
 */
using System;
using System.IO;
using GameCore;
using MiniGamesBall;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start. It does Unity's part: loads the scene on Android, runs frames, has the ad network load a
/// video, taps as a player would and prints what the scene shows after each step.
/// </summary>
class Program {
    static Scene scene;

    static void Main() {
        // The platform is set before the scene exists, so every script already sees Android when
        // it wakes; the tests show the free revive buttons behave otherwise off Android.
        Application.platform = RuntimePlatform.Android;
        scene = new Scene();
        scene.root.SetActive(true);
        // Three frames of 0.5 seconds make the 1.5 seconds that the next label names.
        Frames(3);
        Show("1.5 seconds in, no video loaded");
        ASCSDKInterface.Instance.videoLoaded = true;
        Frames(1);
        Show("The ad network loaded a video");
        Host.Tap(scene.tqwzFree.GetComponent<Button>());
        Show("Tapped the TQWZ free revive");
        // Host.Tap skips a button that is hidden or not interactable. With fewer stored coins than
        // the price, this tap changes nothing, and neither does the OK tap after it on a closed
        // tip panel.
        Host.Tap(scene.tytPaid.GetComponent<Button>());
        Show("Tapped the TYT paid revive");
        Host.Tap(scene.tip.buttonOK);
        Show("Tapped OK in the tip panel");
        // 14 frames of 0.5 seconds have run since activation; ReadAllText throws if
        // PlayerPrefs.txt is still missing.
        Frames(10);
        Console.WriteLine("-- 5 seconds later PlayerPrefs.txt holds: " + File.ReadAllText("PlayerPrefs.txt").Trim());
    }

    static void Frames(int count) {
        for (int i = 0; i < count; i++) {
            Host.Frame(0.5f);
        }
    }

    static void Show(string step) {
        Console.WriteLine("-- " + step);
        Console.WriteLine("TQWZ game-over panel " + Open(scene.gameOverPanel) + ", TYT relive panel " + Open(scene.relivePanel));
        Console.WriteLine("  TQWZ free revive " + Free(scene.tqwzFree, scene.tqwzFree.imageLoading, scene.tqwzFree.textContent));
        Console.WriteLine("  TQWZ paid revive " + Describe(scene.tqwzPaid, scene.tqwzPaid.textContent, scene.tqwzPaid.textCoins));
        Console.WriteLine("  TYT free revive " + Free(scene.tytFree, scene.tytFree.imageLoading, scene.tytFree.textContent));
        Console.WriteLine("  TYT paid revive " + Describe(scene.tytPaid, scene.tytPaid.textContent, scene.tytPaid.textCoins));
        Console.WriteLine("Tip panel " + Open(scene.tip.gameObject) + ": " + scene.tip.textTitle.text + " " + scene.tip.textContent.text);
        Console.WriteLine("Coins " + CoinEntity.Instance.coin + ", price " + ReliveData.reliveCoin * ReliveData.reliveTime);
    }

    static string Open(GameObject panel) {
        return panel.activeInHierarchy ? "open" : "closed";
    }

    static string Free(Component script, Image spinner, Text content) {
        // Any material on the button's Image counts as the video look.
        return Describe(script, content, null) + (script.GetComponent<Image>().material != null ? ", video look" : "")
            + (spinner.gameObject.activeInHierarchy ? ", spinner at " + spinner.transform.localEulerAngles.z : "");
    }

    static string Describe(Component script, Text content, Text coins) {
        var button = script.GetComponent<Button>();
        return (!button.gameObject.activeInHierarchy ? "hidden" : button.interactable ? "enabled" : "disabled")
            + ", \"" + content.text + "\"" + (coins != null ? ", balance " + coins.text : "");
    }
}
