/*
 * Runs the loading screen through LoadingScreenHost to check a first start and the start after it.
 * Also checks the screen mode InitializeGame picks for a given screen width. The first test starts
 * in French, switches to German, tries a link offline and agrees. It then builds a new engine and
 * starts again.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Brirovex.Tests
{
    public class StartTests : GameFixture
    {
        private static Text Title => LoadingScreenHost.Agreement.GetChild(0).GetComponent<Text>();

        [Fact]
        public void FirstStartAsksForTheAgreementInTheDeviceLanguageAndTheNextStartGoesStraightToTheMenu()
        {
            // a first start closed before its database was made left the file empty: this is a first start all the same
            Directory.CreateDirectory(DataPath);
            File.WriteAllBytes(SqliteMethods.DatabasePath, new byte[0]);
            CultureInfo culture = CultureInfo.CurrentUICulture;
            // The French culture is set only while the loading screen starts, and finally restores
            // it. The title stays French even though the culture is reset before the check.
            CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            try
            {
                LoadingScreenHost.Start(buildAudio: false);
                Assert.True(EngineLoop.Run(1000, LoadingScreenHost.AgreementShown));
            }
            finally { CultureInfo.CurrentUICulture = culture; }
            Assert.Equal("Nous avons mis à jour nos termes", Title.text);
            Assert.True(GameValues.AudioControllerRef.GetComponent<AudioSource>().isPlaying);

            LoadingScreenManager manager = LoadingScreenHost.Manager;
            manager.SelectedLangBtnClicked((int)UserLanguages.German);
            Assert.Equal("Wir haben unsere AGB aktualisiert", Title.text);

            // Offline, a link shows the error panel; OK hides it.
            manager.PrivacyBtnClicked();
            // The error panel counts as shown once its Image alpha reaches 0.99.
            Assert.True(EngineLoop.Run(1000, () => LoadingScreenHost.Error.GetComponent<Image>().color.a >= 0.99f));
            Assert.Empty(Application.OpenedUrls);
            manager.OkButtonClicked();
            Assert.True(EngineLoop.Run(100, () => !LoadingScreenHost.Error.gameObject.activeSelf));

            manager.AgreeBtnClicked();
            Assert.True(EngineLoop.Run(1000, LoadingScreenHost.MainMenuLoaded));

            // The second start must skip the agreement, keep the German choice and count 2
            // startups.
            NewEngine();
            LoadingScreenHost.Start(buildAudio: false);
            Assert.True(EngineLoop.Run(1000, LoadingScreenHost.MainMenuLoaded));
            Assert.False(LoadingScreenHost.Agreement.gameObject.activeSelf);
            Assert.Equal(UserLanguages.German, LocalizationTools.GameLanguage);
            Assert.Equal(2, SqliteMethods.GetStartupCount());
        }

        [Fact]
        public void TheScreenModeFollowsTheAspectRatio()
        {
            try
            {
                // A width of 1440 gives Truncated and 2400 gives Stretched. finally resets the
                // width to 1920, which gives Exact.
                Screen.width = 1440;
                Initializer.InitializeGame();
                Assert.Equal(ScreenModes.Truncated, GameValues.ScreenMode);
                Screen.width = 2400;
                Initializer.InitializeGame();
                Assert.Equal(ScreenModes.Stretched, GameValues.ScreenMode);
            }
            finally { Screen.width = 1920; }
            Initializer.InitializeGame();
            Assert.Equal(ScreenModes.Exact, GameValues.ScreenMode);
        }
    }
}
