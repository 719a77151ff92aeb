using System.Linq;
using Brirovex;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Brirovex.Tests
{
    public class LevelTests : LevelScenes
    {
        [Fact]
        public void PlayingALevelMovesOverItsSidesToTheFlagAndSavesTheResult()
        {
            LevelInputManager manager = StartLevel(CubeLevel);
            LevelController level = Play(manager);

            // the level comes from the database: a 6-wide cube, its trigger sides, the player low left on the front
            Assert.Equal(CubeLevel, level.CurrentLevel.Id);
            Assert.Equal(Geometries.Cube, level.LevelGeometry);
            Assert.Equal(new[] { "Front", "Back", "Left", "Right", "Top", "Bottom" },
                new[] { "Front", "Back", "Left", "Right", "Top", "Bottom" }.Where(side => level.transform.Find(side) != null));
            // The front side lies at z -3.75 and the player starts 1.8 left of and below its
            // centre.
            AssertNear(new Vector3(-1.8f, -1.8f, -3.75f), level.PlayerTransform.position);
            Assert.Equal(Sides.Front, level.CurrentPlayerSide);

            // the joystick pushed right rolls the player right along the front
            Push(manager, new Vector2(1f, 0f));
            EngineLoop.Run(10);
            // After 10 frames the player has moved right but is still short of the centre, and its
            // height and depth are unchanged.
            Assert.InRange(level.PlayerTransform.position.x, -1.5f, 0f);
            AssertNear(new Vector3(-1.8f, -3.75f), new Vector3(level.PlayerTransform.position.y, level.PlayerTransform.position.z));

            // at the right edge it goes over onto the right side, and the camera turns to it
            Assert.True(RunUntil(() => level.CurrentPlayerSide == Sides.Right));
            // The right side lies at x 3.75, the same distance out as the front.
            Assert.Equal(3.75f, level.PlayerTransform.position.x, 3);
            // The camera keeps its 24 offset, now out along x instead of -z.
            AssertNear(new Vector3(24f, 0.01f, 0.01f), manager.CameraTransform.position);

            // pushed on, it reaches the flag on the right side: the level is finished with three stars
            Assert.True(RunUntil(() => SqliteMethods.GetLevel(CubeLevel).IsCompleted));
            Level saved = SqliteMethods.GetLevel(CubeLevel);
            Assert.Equal(3, saved.StarCount);
            Assert.InRange(saved.BestTime, 0.5f, 5f);
            // 10000 a star for a difficulty 1 cube, and 500 a second under the 3-star time
            Assert.InRange(saved.HighScore, 30000f + (20f - saved.BestTime) * 500f - 10f, 30000f + (20f - saved.BestTime) * 500f);
            Assert.True(RunUntil(() => !manager.LevelRoot.activeSelf));
            Assert.True(manager.FinishPanel.gameObject.activeSelf);
        }

        [Fact]
        public void ThePauseMenuSetsMusicTimerAndThePlayersColourInTheLevel()
        {
            LevelInputManager manager = StartLevel(CubeLevel);
            LevelController level = Play(manager);
            // The pause panel is placed under Parent7, the canvas's child 7, and starts inactive,
            // hence the true.
            PauseManager pause = manager.UiCanvas.GetChild(7).GetComponentInChildren<PauseManager>(true);

            // paused, the panel covers the level, which is hidden; the pause button, slid in at the start, has one press sound
            manager.PauseBtnClicked();
            Assert.True(RunUntil(() => !manager.LevelRoot.activeSelf));
            Assert.True(pause.gameObject.activeSelf);
            // Child 1 is the pause button.
            Assert.Single(manager.UiCanvas.GetChild(1).gameObject.GetComponents<AudioSource>());

            // music and the level timer off, saved; the timer leaves the level
            pause.MusicBtnClicked();
            pause.LevelTimerBtnClicked();
            Assert.False(GameValues.MusicOn);
            Assert.False(GameValues.ShowLevelTimer);
            // Off is stored as 0 for both settings.
            Assert.Equal((0, 0), (SqliteMethods.GetSettings().MusicPref, SqliteMethods.GetSettings().LevelTimer));
            Assert.False(manager.LevelTimerPanel.gameObject.activeSelf);

            // a player colour chosen is saved and reaches the hidden level's player and controls
            pause.PlayerColorBtnClicked((int)GameColors.Green);
            Color green = GameMethods.GetGameColor(GameColors.Green);
            Assert.Equal(GameColors.Green, (GameColors)SqliteMethods.GetSettings().GameColor);
            Assert.False(manager.LevelRoot.activeSelf);
            Assert.Equal(green, level.PlayerRenderer.material.color);
            // The player's emitter is its child 0.
            Assert.Equal(green, level.PlayerTransform.GetChild(0).GetComponent<ParticleSystem>().main.startColor.color);
            Color pauseButton = manager.UiCanvas.GetChild(1).GetComponent<Image>().color;
            // Only red, green and blue are compared, so the button's alpha may differ.
            Assert.Equal(green, new Color(pauseButton.r, pauseButton.g, pauseButton.b));

            // closed, the level shows again and plays on
            pause.ClosePauseBtnClicked();
            Assert.True(manager.LevelRoot.activeSelf);
            Assert.True(RunUntil(() => !pause.gameObject.activeSelf));
            Push(manager, new Vector2(0f, 1f));
            EngineLoop.Run(10);
            Assert.True(level.PlayerTransform.position.y > -1.5f);
        }

        [Fact]
        public void ATutorialNotWatchedShowsBeforeTheLevelAndTheHelpGoesBackToTheMainMenu()
        {
            int tutorialLoads = 0;
            TutorialManager tutorial = null;
            // The handler is added before the level starts so that it builds the tutorial page
            // when the level loads it, and counts each load.
            SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "Tutorials") { tutorialLoads++; tutorial = BuildTutorials(); } };
            LevelInputManager manager = StartLevel(CubeLevel, watchTutorials: false);
            // Only the objective is left unwatched, so watching it makes all of them watched.
            SqliteMethods.SetTutorialStatus((int)TutorialModes.Controls);
            SqliteMethods.SetTutorialStatus((int)TutorialModes.Explore);

            // the level opens the objective's tutorial, recorded as watched; it covers the level's canvas
            Assert.True(RunUntil(() => IsLoaded("Tutorials") && !manager.UiCanvas.gameObject.activeSelf));
            Assert.Equal(TutorialModes.Objective, GameValues.TutorialMode);
            Assert.True(GameValues.AllTutorialsWatched);
            Assert.All(GameValues.TutorialStatusList, t => Assert.True(t.HasWatched));
            // Only the objective's page, the first, shows.
            Assert.Equal(new[] { true, false, false }, tutorial.transform.GetChild(0).Cast<Transform>().Select(p => p.gameObject.activeSelf));

            // when it ends, the level comes back, plays the pointer intro and starts with its pointer
            tutorial.NextBtnClicked();
            Assert.True(RunUntil(() => manager.IsStarted && manager.PlayPanel.gameObject.activeSelf));
            Assert.False(IsLoaded("Tutorials"));
            Assert.True(manager.UiCanvas.gameObject.activeSelf);
            Assert.NotNull(manager.LevelRoot.transform.Find("Pointer"));

            // the next start shows no tutorial
            manager.ReplayBtnClicked();
            // A replay builds a new manager, so the wait is for one other than the old one.
            Assert.True(RunUntil(() => GameValues.RefLevelInputManager != manager && GameValues.RefLevelInputManager.StartPanel.gameObject.activeSelf));
            // The replay loaded no second tutorial.
            Assert.Equal(1, tutorialLoads);

            // the help from the main menu shows every page, then goes back to the main menu
            SceneManager.UnloadSceneAsync("MainLevel");
            MainMenuManager menu = null;
            LoadScene("MainMenu", () => menu = BuildMainMenu());
            EngineLoop.Run(1);
            menu.transform.GetChild(9).GetComponentInChildren<OptionsManager>(true).HelpBtnClicked();
            Assert.True(RunUntil(() => IsLoaded("Tutorials") && !IsLoaded("MainMenu")));
            Assert.Equal(TutorialModes.Scene, GameValues.TutorialMode);
            // Pages 1 and 2 show in turn. The next press after the last page leaves the tutorial.
            for (int page = 1; page < 3; page++)
            {
                tutorial.NextBtnClicked();
                Assert.True(tutorial.transform.GetChild(0).GetChild(page).gameObject.activeSelf);
            }
            tutorial.NextBtnClicked();
            Assert.True(RunUntil(() => IsLoaded("MainMenu") && !IsLoaded("Tutorials")));
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        }
    }
}
