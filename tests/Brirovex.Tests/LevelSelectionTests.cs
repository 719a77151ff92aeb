/*
 * Tests of the level selection scene. Each test seeds the SQLite database, builds and loads the
 * scene with the MenuScenes helpers, and runs engine frames until a panel shows. It then reads the
 * UI by child index, so every check depends on the hierarchy order those builders create. The
 * first test follows category progress, map locks, the shop opening on a locked category, and
 * picking a level that loads MainLevel. The theory checks the star thresholds that unlock the
 * cylinder and the sphere.
 */
using System.Linq;
using Brirovex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Brirovex.Tests
{
    public class LevelSelectionTests : MenuScenes
    {
        /// <summary>
        /// Reads activeSelf rather than activeInHierarchy, so an object whose parent is hidden
        /// still counts as active.
        /// </summary>
        private static bool Active(Transform t) => t.gameObject.activeSelf;

        [Fact]
        public void CategoriesAndMapsComeFromTheDatabaseAndALevelIsChosen()
        {
            Database(db =>
            {
                // The seed's level 1 is expected to be the plane's first level. Its 3 stars and
                // score of 1200 reappear below as the plane's totals.
                SqliteMethods.Levels first = db.Get<SqliteMethods.Levels>(1);
                first.IsCompleted = true;
                first.StarCount = 3;
                first.HighScore = 1200f;
                first.WarpUsed = true;
                db.Update(first);
            });
            LevelSelectionManager manager = StartLevelSelection();
            Assert.True(RunUntil(() => manager.CategoryPanel.gameObject.activeSelf));

            // categories: progress of the plane, cylinder and sphere locked
            Transform plane = manager.CategoryPanel.GetChild(1);
            // Child 1 of the carousel is the plane slide, since child 0 is the duplicate pyramid
            // slide. Its Texts child holds completed/total, stars and high score. The score is
            // formatted with "n0", so the expected string follows the current culture's group
            // separator.
            Assert.Equal(new[] { "1/4", "3", 1200f.ToString("n0") },
                Enumerable.Range(0, 3).Select(i => plane.GetChild(2).GetChild(i).GetComponent<Text>().text));
            // TopPanel (canvas child 3), its Stars box, then the box's Value text.
            Assert.Equal("3", manager.transform.GetChild(3).GetChild(0).GetChild(1).GetComponent<Text>().text);
            foreach (int locked in new[] { 4, 5 })
            {
                // Slides 4 and 5 are expected locked: the Lock image (child 3) is shown and the
                // Visual text (child 1) is hidden.
                Assert.True(Active(manager.CategoryPanel.GetChild(locked).GetChild(3)));
                Assert.False(Active(manager.CategoryPanel.GetChild(locked).GetChild(1)));
            }

            // maps: a level is playable when it has no prerequisite or its prerequisite is completed
            Transform content = manager.MapPanel.GetChild(0).GetChild(0).GetChild(0);
            // Map0's Controls child is where the plane's level buttons are expected to be
            // instantiated from the LevelButton prefab.
            Transform planeLevels = content.GetChild(0).GetChild(1);
            Assert.Equal(4, planeLevels.childCount);
            // Child 4 of a level button is its Button. Level 1 has no prerequisite and level 2's
            // prerequisite, level 1, was completed above, so only the first two are active.
            Assert.Equal(new[] { true, true, false, false }, planeLevels.Cast<Transform>().Select(b => Active(b.GetChild(4))));
            Assert.Equal(new[] { "1", "2", "3", "4" }, planeLevels.Cast<Transform>().Select(b => b.GetChild(3).GetComponent<Text>().text));
            // The WarpUsed icon and all three stars of level 1 reflect WarpUsed and StarCount 3
            // set in the database.
            Assert.True(Active(planeLevels.GetChild(0).GetChild(1)));
            Assert.True(planeLevels.GetChild(0).GetChild(2).Cast<Transform>().All(Active));
            Assert.True(Active(content.GetChild(2).GetChild(1).GetChild(0).GetChild(4)));

            // a locked category opens the shop on its unlock page
            manager.CategoryBtnClicked((int)Geometries.Cylinder);
            // Canvas child 8 is the second panel parent, where the shop prefab is expected to be
            // instantiated.
            ShopManager shop = manager.transform.GetChild(8).GetComponentInChildren<ShopManager>();
            // Shop child 2 is Indicators. The mark of indicator 3 shows that the shop opened on
            // that page.
            Assert.True(Active(shop.transform.GetChild(2).GetChild(3).GetChild(1)));
            Assert.Equal(LevelSelectionModes.Category, GameValues.LevelSelectionMode);
            // Lets the shop's opening frames run before it is closed.
            EngineLoop.Run(30);
            shop.CloseShopBtnClicked();
            Assert.True(RunUntil(() => !shop.gameObject.activeSelf));

            // the plane's map, then its second level: the level id is set and the level scene loads
            manager.CategoryBtnClicked((int)Geometries.Plane);
            Assert.True(RunUntil(() => manager.MapPanel.gameObject.activeSelf));
            // BottomPanel (child 4), then MiniMaze (child 1), whose sprite is expected to show the
            // plane's maze.
            Assert.Equal("Maze_Plane", manager.transform.GetChild(4).GetChild(1).GetComponent<Image>().sprite.name);
            // Invoking onClick directly skips the event system and any click sound.
            planeLevels.GetChild(1).GetChild(4).GetComponent<Button>().onClick.Invoke();
            Assert.Equal(2, GameValues.LoadLevelId);
            Assert.True(RunUntil(() => IsLoaded("MainLevel") && !IsLoaded("LevelSelection")));
        }

        // Stars of the open shapes unlock the cylinder at 100 and the sphere at 200.
        [Theory]
        [InlineData(99, true, true)]
        [InlineData(100, false, true)]
        [InlineData(200, false, false)]
        public void StarsUnlockCylinderAndSphere(int stars, bool cylinderLocked, bool sphereLocked)
        {
            // (stars + 2) / 3 rounds up, so no level needs more than 3 stars. For 100 stars that
            // gives 34 levels, 32 with 3 stars and 2 with 2, which sums to 100.
            Database(db => CompleteLevels(db, (stars + 2) / 3, stars));
            LevelSelectionManager manager = StartLevelSelection();
            Assert.True(RunUntil(() => manager.CategoryPanel.gameObject.activeSelf));

            var categories = SqliteMethods.GetLevelCategories();
            // The summed category stars must equal the seeded total, so each written level is
            // counted once.
            Assert.Equal(stars, categories.Sum(c => c.StarCount));
            Assert.Equal(cylinderLocked, categories.Single(c => c.Id == (int)Geometries.Cylinder).IsLocked);
            Assert.Equal(sphereLocked, categories.Single(c => c.Id == (int)Geometries.Sphere).IsLocked);
        }
    }
}
