/*
 * Tests the rate-game panel. An offline rating attempt must show the error panel, save no rating
 * and open no store link. The prompt in the level selection must follow the counts kept in the
 * settings row.
 */
using Brirovex;
using UnityEngine;
using Xunit;

namespace Brirovex.Tests
{
    public class RateGameTests : MenuScenes
    {
        [Fact]
        public void RatingOfflineShowsTheErrorPanel()
        {
            RateGameManager rate = BuildRateGamePanel();
            rate.ForceStart();
            rate.gameObject.SetActive(true);
            rate.ShowRateGamePanel();
            // ForceStart, activation and ShowRateGamePanel all come before the 25 engine steps
            // that run ahead of the click.
            EngineLoop.Run(25);

            rate.RateGameBtnClicked();
            Assert.True(RunUntil(() => rate.ErrorPanel.gameObject.activeSelf));
            Assert.False(SqliteMethods.GetHasUserRatedGame());
            Assert.DoesNotContain(GameMethods.GetRateGameUrl(), Application.OpenedUrls);

            rate.OkButtonClicked();
            Assert.True(RunUntil(() => !rate.gameObject.activeSelf && !rate.ErrorPanel.gameObject.activeSelf));
        }

        // The level selection asks for a rating once enough levels are completed over enough starts; each "Later"
        // raises both thresholds, and after the eighth it stops asking.
        [Theory]
        [InlineData(0, 10, 2, false)]
        [InlineData(0, 11, 1, false)]
        [InlineData(0, 11, 2, true)]
        [InlineData(1, 11, 2, false)]
        [InlineData(1, 21, 4, true)]
        [InlineData(8, 21, 30, false)]
        public void LevelSelectionAsksForARating(int laters, int completed, int startups, bool asked)
        {
            Database(db =>
            {
                // Settings row 1 holds the Later count in HasUserRatedId, next to the startup
                // count. Each case writes both there before the level selection starts.
                SqliteMethods.Settings settings = db.Get<SqliteMethods.Settings>(1);
                settings.HasUserRatedId = laters;
                settings.StartupCount = startups;
                db.Update(settings);
                CompleteLevels(db, completed, completed);
            });
            LevelSelectionManager manager = StartLevelSelection();
            Assert.True(RunUntil(() => manager.CategoryPanel.gameObject.activeSelf));
            EngineLoop.Run(2);

            GameObject panel = manager.transform.GetChild(9).GetChild(0).gameObject;
            // From the data: with no Later, 11 levels over 2 starts asks, while 10 levels or 1
            // start does not. After one Later, 11 over 2 no longer asks, but 21 over 4 does. At 8
            // the game counts as rated.
            Assert.Equal(asked, panel.activeSelf);
            Assert.Equal(laters >= 8, SqliteMethods.GetHasUserRatedGame());
            if (asked)
            {
                // "Later" is counted
                panel.GetComponent<RateGameManager>().LaterBtnClicked();
                Assert.True(RunUntil(() => !panel.activeSelf));
                Assert.Equal(laters + 1, SqliteMethods.GetHasUserRatedId());
            }
        }
    }
}
