using System;

// Stand-in for the ad SDK: a rewarded video that the ad network has loaded or not, its playing and
// its callback, and toasts, written to the console.
public enum CallBackStatus { Success, Failed }

public class ASCSDKInterface {
    public static ASCSDKInterface Instance { get; } = new ASCSDKInterface();

    public Action<CallBackStatus> OnVideoCallBack;

    /// <summary>
    /// Whether a rewarded video is loaded; the tests and the example set it, as the ad network would.
    /// </summary>
    public bool videoLoaded;

    public bool GetVideoFlag() {
        return videoLoaded;
    }

    /// <summary>
    /// Plays the loaded video, which is then used up, and reports its success.
    /// </summary>
    public void ShowVideo() {
        videoLoaded = false;
        OnVideoCallBack?.Invoke(CallBackStatus.Success);
    }

    public void ShowToast(string text) {
        Console.WriteLine("Toast: " + text);
    }
}
