using UnityEngine;

namespace Brirovex
{
    /// <summary>
    /// Global game state shared by all scenes. Settings are loaded at start by the Initializer
    /// and kept in step by the SqliteMethods setters.
    /// </summary>
    public static class GameValues
    {
        // game and scene state
        public static bool GameStarted;
        public static bool IsSceneLoaded;
        public static bool IsSceneLoadedCheck;
        public static float LoadingZ;

        // screen
        public static ScreenModes ScreenMode;
        public static float AspectRatio;
        public static int HorizontalDragThreshold;

        // settings (from the database)
        public static bool MusicOn;
        public static float SoundVolume;
        public static GameColors GameColor;
        public static InputModes InputMode;
        public static CameraModes CameraMode;
        public static bool ShowLevelTimer;
        public static bool InfiniteSpeed;
        public static bool UnlockAllLevels;

        // references
        public static AudioController AudioControllerRef;
        public static Purchaser PurchaserRef;
    }
}
