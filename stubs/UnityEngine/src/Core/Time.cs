// Stand-in for the Unity engine: Time, advanced by the Engine frame loop.
namespace UnityEngine
{
    public sealed class Time
    {
        private static int s_FrameCount;
        private static float s_Time;
        private static float s_DeltaTime;
        private static float s_UnscaledTime;
        private static float s_UnscaledDeltaTime;
        private static float s_SmoothDeltaTime;
        internal static float s_FixedTime;
        internal static bool s_InFixedStep;
        internal static float s_LevelLoadTime;
        private static float s_StartRealTime;

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 1f / 3f;
        public static int captureFramerate;

        internal static void BeginFrame(float realDelta)
        {
            s_FrameCount++;
            if (captureFramerate > 0) realDelta = 1f / captureFramerate;
            float unscaled = Mathf.Min(realDelta, maximumDeltaTime);
            s_UnscaledDeltaTime = unscaled;
            s_UnscaledTime += unscaled;
            s_DeltaTime = unscaled * timeScale;
            s_Time += s_DeltaTime;
            s_SmoothDeltaTime = s_SmoothDeltaTime == 0f ? s_DeltaTime : s_SmoothDeltaTime * 0.8f + s_DeltaTime * 0.2f;
        }

        internal static void ResetClock()
        {
            s_FrameCount = 0;
            s_Time = 0f;
            s_DeltaTime = 0f;
            s_UnscaledTime = 0f;
            s_UnscaledDeltaTime = 0f;
            s_SmoothDeltaTime = 0f;
            s_FixedTime = 0f;
            s_LevelLoadTime = 0f;
            timeScale = 1f;
        }

        public static int frameCount { get { return s_FrameCount; } }
        /// <summary>
        /// This equals frameCount here because nothing is drawn, whereas Unity counts only frames
        /// that were actually rendered.
        /// </summary>
        public static int renderedFrameCount { get { return s_FrameCount; } }
        public static float time { get { return s_InFixedStep ? s_FixedTime : s_Time; } }
        public static float deltaTime { get { return s_InFixedStep ? fixedDeltaTime : s_DeltaTime; } }
        public static float unscaledTime { get { return s_UnscaledTime; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
        public static float smoothDeltaTime { get { return s_SmoothDeltaTime; } }
        public static float fixedTime { get { return s_FixedTime; } }
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }
        public static float realtimeSinceStartup { get { return Engine.RealTime - s_StartRealTime; } }
        public static bool inFixedTimeStep { get { return s_InFixedStep; } }
    }
}
