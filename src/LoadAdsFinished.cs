using System;

namespace GameCore {
    public class LoadAdsFinished {
        public static readonly LoadAdsFinished instance = new LoadAdsFinished();

        /// <summary>
        /// Sets the SDK's video callback so that a successful rewarded video runs onReward.
        /// </summary>
        public void InitAd(Action onReward) {
            ASCSDKInterface.Instance.OnVideoCallBack = (status) => {
                if (status == CallBackStatus.Success) {
                    onReward();
                }
            };
        }
    }
}
