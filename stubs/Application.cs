// Stand-in for Unity's Application: the platform the game runs on, set by the host.
namespace UnityEngine {
    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application {
        public static RuntimePlatform platform { get; set; }
    }
}
