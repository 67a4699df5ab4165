/*
 * Runs a revive button that first waits for a rewarded video, then revives through the scene's
 * UIManager. Awake keeps the button's material, clears it from the image, and sets whether the
 * button can be clicked from ReliveData.isRelive. While the loading image is visible, Update polls
 * for up to ReliveData.loadAdLimitTime. It then either restores the material and enables the
 * button, or shows a no-video message and disables it. On Android a click shows the video. A
 * success callback hides the button, sets isRelive and calls Relive.
 */
using MiniGamesBall;
using UnityEngine;
using UnityEngine.UI;
using GameCore;
using AppAdvisory.BallX;

public class BallTQWZ_ButtonFreeRevive : MonoBehaviour {
    public Text textContent;

    /// <summary>
    /// Kept from the button image in Awake and put back only once a video can play, so until then
    /// the button shows without it.
    /// </summary>
    Material buttonVideoMaterial;

    public Image imageLoading;

    public Image imageLoadAd;

    public GameObject uiPlayAgainPanel;

    public GameObject canvas;

    UIManager uiMgr;

    Button buttonFreeRevive;

    /// <summary>
    /// Seconds the spinner has been visible. It is reset to 0 whenever polling ends, either on
    /// success or on timeout.
    /// </summary>
    float time;
    void Awake() {
        buttonFreeRevive = GetComponent<Button>();
        uiMgr = canvas.GetComponent<UIManager>();
        // The material must be read before it is cleared on the next line, or the video look could
        // not be restored later.
        buttonVideoMaterial = buttonFreeRevive.image.material;
        buttonFreeRevive.image.material = null;

        buttonFreeRevive.onClick.AddListener(ButtonFreeRevive_OnClick);

        // Once a free revive has been used, the button stays disabled and the load-ad image is
        // hidden.
        if (ReliveData.isRelive) {
            buttonFreeRevive.interactable = false;
            imageLoadAd.gameObject.SetActive(false);
        } else {
            buttonFreeRevive.interactable = true;
            imageLoadAd.gameObject.SetActive(true);
        }
    }

    void ButtonFreeRevive_OnClick() {
        Debug.Log("ButtonFreeRevive_OnClick：播放奖励广告");

        if (Application.platform == RuntimePlatform.Android) {
            // The callback is assigned rather than added, so only this handler reacts to the next
            // video result.
            ASCSDKInterface.Instance.OnVideoCallBack = null;

            ASCSDKInterface.Instance.OnVideoCallBack = (status) =>
            {
                if (status == CallBackStatus.Success)
                {
                    Debug.Log("视频播放成功");
                    // isRelive is set before Relive, so the button starts disabled the next time
                    // this component wakes.
                    gameObject.SetActive(false);
                    ReliveData.isRelive = true;
                    Relive();
                }
                else
                {
                    Debug.Log("视频播放失败");
                }
            };
            if (ASCSDKInterface.Instance.GetVideoFlag())
            {
                ASCSDKInterface.Instance.ShowVideo();
            }
            else
            {
                ASCSDKInterface.Instance.ShowToast("暂无广告");
            }
        }
    }

    private void OnLoadAdFailed() {
        // Shows the shared tip UI and hides this button.
        GameManager.instance.tipUI.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }

    private void OnLoadAdFinished() {
        // InitAd receives a callback that runs the same three steps as a successful video.
        LoadAdsFinished.instance.InitAd(delegate() {
            gameObject.SetActive(false);
            ReliveData.isRelive = true;
            Relive();
        });
    }

    private void OnEnable() {
        // After a revive, the material is cleared again each time the object is enabled. Awake has
        // already cached the button before the first OnEnable.
        if (ReliveData.isRelive) {
            buttonFreeRevive.image.material = null;
        }
    }

    void Relive() {
        ReliveData.isBallTQWZRelive = true;
        uiMgr.OnReplayButton();
    }

    void Update() {
        // Polling stops once the spinner is hidden, which both outcomes below do. After that
        // Update does nothing.
        if (!imageLoading.gameObject.activeInHierarchy) {
            return;
        }
        time += Time.deltaTime;
        // Example: if loadAdLimitTime is 5, a device reporting no video keeps spinning for about 5
        // seconds and then falls to the timeout branch.
        if (time < ReliveData.loadAdLimitTime) {
            if (Application.platform == RuntimePlatform.Android) {
                if (ASCSDKInterface.Instance.GetVideoFlag()) {
                    Debug.Log("判断是否有广告可以播放");
                    buttonFreeRevive.image.material = buttonVideoMaterial;
                    imageLoading.transform.localEulerAngles = new Vector3(0, 0, 0);
                    time = 0;
                    imageLoading.gameObject.SetActive(false);
                    imageLoadAd.gameObject.SetActive(false);
                    buttonFreeRevive.interactable = true;
                } else {
                    // Negative z at 180 per second turns the spinner clockwise half a turn each
                    // second.
                    imageLoading.transform.Rotate(0, 0, -Time.deltaTime * 180);
                }
            } else {
                // On platforms other than Android there is no ad check, so the button is enabled
                // on the first frame the spinner is visible.
                buttonFreeRevive.image.material = buttonVideoMaterial;
                imageLoading.transform.localEulerAngles = new Vector3(0, 0, 0);
                time = 0;
                imageLoading.gameObject.SetActive(false);
                imageLoadAd.gameObject.SetActive(false);
                buttonFreeRevive.interactable = true;
            }
        } else {
            // A lanuageValue of 0 picks the Chinese text. Any other value gets English.
            if (ReliveData.lanuageValue == 0) {
                textContent.text = "无可用视频";
            } else {
                textContent.text = "No Video";
            }
            time = 0;
            imageLoading.gameObject.SetActive(false);
            buttonFreeRevive.interactable = false;
        }
    }
}
