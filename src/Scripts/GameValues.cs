using System.Collections.Generic;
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

        // level selection (kept across scene loads): the carousel starts on the plane
        public static LevelSelectionModes LevelSelectionMode;
        public static int LevelCategoryState = 1;
        public static int LevelCategory = (int)Geometries.Plane;
        public static int LoadLevelId;

        // tutorials: which one to show and the scene that opened it
        public static TutorialModes TutorialMode;
        public static PlacementContext TutorialSender;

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

        // the level being played, and its canvas while a tutorial covers it
        public static LevelInputManager RefLevelInputManager;
        public static Canvas RefLevelCanvas;

        // a hint obtained: the next load of the level shows its pointers
        public static bool HintObtained;

        // tutorials watched (from the database)
        public static List<TutorialStatus> TutorialStatusList;
        public static bool AllTutorialsWatched;

        // ads: the game id they were initialised with (null: not initialised)
        public static string AdsRef;
    }
}
