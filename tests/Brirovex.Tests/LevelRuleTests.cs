using Brirovex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Brirovex.Tests
{
    public class LevelRuleTests : LevelScenes
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void APointerOrWarpUsedIsTakenFromItsCountAndAtNoneTheShopOpens(bool pointer)
        {
            // The counts are written once the level has been asked to start but before its start
            // panel shows.
            LevelInputManager manager = StartLevel(CubeLevel);
            Database(db =>
            {
                var settings = db.Get<SqliteMethods.Settings>(1);
                settings.PointerCount = pointer ? 1 : 0;
                settings.WarpCount = pointer ? 0 : 1;
                db.Update(settings);
            });
            Assert.True(RunUntil(() => manager.StartPanel.gameObject.activeSelf));
            LevelController level = manager.LevelRoot.GetComponent<LevelController>();
            // Found by child position: child 12 of the UI canvas, then its first child. Reordering
            // the canvas breaks this line.
            GameObject shop = manager.UiCanvas.GetChild(12).GetChild(0).gameObject;

            // the last one is used: the count goes to 0, the level starts with it
            if (pointer) manager.PointerButtonClicked(); else manager.WarpButtonClicked();
            // Both counts are compared in one tuple, so a use that takes from the wrong count
            // fails here too.
            Assert.Equal((0, 0), (SqliteMethods.GetPointerCount(), SqliteMethods.GetWarpCount()));
            Assert.True(manager.IsStarted);
            Assert.False(shop.activeSelf);

            // the other one, at 0, opens the shop
            if (pointer) manager.WarpButtonClicked(); else manager.PointerButtonClicked();
            Assert.True(shop.activeSelf);
            // Opening the shop takes nothing: both counts stay at 0.
            Assert.Equal((0, 0), (SqliteMethods.GetPointerCount(), SqliteMethods.GetWarpCount()));
            Assert.True(RunUntil(() => manager.PlayPanel.gameObject.activeSelf));

            if (pointer)
            {
                // the pointers lead along the path: each one reached shows the next, until the last
                Transform first = level.transform.Find("Pointer");
                Push(manager, new Vector2(1f, 0f));
                Assert.True(RunUntil(() => first == null && level.transform.Find("Pointer") != null));
                // The next pointer's x is compared to 3 decimal places.
                Assert.Equal(1.2f, level.transform.Find("Pointer").position.x, 3);
                Assert.True(RunUntil(() => level.transform.Find("Pointer") == null));
            }
            else
            {
                // the warp takes the player to its rollout on the back, which becomes its side
                Push(manager, new Vector2(0f, 1f));
                Assert.True(RunUntil(() => level.CurrentPlayerSide == Sides.Back && !level.StopAllMovement));
                AssertNear(new Vector3(-1.8f, 0.3f, 3.75f), level.PlayerTransform.position);
                Assert.True(RunUntil(() => level.transform.Find("Warp") == null));
            }
        }

        [Fact]
        public void FastSpeedRunsOnTheGaugeUntilABoltGivesItForTheRun()
        {
            LevelInputManager manager = StartLevel(CubeLevel);
            LevelController level = Play(manager);
            // The gauge is found by child indexes under the play panel, so the panel's layout must
            // keep this order.
            Image gauge = manager.PlayPanel.GetChild(2).GetChild(0).GetChild(0).GetComponent<Image>();

            // fast speed, with the player flashing, runs the gauge down, then is normal again
            manager.SpeedBtnClicked();
            Assert.Equal(level.FastSpeed, level.CurrentSpeed);
            Assert.NotSame(level.PlayerMaterial, level.PlayerRenderer.material);
            EngineLoop.Run(50);
            // 50 frames are 1 s of fast speed; by then the gauge has drained to about 0.8.
            Assert.InRange(gauge.fillAmount, 0.75f, 0.85f);
            Assert.True(RunUntil(() => level.CurrentSpeed == level.NormalSpeed));
            Assert.Equal(0f, gauge.fillAmount);
            Assert.Same(level.PlayerMaterial, level.PlayerRenderer.material);

            // the bolt high on the front, reached, is used up and gives fast speed without the gauge
            level.PlayerTransform.position = new Vector3(0f, 0f, -3.75f);
            Push(manager, new Vector2(0f, 1f));
            Assert.True(RunUntil(() => level.StopAllMovement));
            Push(manager, Vector2.zero);
            Assert.True(RunUntil(() => !level.StopAllMovement));
            Assert.True(SqliteMethods.GetLevel(CubeLevel).BoltUsed);
            Assert.Null(level.transform.Find("Bolt"));
            Assert.True(manager.PlayPanel.GetChild(2).GetChild(1).gameObject.activeSelf);
            manager.SpeedBtnClicked();
            // 300 frames are 6 s, well past the time that emptied the gauge above, yet the speed
            // stays fast.
            EngineLoop.Run(300);
            Assert.Equal(level.FastSpeed, level.CurrentSpeed);

            // for this run only
            Assert.False(GameValues.InfiniteSpeed);
            // The free fast speed is not kept in memory or in the saved settings.
            Assert.False(SqliteMethods.GetSettings().InfiniteSpeed);
        }

        [Fact]
        public void HintsAndTheAdForAStarShowTheErrorPanelWhenNoAdIsReady()
        {
            LevelInputManager manager = StartLevel(CubeLevel);
            Database(db =>
            {
                var row = db.Get<SqliteMethods.Levels>(CubeLevel);
                // With both star times at 0.01 s, any real finish is slower, so the level can give
                // only one star.
                row.TwoStarTime = row.ThreeStarTime = 0.01f;
                db.Update(row);
            });
            LevelController level = Play(manager);

            // a hint needs an ad unless all levels are unlocked: none is ready
            manager.ShowHintPanel();
            Assert.True(manager.HintPanel.gameObject.activeSelf);
            manager.AdForHintBtnClicked();
            Assert.True(RunUntil(() => manager.ErrorPanel.gameObject.activeSelf));
            manager.CloseErrorBtnClicked();
            Assert.True(RunUntil(() => !manager.ErrorPanel.gameObject.activeSelf));

            // with all levels unlocked the hint is free: the level loads again with its pointers shown
            SqliteMethods.SetUnlockAllLevels();
            manager.ShowHintPanel();
            // The hint reloads the level, so a new LevelInputManager replaces the old one; the
            // test waits for the reference to change.
            Assert.True(RunUntil(() => GameValues.RefLevelInputManager != manager && GameValues.RefLevelInputManager.StartPanel.gameObject.activeSelf));
            manager = GameValues.RefLevelInputManager;
            level = manager.LevelRoot.GetComponent<LevelController>();
            Assert.True(level.HintPointers);
            Assert.False(GameValues.HintObtained);
            Assert.NotNull(level.transform.Find("Pointer"));

            // finished in more than the two-star time (set short): one star, and the ad for another is not ready either
            level = Play(manager);
            // 5 frames are 0.1 s, ten times the 0.01 s star times set above.
            EngineLoop.Run(5);
            manager.FinishLevelTrigger();
            Assert.True(RunUntil(() => SqliteMethods.GetLevel(CubeLevel).IsCompleted));
            manager.AdForStarBtnClicked();
            Assert.True(RunUntil(() => manager.ErrorPanel.gameObject.activeSelf));
            Assert.Equal(1, SqliteMethods.GetLevel(CubeLevel).StarCount);
        }

        [Fact]
        public void AfterARimOrAnEdgeIsCrossedThePlayerStaysAndRollsOnTheNewSide()
        {
            // the disc map's third level, titled by that number: up over the rim onto the back, where it rolls on
            LevelInputManager manager = StartLevel(7);
            LevelController level = Play(manager);
            Assert.Equal("Disc 3", manager.StartPanel.GetChild(0).GetChild(3).GetComponent<Text>().text);
            Push(manager, new Vector2(0f, 1f));
            AssertStaysOnTheNewSide(level, Sides.Back);

            // a cylinder: up from the front end onto the curved top, then round onto the right
            NewEngine();
            manager = StartLevel(13);
            level = Play(manager);
            Push(manager, new Vector2(0f, 1f));
            Assert.True(RunUntil(() => level.CurrentPlayerSide == Sides.Top));
            Push(manager, new Vector2(1f, 0f));
            AssertStaysOnTheNewSide(level, Sides.Right);

            // a sphere loads and rolls over its surface
            NewEngine();
            manager = StartLevel(17);
            level = Play(manager);
            Vector3 start = level.PlayerTransform.position;
            Push(manager, new Vector2(0f, 1f));
            // 20 frames are 0.4 s of rolling, which must cover more than 1 unit.
            EngineLoop.Run(20);
            Assert.True(Vector3.Distance(start, level.PlayerTransform.position) > 1f);
            // The distance from the origin is unchanged to 3 decimal places, so the player stays
            // on the sphere's surface.
            Assert.Equal(start.magnitude, level.PlayerTransform.position.magnitude, 3);
        }

        // Once on the side, the player keeps to it for the frames after, moving away from the edge crossed.
        private static void AssertStaysOnTheNewSide(LevelController level, Sides side)
        {
            Assert.True(RunUntil(() => level.CurrentPlayerSide == side && !level.StopAllMovement));
            Vector3 crossed = level.PlayerTransform.position;
            EngineLoop.Run(20);
            Assert.Equal(side, level.CurrentPlayerSide);
            Assert.False(level.StopAllMovement);
            Assert.True(Vector3.Distance(crossed, level.PlayerTransform.position) > 1f);
            // z must stay the same to 3 decimal places while the player moves more than 1 unit,
            // for both sides this is called with.
            Assert.Equal(crossed.z, level.PlayerTransform.position.z, 3);
        }

        [Fact]
        public void LevelMethodsMoveSwitchAndCameraTablesForACubeAndACylinder()
        {
            // a cube 6 wide, the camera 24 away: the player rolls 0.75 over its sides
            var cube = new LevelMethods(Geometries.Cube, new Vector3(6f, 6f, 6f), 24f);
            CubeMove right = cube.GetCubeOrthoMove(0, MoveDirections.Right, Sides.Front);
            // -3.75 is the half width of 3 plus the 0.75 roll height.
            Assert.Equal((Vector3.right, Axis.Z, -3.75f), (right.MoveDirection, right.MoveAxis, right.MoveDestination));
            Assert.Equal(Vector3.right, cube.GetCubeOrthoMove(90, MoveDirections.Up, Sides.Front).MoveDirection);
            Assert.Equal(Vector3.forward, cube.GetCubeOrthoMove(0, MoveDirections.Up, Sides.Top).MoveDirection);
            AssertNear(Vector3.forward, Quaternion.Euler(cube.GetCubeFreeMove(0, Sides.Top).RotateAxis) * Vector3.up);

            // over the front's right edge: inwards along z, onto x = 3.75, the camera not rolled; left to top rolls 90
            SwitchSides3D edge = cube.GetSwitchSides3D(Sides.Front, Sides.Right);
            Assert.Equal((Axis.Z, 1f, Axis.X, 3.75f, 0), (edge.HorizontalAxis, edge.VerticalOffset, edge.VerticalAxis, edge.HorizontalOffset, edge.RotationZAxis));
            Assert.Equal(90, cube.GetSwitchSides3D(Sides.Left, Sides.Top).RotationZAxis);

            // a side's camera target at an orientation, read back from a camera placed there
            CameraTargetValues top = cube.GetCameraTargetValues_Orthographic(90, Sides.Top);
            Assert.Equal(new Vector3(90f, 90f, 0f), top.CameraRotation);
            Assert.Equal(new Vector3(0.01f, 24f, 0.01f), top.CameraPosition);
            Transform camera = new GameObject("Camera").transform;
            camera.rotation = Quaternion.Euler(top.CameraRotation);
            Assert.Equal(90, cube.GetCubicOrientation(camera, Sides.Top).Orientation);
            // 450 degrees normalizes to 90.
            Assert.Equal(90, cube.NormalizeOrientation(90 + 360));

            // the camera's path to another side: a Bezier curve around the center
            BezierPoints path = cube.PlotBezierPoints(new Vector3(0f, 0f, -24f), new Vector3(24f, 0f, 0f));
            // At t = 1 the curve ends at its last point, the camera position on the target side.
            AssertNear(new Vector3(24f, 0f, 0f), cube.BezierMove(path.P0, path.P1, path.P2, path.P3, 1f));
            // Halfway between -z and +x the direction is (1, 0, -1) normalized, the diagonal
            // around the center.
            AssertNear(new Vector3(1f, 0f, -1f).normalized, cube.BezierMove(path.P0, path.P1, path.P2, path.P3, 0.5f).normalized);
            Assert.Equal(0.3f, cube.CalculateTransitionTime(path.P0, path.P3));

            // a cylinder of radius and half length 3: its curved sides are gone round, or along
            var cylinder = new LevelMethods(Geometries.Cylinder, new Vector3(3f, 3f, 3f), 24f);
            CylinderMove around = cylinder.GetCylinderSideMove(0, MoveDirections.Up, Sides.Left);
            Assert.Equal((Vector3.up, true, -1), (around.MoveDirection, around.IsNegative, around.ReverseParity));
            CylinderMove along = cylinder.GetCylinderSideMove(0, MoveDirections.Left, Sides.Left);
            Assert.Equal((Vector3.forward, false), (along.MoveDirection, along.IsNegative));

            // from the front end onto the curved top: inwards along z, onto y = 3.75
            SwitchSides3D onto = cylinder.GetSwitchSides3D(Sides.Front, Sides.Top);
            Assert.Equal((Axis.Z, Axis.Y, 3.75f), (onto.HorizontalAxis, onto.VerticalAxis, onto.HorizontalOffset));

            // in the perspective mode its ends are seen in perspective, its curved sides straight on
            GameValues.CameraMode = CameraModes.Perspective;
            var positions = new CameraPositions();
            cylinder.SetCameraPositions(positions, camera, 0, Sides.Front);
            // 326.5 is -33.5 degrees written in the range 0 to 360.
            Assert.Equal(new Vector3(326.5f, 0f, 0f), positions.TargetCameraRotation);
            cylinder.SetCameraPositions(positions, camera, 0, Sides.Left);
            Assert.Equal(new Vector3(0f, 90f, 0f), positions.TargetCameraRotation);
        }
    }
}
