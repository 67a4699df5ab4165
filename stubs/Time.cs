// Stand-in for Unity's Time: the length of the current frame, set by Host.Frame.
namespace UnityEngine {
    public static class Time {
        public static float deltaTime { get; internal set; }
    }
}
