namespace MiniGamesBall {
    /// <summary>
    /// Revive state shared by the ball mini-games. The paid price is reliveCoin * reliveTime.
    /// </summary>
    public static class ReliveData {
        public static bool isRelive;

        public static bool isBallTQWZRelive;

        // Seconds the spinner waits for a video.
        public static float loadAdLimitTime = 10f;

        // 0 Chinese, 1 English.
        public static int lanuageValue;

        public static int reliveCoin = 50;

        public static int reliveTime = 1;
    }
}
