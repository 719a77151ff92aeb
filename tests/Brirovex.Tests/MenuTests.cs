/*
 * Drives the main menu and its options panel through scenes built by MenuScenes, checking both
 * what is on screen and what SqliteMethods reads back. StartMainMenu sets up the menu that both
 * tests use. The second test ends with a reset, then runs a fresh initialization that acts as the
 * next start.
 */
using System.Globalization;
using System.Linq;
using Brirovex;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Brirovex.Tests
{
    public class MenuTests : MenuScenes
    {
        /// <summary>
        /// Panels are registered before either scene loads, and MasterAudio loads before MainMenu.
        /// The returned menu stays null unless the MainMenu load runs its callback, and
        /// GameValues.IsSceneLoaded is set only afterwards.
        /// </summary>
        private static MainMenuManager StartMainMenu()
        {
            RegisterPanels();
            LoadScene("MasterAudio");
            MainMenuManager menu = null;
            LoadScene("MainMenu", () => menu = BuildMainMenu());
            GameValues.IsSceneLoaded = true;
            return menu;
        }

        [Fact]
        public void MainMenuCreatesItsPanelsAndPlayLoadsLevelSelection()
        {
            // Truncated mode and a 1.5 aspect ratio are set before the menu starts, so the layout
            // checked below is the narrow-screen one.
            GameValues.ScreenMode = ScreenModes.Truncated;
            GameValues.AspectRatio = 1.5f;
            MainMenuManager menu = StartMainMenu();
            Transform t = menu.transform;

            // the options, shop and rate-game panels are created under their parents, started and hidden
            OptionsManager options = t.GetChild(9).GetComponentInChildren<OptionsManager>(true);
            Assert.False(options.gameObject.activeSelf);
            Assert.False(t.GetChild(10).GetComponentInChildren<ShopManager>(true).gameObject.activeSelf);
            Assert.Same(t.GetChild(11).GetChild(0).gameObject, options.RateGamePanel);
            Assert.False(options.RateGamePanel.activeSelf);

            // on a narrower screen the buttons are placed from the left edge, then slide in after the intro
            RectTransform play = (RectTransform)t.GetChild(4);
            Assert.Equal(new Vector2(0f, 0.5f), play.anchorMin);
            Assert.Equal(new Vector2(0f, 0.5f), play.pivot);
            // RunUntil keeps stepping the engine until the Play button (child 4) comes to rest at
            // 85,-10 from the left edge. GameStarted is checked only after that.
            Assert.True(RunUntil(() => play.anchoredPosition == new Vector2(85f, -10f)));
            Assert.True(GameValues.GameStarted);

            menu.PlayBtnClicked();
            Assert.True(RunUntil(() => !IsLoaded("MainMenu")));
            Assert.Equal("LevelSelection", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void OptionsChangeAndSaveTheSettings()
        {
            Initializer.InitializeGame();
            MainMenuManager menu = StartMainMenu();
            OptionsManager options = menu.transform.GetChild(9).GetComponentInChildren<OptionsManager>(true);
            // The 40 engine steps after OptionsBtnClicked run before any option is clicked.
            menu.OptionsBtnClicked();
            EngineLoop.Run(40);
            Transform buttons = options.transform.GetChild(2);

            // music off and on
            options.MusicBtnClicked();
            Assert.False(GameValues.MusicOn);
            Assert.Equal(0, SqliteMethods.GetSettings().MusicPref);
            // The music button's first child is its off mark, shown only while music is off.
            Assert.True(buttons.GetChild(1).GetChild(0).gameObject.activeSelf);
            options.MusicBtnClicked();
            Assert.True(GameValues.MusicOn);
            Assert.Equal(1, SqliteMethods.GetSettings().MusicPref);
            Assert.False(buttons.GetChild(1).GetChild(0).gameObject.activeSelf);

            // sound steps from full to low to off (marked off) and back to full, each level saved
            Transform sound = buttons.GetChild(2);
            // Each of the three clicks records the live volume, the saved volume, the sprite and
            // the off mark. Starting from full, the volume goes 0.5, then 0 with the mark shown,
            // then back to 1.
            var steps = Enumerable.Range(0, 3).Select(i =>
            {
                options.SoundBtnClicked();
                return (GameValues.SoundVolume, SqliteMethods.GetSettings().SoundVolume, sound.GetComponent<Image>().sprite.name,
                    sound.GetChild(0).gameObject.activeSelf);
            }).ToArray();
            Assert.Equal(new[] { (0.5f, 0.5f, "Round_SoundLow", false), (0f, 0f, "Round_SoundOff", true), (1f, 1f, "Round_SoundOn", false) }, steps);

            // a language chosen is saved and resets the menu's texts
            options.SelectedLangBtnClicked((int)UserLanguages.French);
            Assert.Equal((int)UserLanguages.French, SqliteMethods.GetLanguageId());
            Assert.Equal("Jouer", menu.transform.GetChild(4).GetComponentInChildren<Text>().text);

            // full intro toggled off and saved
            Transform marks = options.transform.GetChild(4).GetChild(0).GetChild(0);
            options.FullIntroBtnClicked(0);
            Assert.False(SqliteMethods.GetShowFullIntro());
            Assert.False(marks.GetChild(0).gameObject.activeSelf);
            Assert.True(marks.GetChild(1).gameObject.activeSelf);

            // reset: the next start is a first start again, which takes the device's language
            options.ResetBtnClicked();
            Assert.True(SqliteMethods.GetSettings().FirstStart);
            CultureInfo culture = CultureInfo.CurrentUICulture;
            // The UI culture is en-US only around InitializeGame, then restored. The start after
            // the reset takes English and clears FirstStart.
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            GameValues.GameStarted = false;
            Initializer.InitializeGame();
            CultureInfo.CurrentUICulture = culture;
            Assert.Equal(UserLanguages.English, LocalizationTools.GameLanguage);
            Assert.False(SqliteMethods.GetSettings().FirstStart);
        }
    }
}
