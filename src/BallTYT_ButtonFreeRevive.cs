/*
 * Runs a rewarded-video revive button that calls GameMgrBall.Instance.Relive directly instead of
 * going through a UI manager. Awake keeps the button's material and clears it from the image, then
 * sets whether the button can be clicked from ReliveData.isRelive. While the loading image is
 * active, Update polls for an available video until ReliveData.loadAdLimitTime passes. It then
 * restores the material and enables the button, or shows a no-video message and disables it. A
 * successful video marks isRelive, disables the button and triggers the revive.
 */
using UnityEngine;
using UnityEngine.UI;
using MiniGamesBall;
using GameCore;

public class BallTYT_ButtonFreeRevive : MonoBehaviour {
    public Text textContent;

    /// <summary>
    /// Holds the image's material from Awake until a video is known to be available.
    /// </summary>
    Material buttonVideoMaterial;

    public Image imageLoading;

    public Image imageLoadAd;

    public GameObject spwanManagerObj;

    Button buttonFreeRevive;

    /// <summary>
    /// Seconds spent polling. It goes back to 0 when polling ends either way.
    /// </summary>
    float time;

    void Awake() {
        buttonFreeRevive = GetComponent<Button>();
        buttonVideoMaterial = buttonFreeRevive.image.material;
        // The button is drawn without the video material until Update confirms a video.
        buttonFreeRevive.image.material = null;

        buttonFreeRevive.onClick.AddListener(ButtonFreeRevive_OnClick);

        // Because isRelive is shared, a free revive used earlier keeps the button disabled here.
        if (ReliveData.isRelive) {
            buttonFreeRevive.interactable = false;
            imageLoadAd.gameObject.SetActive(false);
        } else {
            buttonFreeRevive.interactable = true;
            imageLoadAd.gameObject.SetActive(true);
        }
    }

    private void OnEnable() {
        // After a free revive, the material is cleared again whenever the object is enabled.
        if (ReliveData.isRelive) {
            buttonFreeRevive.image.material = null;
        }
    }

    void ButtonFreeRevive_OnClick() {
        Debug.Log("ButtonFreeRevive_OnClick：播放奖励广告");

        if (Application.platform == RuntimePlatform.Android) {
            // Replacing the callback means that a handler set by another revive button is not run
            // for this video.
            ASCSDKInterface.Instance.OnVideoCallBack = null;

            ASCSDKInterface.Instance.OnVideoCallBack = (status) =>
            {
                if (status == CallBackStatus.Success)
                {
                    Debug.Log("视频播放成功");
                    ReliveData.isRelive = true;
                    // The button is disabled rather than hidden, so it stays visible but cannot be
                    // clicked again.
                    buttonFreeRevive.interactable = false;
                    MiniGamesBall.GameMgrBall.Instance.Relive();
                }
                else
                {
                    Debug.Log("视频播放失败");
                }
            };
            // If no video is ready, only a toast is shown, and the button and isRelive stay
            // unchanged.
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

    private void OnLoadAdFinished() {
        // The InitAd callback repeats the success steps of the video callback.
        LoadAdsFinished.instance.InitAd(delegate() {
            buttonFreeRevive.interactable = false;
            ReliveData.isRelive = true;
            MiniGamesBall.GameMgrBall.Instance.Relive();
        });
    }

    private void OnDestroy() {

    }


    void Update() {
        // Once the spinner is hidden by either outcome, Update returns at once and stops polling.
        if (!imageLoading.gameObject.activeInHierarchy) {
            return;
        }
        time += Time.deltaTime;
        // Time is compared against loadAdLimitTime each frame. For example, a limit of 5 allows
        // about 5 seconds of checks.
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
                    // Spins the loading image clockwise at 180 degrees per second while it waits.
                    imageLoading.transform.Rotate(0, 0, -Time.deltaTime * 180);
                }
            } else {
                // Off Android there is no ad check, and the button becomes usable straight away.
                buttonFreeRevive.image.material = buttonVideoMaterial;
                imageLoading.transform.localEulerAngles = new Vector3(0, 0, 0);
                time = 0;
                imageLoading.gameObject.SetActive(false);
                imageLoadAd.gameObject.SetActive(false);
                buttonFreeRevive.interactable = true;
            }
        } else {
            // The timeout message is Chinese when lanuageValue is 0 and English otherwise.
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
