using System;
using System.Linq;
using Brirovex;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Brirovex.Tests
{
    /// <summary>
    /// The objects the level scripts read, built as the engine's scenes and prefabs would give them: the
    /// "MainLevel" scene (CanvasBase with its UI, camera, lights, LevelRoot), the pause panel, joystick and level prefabs,
    /// and the "Tutorials" scene.
    /// </summary>
    public abstract class LevelScenes : MenuScenes
    {
        // The seeded cube levels (ids 9-12) are 6 wide and up; the player starts low left on the front.
        protected const int CubeLevel = 9;

        #region prefabs
        // The pause panel: background, button panel (music, sound, timer with their "off" marks), colour and input
        // mode panels, colour, close, shop and input mode buttons.
        protected static GameObject BuildPausePanel()
        {
            // The pause panel is built as the level loads it, with its script added last, once
            // every child it looks up exists.
            GameObject root = Img("PausePanel", null);
            Transform t = root.transform;
            Img("Background", t);
            GameObject buttons = Ui("Buttons", t);
            foreach (string name in new[] { "Hint", "Music", "Sound", "Timer", "Help", "Rate", "Restart", "Levels" })
            {
                GameObject button = Btn(name, buttons.transform);
                // Only music, sound and timer are toggles, so only they carry an "Off" mark.
                if (name == "Music" || name == "Sound" || name == "Timer") Img("Off", button.transform);
            }
            Ui("PlayerColors", t);
            Ui("InputModes", t);
            foreach (string name in new[] { "PlayerColor", "Close", "Shop", "InputMode" }) Btn(name, t);
            Script<PauseManager>(root);
            return root;
        }

        // The joystick: 200 wide, with its knob.
        protected static GameObject BuildVirtualJoystick()
        {
            GameObject root = Ui("VirtualJoystick", null, typeof(Image), typeof(JoystickController));
            ((RectTransform)root.transform).sizeDelta = new Vector2(200f, 200f);
            Img("Knob", root.transform);
            return root;
        }

        // A level asset as its prefab comes: a trigger box, a renderer and its script.
        private static GameObject Asset(string name, params Type[] components)
        {
            // The given scripts come first and the box and renderer are added after, so every
            // asset has both whatever it was asked for.
            GameObject asset = Ui(name, null, components.Concat(new[] { typeof(BoxCollider), typeof(MeshRenderer) }).ToArray());
            // A trigger reports the player entering without stopping it, so the player can roll
            // into a flag, pointer, bolt or warp.
            asset.GetComponent<BoxCollider>().isTrigger = true;
            return asset;
        }

        // The panels the level opens, the joystick, the sparks of a pointer reached, the player (with its emitter),
        // the flag (with its pole), pointer, bolt and warp, and the cylinder's and sphere's side colliders.
        protected static void RegisterLevelPrefabs()
        {
            RegisterPanels();
            Resources.Register("Prefabs/UI/PausePanel", BuildPausePanel());
            Resources.Register("Prefabs/VirtualJoystick", BuildVirtualJoystick());
            Resources.Register("Prefabs/Effects/SparkShower", Ui("SparkShower", null, typeof(ParticleSystem)));
            GameObject player = Ui("Player", null, typeof(Rigidbody), typeof(SphereCollider), typeof(MeshRenderer));
            player.tag = "Player";
            Ui("Emitter", player.transform, typeof(ParticleSystem));
            Resources.Register("Prefabs/Player", player);
            GameObject flag = Asset("Flag");
            // The pole stands 2 up from the flag's own origin.
            Ui("FlagPole", flag.transform).transform.localPosition = new Vector3(0f, 2f, 0f);
            Resources.Register("Prefabs/Flag", flag);
            Resources.Register("Prefabs/Pointer", Asset("Pointer", typeof(PointerMover)));
            Resources.Register("Prefabs/Bolt", Asset("Bolt", typeof(BoltSpinner)));
            Resources.Register("Prefabs/Warp", Asset("Warp", typeof(WarpTrigger)));
            // Each collider is registered under "Mazes/" plus its path and named after its last
            // part, e.g. "cyl_End" for "Cylinders/Colliders/cyl_End".
            foreach (string path in new[] { "Cylinders/Colliders/cyl_End", "Cylinders/Colliders/cyl_Side", "Spheres/Colliders/sph_End", "Spheres/Colliders/sph_Side" })
                Resources.Register("Mazes/" + path, Ui(path.Substring(path.LastIndexOf('/') + 1), null, typeof(MeshRenderer)));
        }
        #endregion

        #region scenes
        // A panel's star: empty star (with its time text) and full star.
        private static void Star(Transform parent)
        {
            GameObject star = Ui("Star", parent);
            // The time text is a child of the empty star, not of the star itself.
            Txt("Time", Img("Empty", star.transform).transform);
            Img("Full", star.transform);
        }

        // An achievement: image, dust, text, and its sound.
        private static GameObject Achievement(string name, Transform parent)
        {
            GameObject achievement = Ui(name, parent, typeof(Image), typeof(AudioSource));
            Img("Dust", achievement.transform);
            Txt("Text", achievement.transform);
            return achievement;
        }

        // The finish panel: ribbon, story, info (three stars, time bonus, ad for a star), time and score (each an
        // icon, a counting text and an achievement), back arrow, buttons.
        private static GameObject FinishPanel(Transform parent)
        {
            GameObject finish = Img("FinishPanel", parent);
            Transform t = finish.transform;
            Img("Ribbon", t);
            Txt("Story", t);
            GameObject info = Ui("Info", t);
            // The three stars come before the time bonus, so they are the info's children 0 to 2.
            for (int i = 0; i < 3; i++) Star(info.transform);
            Achievement("TimeBonus", info.transform);
            GameObject ad = Ui("AdForStar", info.transform);
            Img("Text", ad.transform);
            Img("Button", ad.transform);
            foreach (string name in new[] { "Time", "Score" })
            {
                GameObject row = Ui(name, t);
                Img("Star", Img("Icon", row.transform).transform);
                Ui("Value", row.transform, typeof(Text), typeof(AudioSource));
                Achievement("Achievement", row.transform);
            }
            Img("Arrow", Ui("Back", t).transform);
            GameObject buttons = Ui("Buttons", t);
            foreach (string name in new[] { "Levels", "Replay", "Next" }) Img(name, buttons.transform);
            return finish;
        }

        // The start panel: stars, best time, high score and title; the start, warp and pointer buttons with counts.
        private static GameObject StartPanel(Transform parent)
        {
            GameObject start = Ui("StartPanel", parent);
            GameObject info = Ui("Info", start.transform);
            foreach (string name in new[] { "Stars", "BestTime", "HighScore" })
            {
                GameObject row = Ui(name, info.transform);
                Img("Icon", Ui("Icons", row.transform).transform);
                Txt("Value", row.transform);
            }
            Txt("Title", info.transform);
            GameObject buttons = Ui("Buttons", start.transform);
            Btn("Start", buttons.transform);
            foreach (string name in new[] { "Warp", "Pointer" })
            {
                GameObject button = Btn(name, buttons.transform);
                Img("Icon", button.transform);
                Img("Frame", button.transform);
                Txt("Count", Img("Badge", button.transform).transform);
            }
            return start;
        }

        // The "MainLevel" scene: CanvasBase (the level input manager) holding the UI canvas, the fade panel, the
        // camera, lights, start renderers and LevelRoot.
        protected static LevelInputManager BuildMainLevel()
        {
            GameObject canvasBase = Ui("CanvasBase", null);
            GameObject fade = Ui("FadePanel", canvasBase.transform, typeof(Image), typeof(LoadingAnimator));
            Img("Loading", fade.transform);
            Img("Overlay", fade.transform);

            GameObject ui = Ui("UiCanvas", canvasBase.transform, typeof(Canvas));
            Transform t = ui.transform;
            Img("Background", t);
            // The tests expect the pause button to carry exactly one AudioSource.
            Btn("Pause", t).GetComponent<ButtonAnimator>().AudioOnPress = true;
            Btn("Explore", t);
            // "Parent" + i sits at child index i, because Background, Pause and Explore take 0 to
            // 2; the pause panel's holder is Parent7, child 7.
            for (int i = 3; i < 14; i++) Ui("Parent" + i, t);
            GameObject start = StartPanel(t);

            GameObject hint = Img("HintPanel", t);
            Img("Icon", hint.transform);
            Txt("Text", hint.transform);
            Img("Frame", hint.transform);
            Box("Watch", hint.transform);
            Btn("Close", hint.transform);

            GameObject finish = FinishPanel(t);
            GameObject animation = Img("AnimationPanel", t);
            Txt("Text", Ui("Pointer", animation.transform).transform);
            GameObject warpAnimation = Ui("Warp", animation.transform);
            Txt("Text", warpAnimation.transform);
            Ui("Image", warpAnimation.transform, typeof(RawImage));

            GameObject play = Ui("PlayPanel", t);
            GameObject rotate = Ui("Rotate", play.transform);
            Btn("Cw", rotate.transform);
            Btn("Ccw", rotate.transform);
            GameObject cameraMode = Ui("CameraMode", play.transform);
            Btn("Camera", cameraMode.transform);
            Img("Lock", cameraMode.transform);
            GameObject speed = Ui("Speed", play.transform);
            GameObject gauge = Ui("Gauge", speed.transform);
            Img("Fill", gauge.transform);
            Img("Frame", gauge.transform);
            Btn("Speed", gauge.transform);
            // The infinite speed button starts hidden.
            Btn("InfiniteSpeed", speed.transform).SetActive(false);

            GameObject touch = Ui("TouchPanel", t);
            Img("Hand", touch.transform);
            GameObject explore = Ui("ExplorePanel", t);
            Btn("Spin", explore.transform);
            Btn("Pan", explore.transform);
            GameObject error = Img("ErrorPanel", t);
            Txt("Message", error.transform);
            Box("Ok", error.transform);
            GameObject timer = Img("LevelTimerPanel", t);
            Txt("Time", timer.transform);

            GameObject camera = Ui("Main Camera", canvasBase.transform, typeof(Camera));
            camera.tag = "MainCamera";
            // The camera sits at -24 on z, the CameraOffset set below. On the right side the tests
            // expect it at 24 on x.
            camera.transform.position = new Vector3(0.01f, 0.01f, -24f);
            GameObject warpRenderer = Ui("WarpRenderer", canvasBase.transform);
            for (int i = 0; i < 3; i++) Ui("Part" + i, warpRenderer.transform);
            // The order of these names fixes the indices 0 to 4 used in the assignments below.
            GameObject[] objects = new[] { "StartLight", "MainLight", "PointerRenderer", "PointerAnimationRenderer", "LevelRoot" }
                .Select(name => Ui(name, canvasBase.transform)).ToArray();

            return Script<LevelInputManager>(canvasBase, m =>
            {
                m.FadePanel = fade;
                m.UiCanvas = (RectTransform)t;
                m.StartPanel = (RectTransform)start.transform;
                m.HintPanel = (RectTransform)hint.transform;
                m.FinishPanel = (RectTransform)finish.transform;
                m.AnimationPanel = (RectTransform)animation.transform;
                m.PlayPanel = (RectTransform)play.transform;
                m.TouchPanel = (RectTransform)touch.transform;
                m.ExplorePanel = (RectTransform)explore.transform;
                m.ErrorPanel = (RectTransform)error.transform;
                m.LevelTimerPanel = (RectTransform)timer.transform;
                m.CameraTransform = camera.transform;
                m.SceneCamera = camera.GetComponent<Camera>();
                m.CameraOffset = 24f;
                m.CameraMinFov = 30f;
                m.CameraMaxFov = 80f;
                m.WarpRenderer = warpRenderer;
                m.StartLight = objects[0];
                m.MainLight = objects[1];
                m.PointerRenderer = objects[2];
                m.PointerAnimationRenderer = objects[3];
                m.LevelRoot = objects[4];
            });
        }

        // The "Tutorials" scene: TutorialsCanvas with a page for each of the level's tutorials.
        protected static TutorialManager BuildTutorials()
        {
            GameObject canvas = Ui("TutorialsCanvas", null);
            GameObject pages = Ui("Pages", canvas.transform);
            foreach (string name in new[] { "Objective", "Controls", "Explore" }) Img(name, pages.transform);
            return canvas.AddComponent<TutorialManager>();
        }

        // The settings loaded as at the start (with the tutorials watched unless one is wanted), then the level
        // scene entered; every "MainLevel" loaded later is built the same way.
        protected static LevelInputManager StartLevel(int levelId, bool watchTutorials = true)
        {
            Initializer.InitializeGame();
            // Marking every tutorial watched keeps the level from opening the "Tutorials" scene. A
            // test that wants a tutorial passes false and marks the rest itself.
            if (watchTutorials)
                foreach (TutorialStatus tutorial in GameValues.TutorialStatusList) SqliteMethods.SetTutorialStatus(tutorial.Id);
            // The prefabs are registered before any scene is entered, so the level finds them by
            // path when it loads.
            RegisterLevelPrefabs();
            LoadScene("MasterAudio");
            // The level the scene plays is the one set here, e.g. CubeLevel gives a
            // CurrentLevel.Id of 9.
            GameValues.LoadLevelId = levelId;
            LevelInputManager manager = null;
            // The manager is taken from the build callback. It stays null if "MainLevel" is never
            // built.
            LoadScene("MainLevel", () => manager = BuildMainLevel());
            GameValues.IsSceneLoaded = true;
            return manager;
        }

        // Runs until the start panel shows, and presses start.
        protected static LevelController Play(LevelInputManager manager)
        {
            // A level that never reaches a panel throws rather than handing back a half-started
            // level.
            Require(RunUntil(() => manager.StartPanel.gameObject.activeSelf));
            manager.StartBtnClicked();
            Require(RunUntil(() => manager.PlayPanel.gameObject.activeSelf));
            return manager.LevelRoot.GetComponent<LevelController>();
        }

        // Lets go of the screen, then touches it and drags the joystick fully in a direction (zero: only lets go).
        protected static void Push(LevelInputManager manager, Vector2 direction)
        {
            // Releasing first ends any earlier drag, so each push starts from a fresh touch.
            manager.OnPointerUp(new PointerEventData(null));
            if (direction == Vector2.zero) return;
            var touch = new PointerEventData(null) { position = new Vector2(500f, 500f) };
            manager.OnPointerDown(touch);
            // The move is made on the same event object passed to OnPointerDown, e.g. (1, 0) takes
            // the touch from (500, 500) to (600, 500).
            touch.position += direction * 100f;
        }

        /// <summary>
        /// The check is on the distance between the vectors, so 0.01 is a bound on the whole
        /// offset, not on each axis.
        /// </summary>
        protected static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
            Xunit.Assert.True(Vector3.Distance(expected, actual) <= tolerance, $"Expected {expected}, got ({actual.x}, {actual.y}, {actual.z})");

        private static void Require(bool condition)
        {
            if (!condition) throw new InvalidOperationException("The level did not get there.");
        }
        #endregion
    }
}
