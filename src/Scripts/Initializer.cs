/*
 * Starts the game in a set order. CheckInternetConnection records reachability in isConnected.
 * InitializeGame then counts the start, copies the saved settings into GameValues, classifies the
 * screen, sets up localization and ends with InitializePlugins. InitializePlugins always creates
 * the Purchaser but starts purchasing and ads only when connected. isConnected stays false until
 * the coroutine has run, so calling InitializeGame first leaves the store and ads uninitialised.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

namespace Brirovex
{
    /// <summary>
    /// Starts the game: the internet check, the database and settings, and the plugins (purchases).
    /// </summary>
    public static class Initializer
    {
        // the game's id with the ads service
        private const string AdsGameId = "brirovex";

        private static bool isConnected;

        public static IEnumerator CheckInternetConnection()
        {
            // Any reachability other than NotReachable counts as connected. The single yield lets
            // a caller start this as a coroutine and wait one frame.
            isConnected = Application.internetReachability != NetworkReachability.NotReachable;
            yield return null;
        }

        /// <summary>Opens or creates the database, counts this start and loads the settings.</summary>
        /// <returns>Whether the agreement has been accepted.</returns>
        public static bool InitializeGame()
        {
            SqliteMethods.CountStartup();
            SqliteMethods.Settings settings = SqliteMethods.GetSettings();

            // Integer flags become bools by comparing with 1, so any other stored value reads as
            // off.
            GameValues.MusicOn = settings.MusicPref == 1;
            GameValues.SoundVolume = settings.SoundVolume;
            GameValues.ShowLevelTimer = settings.LevelTimer == 1;
            GameValues.InputMode = (InputModes)settings.InputMode;
            GameValues.CameraMode = (CameraModes)settings.CameraMode;
            GameValues.GameColor = (GameColors)settings.GameColor;
            GameValues.InfiniteSpeed = settings.InfiniteSpeed;
            GameValues.UnlockAllLevels = settings.UnlockAllLevels;
            SqliteMethods.LoadTutorialStatus();

            // For example, 1920x1080 gives 1.778, within 0.01 of 16:9, so Exact; 1024x768 gives
            // 1.333, Truncated; 2340x1080 gives 2.167, Stretched.
            GameValues.AspectRatio = (float)Screen.width / Screen.height;
            if (Mathf.Abs(GameValues.AspectRatio - 16f / 9f) < 0.01f)
                GameValues.ScreenMode = ScreenModes.Exact;
            else if (GameValues.AspectRatio < 16f / 9f)
                GameValues.ScreenMode = ScreenModes.Truncated;
            else
                GameValues.ScreenMode = ScreenModes.Stretched;
            // This is integer division, so a width of 1920 gives a threshold of 38 pixels.
            GameValues.HorizontalDragThreshold = Screen.width / 50;

            // Localization receives the first-start flag before it is stored as done, so only the
            // very first start passes true.
            LocalizationTools.Initialize(settings.FirstStart);
            if (settings.FirstStart)
            {
                SqliteMethods.SetFirstStartDone();
            }

            InitializePlugins();
            return settings.Agreement;
        }

        public static void InitializePlugins()
        {
            // The Purchaser exists even offline, so its prices can be read, as empty strings,
            // before the store answers.
            if (GameValues.PurchaserRef == null)
            {
                GameValues.PurchaserRef = new Purchaser();
            }
            // When offline, purchases and ads are skipped; a later call starts them once
            // CheckInternetConnection has found a connection.
            if (!isConnected)
            {
                return;
            }
            GameValues.PurchaserRef.InitializePurchasing();
            // A non-null AdsRef marks ads as initialised, so repeated calls don't initialise them
            // twice.
            if (GameValues.AdsRef == null)
            {
                Advertisement.Initialize(AdsGameId);
                GameValues.AdsRef = AdsGameId;
            }
        }
    }
}
