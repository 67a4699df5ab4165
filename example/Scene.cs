/*
 * Builds the game's object tree under an inactive root and wires every script field before any
 * script can wake, then leaves activation to the caller. Activating root makes the GameObject stub
 * send Awake and OnEnable object by object down the tree. Each revive button object carries a
 * Button, an Image holding the shared videoMaterial, and its script, with its labels and images on
 * child objects.
 */
using AppAdvisory.BallX;
using GameCore;
using MiniGamesBall;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built as Unity loads one: objects inactive, their fields set as the inspector
/// would, until root.SetActive(true) activates them.
/// </summary>
public class Scene {
    public readonly GameObject root = new GameObject("Scene");
    public readonly GameObject gameOverPanel, relivePanel;
    /// <summary>
    /// One material is shared by all four buttons, so tests can use Assert.Same to check whether a
    /// script left it in place or cleared it.
    /// </summary>
    public readonly Material videoMaterial = new Material();
    public readonly BallTQWZ_ButtonFreeRevive tqwzFree;
    public readonly BallTQWZ_ButtonRelive tqwzPaid;
    public readonly BallTYT_ButtonFreeRevive tytFree;
    public readonly BallTYT_ButtonRelive tytPaid;
    public readonly TipUI tip;

    public Scene() {
        // This must come first: on an active object AddComponent wakes a script at once, and
        // TipUI's Awake would then reach buttonOK before it is set.
        root.SetActive(false);
        var canvas = Child("Canvas", root);
        gameOverPanel = Child("TQWZ game-over panel", canvas);
        canvas.AddComponent<UIManager>().gameOverPanel = gameOverPanel;

        tip = Child("Tip panel", canvas).AddComponent<TipUI>();
        // The panel is closed after TipUI is added, so it starts closed and activating root skips
        // it. TipUI gets Awake, and with it its dispatcher listeners, only when something first
        // activates this object.
        tip.gameObject.SetActive(false);
        tip.textTitle = Add<Text>("Title", tip.gameObject);
        tip.textContent = Add<Text>("Content", tip.gameObject);
        tip.buttonOK = Add<Button>("OK", tip.gameObject);
        tip.buttonCancel = Add<Button>("Cancel", tip.gameObject);
        Child("GameManager", root).AddComponent<GameManager>().tipUI = tip;

        tqwzFree = AddButton<BallTQWZ_ButtonFreeRevive>("TQWZ free revive", gameOverPanel);
        tqwzFree.textContent = Add<Text>("Content", tqwzFree.gameObject);
        tqwzFree.imageLoading = Add<Image>("Spinner", tqwzFree.gameObject);
        tqwzFree.imageLoadAd = Add<Image>("Load ad", tqwzFree.gameObject);
        tqwzFree.uiPlayAgainPanel = gameOverPanel;
        tqwzFree.canvas = canvas;
        tqwzPaid = AddButton<BallTQWZ_ButtonRelive>("TQWZ paid revive", gameOverPanel);
        tqwzPaid.textContent = Add<Text>("Content", tqwzPaid.gameObject);
        tqwzPaid.textCoins = Add<Text>("Coins", tqwzPaid.gameObject);
        tqwzPaid.uiPlayAgainPanel = gameOverPanel;
        tqwzPaid.canvas = canvas;

        relivePanel = Child("TYT relive panel", canvas);
        var gameMgrBall = Child("GameMgrBall", root).AddComponent<GameMgrBall>();
        // GameManager and GameMgrBall are handed the same TipUI.
        gameMgrBall.tipUI = tip;
        gameMgrBall.relivePanel = relivePanel;
        tytFree = AddButton<BallTYT_ButtonFreeRevive>("TYT free revive", relivePanel);
        tytFree.textContent = Add<Text>("Content", tytFree.gameObject);
        tytFree.imageLoading = Add<Image>("Spinner", tytFree.gameObject);
        tytFree.imageLoadAd = Add<Image>("Load ad", tytFree.gameObject);
        tytPaid = AddButton<BallTYT_ButtonRelive>("TYT paid revive", relivePanel);
        tytPaid.textContent = Add<Text>("Content", tytPaid.gameObject);
        tytPaid.textCoins = Add<Text>("Coins", tytPaid.gameObject);

        Child("Controller", root).AddComponent<BaseController>();
    }

    static GameObject Child(string name, GameObject parent) {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    static T Add<T>(string name, GameObject parent) where T : Component, new() {
        return Child(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// A button with its Image and the video material, and the script T on it.
    /// </summary>
    T AddButton<T>(string name, GameObject parent) where T : MonoBehaviour, new() {
        // Button and Image sit on one object, so Button.image and GetComponent<Image> both find
        // the Image whose material the scripts set or clear.
        var button = Add<Button>(name, parent);
        button.gameObject.AddComponent<Image>().material = videoMaterial;
        return button.gameObject.AddComponent<T>();
    }
}
