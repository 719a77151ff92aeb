/*
 * Builds by hand the GameObject hierarchies that the menu scripts look up by child index, standing
 * in for scenes and prefabs. It also gives tests helpers to load scenes additively with a builder
 * hooked to sceneLoaded, run engine frames until a condition holds, edit the SQLite database and
 * seed completed levels. StartLevelSelection ties these together: it registers the prefabs, loads
 * the audio and level selection scenes, and sets GameValues. Managers and tests index into the
 * child order of each builder, so inserting or reordering a child shifts every index after it.
 */
using System;
using System.Diagnostics;
using Brirovex;
using SQLite;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Brirovex.Tests
{
    /// <summary>
    /// The few objects the menu scripts read, built as the engine's scenes and prefabs would give them:
    /// the main menu and level selection canvases and the options, shop, rate-game and level-button prefabs.
    /// </summary>
    public abstract class MenuScenes : GameFixture
    {
        protected static GameObject Img(string name, Transform parent) => Ui(name, parent, typeof(Image));
        protected static GameObject Txt(string name, Transform parent, string key = null)
        {
            GameObject go = Ui(name, parent, typeof(Text));
            // Without a key the Text gets no LocalizedText component and keeps its own text.
            if (key != null) go.AddComponent<LocalizedText>().Key = key;
            return go;
        }
        protected static GameObject Btn(string name, Transform parent) => Ui(name, parent, typeof(Image), typeof(ButtonAnimator));
        // an Image with a Text child: a button or a panel's box
        protected static GameObject Box(string name, Transform parent, string key = null)
        {
            GameObject go = Img(name, parent);
            Txt("Text", go.transform, key);
            return go;
        }

        // Adds a script with its fields set before Awake runs, as for an object saved in a scene or prefab.
        protected static T Script<T>(GameObject go, Action<T> setup = null) where T : Component
        {
            // AddComponent runs Awake at once only on an active object. Deactivating first lets
            // setup assign the fields, and reactivating then runs Awake with them set. An object
            // that started inactive stays inactive, and its Awake waits until it is enabled.
            bool active = go.activeSelf;
            go.SetActive(false);
            T script = go.AddComponent<T>();
            setup?.Invoke(script);
            go.SetActive(active);
            return script;
        }

        // Loads a scene additively and makes it active; build creates its objects.
        protected static void LoadScene(string name, Action build = null)
        {
            // The handler is never removed, so every later load of a scene with this name runs
            // build again.
            if (build != null) SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == name) build(); };
            SceneManager.LoadScene(name, LoadSceneMode.Additive);
            SceneManager.SetActiveScene(SceneManager.GetSceneByName(name));
        }

        protected static bool IsLoaded(string scene) => SceneManager.GetSceneByName(scene).isLoaded;

        // Runs frames until the condition holds, also waiting real time for web requests.
        protected static bool RunUntil(Func<bool> until, double seconds = 20)
        {
            var clock = Stopwatch.StartNew();
            // Frames run in batches of 10 until the condition holds. Between batches the loop
            // sleeps 5 ms of real time, and after the given seconds (20 by default) it returns
            // false instead of throwing, which is why callers wrap it in Assert.True.
            while (!EngineLoop.Run(10, until))
            {
                if (clock.Elapsed.TotalSeconds > seconds) return false;
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        protected static void Database(Action<SQLiteConnection> change)
        {
            // GetSettings runs first so that the game's own first database access happens before
            // the test opens its connection.
            SqliteMethods.GetSettings();
            // The connection is disposed right after change, so the edits are written before a
            // scene reads them.
            using (var db = new SQLiteConnection(SqliteMethods.DatabasePath)) change(db);
        }

        // Completes this many levels holding this many stars in all, adding levels to the open shapes' maps when
        // the seed has too few.
        protected static void CompleteLevels(SQLiteConnection db, int count, int stars)
        {
            // New ids start after the highest existing one, so added levels never replace a seeded
            // level.
            int nextId = db.ExecuteScalar<int>("select max(Id) from Levels") + 1;
            int done = 0;
            // The plane, disc and cube are filled in that order, up to 40 positions each. The done
            // counter carries across shapes, so it stops after count levels in total.
            foreach (int category in new[] { (int)Geometries.Plane, (int)Geometries.Disc, (int)Geometries.Cube })
            {
                for (int position = 1; position <= 40 && done < count; position++, done++)
                {
                    // A seeded level at this category and position is reused. Otherwise a new
                    // difficulty-4 level is created, and InsertOrReplace writes either one.
                    SqliteMethods.Levels level = db.Table<SqliteMethods.Levels>().FirstOrDefault(l => l.Category == category && l.MapPosition == position)
                        ?? new SqliteMethods.Levels { Id = nextId++, Category = category, MapPosition = position, Difficulty = 4 };
                    level.IsCompleted = true;
                    // Stars are split evenly and the first stars % count levels get one more. With
                    // count 34 and 100 stars, each gets 2 and the first 32 get 3. When count is 0
                    // the loop body never runs, so nothing divides by zero.
                    level.StarCount = stars / count + (done < stars % count ? 1 : 0);
                    db.InsertOrReplace(level);
                }
            }
        }

        #region prefabs
        protected static void RegisterPanels()
        {
            // Each prefab is built once and registered under the Resources path it is loaded from.
            Resources.Register("Prefabs/UI/OptionsPanel", BuildOptionsPanel());
            Resources.Register("Prefabs/UI/ShopPanel", BuildShopPanel().gameObject);
            Resources.Register("Prefabs/UI/RateGamePanel", BuildRateGamePanel().gameObject);
        }

        // An error panel: a message and an OK button.
        private static RectTransform ErrorPanel(Transform parent)
        {
            // The message key and the OK box are children 0 and 1 of the error panel.
            GameObject error = Img("ErrorPanel", parent);
            Txt("Message", error.transform, "utcyr");
            Box("OkButton", error.transform, "ok");
            return (RectTransform)error.transform;
        }

        protected static GameObject BuildOptionsPanel()
        {
            GameObject root = Img("OptionsPanel", null);
            Transform t = root.transform;
            Img("Background", t);
            Ui("Title", t);
            GameObject buttons = Ui("Buttons", t);
            Btn("Rate", buttons.transform);
            Img("Off", Btn("Music", buttons.transform).transform);
            Img("Off", Btn("Sound", buttons.transform).transform);
            Ui("Languages", t);
            GameObject subMenu = Ui("SubMenu", t);
            GameObject fullIntro = Ui("FullIntro", subMenu.transform);
            GameObject marks = Ui("Marks", fullIntro.transform);
            Img("On", marks.transform);
            Img("Off", marks.transform);
            Box("Label", fullIntro.transform, "full intro");
            Btn("SubMenuButton", t);
            Btn("QuitButton", t);
            Btn("LanguageButton", t);
            Btn("CloseButton", t);
            GameObject quit = Img("Quit", t);
            Txt("Question", quit.transform, "aysywtq");
            Box("Yes", quit.transform, "yes");
            Box("No", quit.transform, "no");
            GameObject leader = Img("Leader", t);
            Txt("Text", leader.transform);
            Box("Ok", leader.transform, "ok");
            RectTransform error = ErrorPanel(t);
            GameObject credits = Img("Credits", t);
            Txt("Title", credits.transform, "credits");
            Txt("Names", credits.transform);
            Txt("Music", credits.transform);
            Box("Ok", credits.transform, "ok");
            // The error and credits panels are handed to OptionsManager before its Awake, as scene
            // references would be.
            Script<OptionsManager>(root, o => { o.ErrorPanel = error; o.CreditsPanel = (RectTransform)credits.transform; });
            return root;
        }

        // The shop: 7 pages (the first and last duplicate the package and pointer pages), page indicators,
        // the close button, the pointer, warp, bolt and lock renderers, the error and purchase message panels.
        protected static ShopManager BuildShopPanel()
        {
            GameObject root = Img("ShopPanel", null);
            Transform t = root.transform;
            Img("Background", t);
            GameObject pages = Ui("Pages", t, typeof(AudioSource));
            // Seven pages of 18 elements each, so any element index below 18 exists on every page.
            for (int p = 0; p < 7; p++)
            {
                GameObject page = Img("Page" + p, pages.transform);
                for (int e = 0; e < 18; e++) Img("Element" + e, page.transform);
            }
            // the "owned" marks of the speed and levels pages
            pages.transform.GetChild(3).GetChild(5).gameObject.SetActive(false);
            pages.transform.GetChild(4).GetChild(6).gameObject.SetActive(false);
            GameObject indicators = Ui("Indicators", t);
            // Five indicator rows, one for each distinct page, since two of the seven pages are
            // duplicates. Each row has a Dot at child 0 and a Mark at child 1.
            for (int i = 0; i < 5; i++)
            {
                GameObject row = Ui("Indicator" + i, indicators.transform);
                Img("Dot", row.transform);
                Img("Mark", row.transform);
            }
            Btn("LeftButton", t);
            Btn("RightButton", t);
            Btn("CloseButton", t);
            GameObject pointers = Ui("PointerRenderer", t);
            Ui("Camera", pointers.transform, typeof(Camera));
            Ui("Props", pointers.transform, typeof(MeshRenderer));
            GameObject warps = Ui("WarpRenderer", t);
            Ui("Camera", warps.transform, typeof(Camera));
            GameObject warpProps = Ui("Props", warps.transform);
            Ui("Core", warpProps.transform);
            Ui("Fog", warpProps.transform, typeof(ParticleSystem));
            Ui("Orb", warpProps.transform, typeof(ParticleSystem));
            Ui("BoltRenderer", t);
            GameObject locks = Ui("LockRenderer", t);
            Ui("Camera", locks.transform, typeof(Camera));
            Ui("Props", locks.transform);
            RectTransform error = ErrorPanel(t);
            GameObject message = Ui("MessagePanel", t);
            Img("Icon", message.transform);
            Txt("Text", message.transform);
            // ShopManager receives its error and message panels before Awake.
            return Script<ShopManager>(root, s => { s.ErrorPanel = error; s.MessagePanel = (RectTransform)message.transform; });
        }

        // The rate-game panel: background, title, message, rate, feedback and later buttons, and (child 6) its error panel.
        protected static RateGameManager BuildRateGamePanel()
        {
            GameObject root = Img("RateGamePanel", null);
            Transform t = root.transform;
            Img("Background", t);
            Txt("Title", t, "rate our game");
            Txt("Message", t, "syowtw");
            Box("Rate", t, "rate");
            Box("Feedback", t, "send feedback");
            Box("Later", t, "later");
            RectTransform error = ErrorPanel(t);
            // RateGameManager receives the error panel, child 6, before Awake.
            return Script<RateGameManager>(root, r => r.ErrorPanel = error);
        }

        // A map's level button: lock image, warp-used icon, three stars, number, the button itself.
        protected static GameObject BuildLevelButton()
        {
            GameObject root = Ui("LevelButton", null);
            Img("Lock", root.transform);
            // The WarpUsed icon and the stars start hidden and are expected to be shown from a
            // level's saved WarpUsed and StarCount.
            Img("WarpUsed", root.transform).SetActive(false);
            GameObject stars = Ui("Stars", root.transform);
            for (int s = 0; s < 3; s++) Img("Star" + s, stars.transform).SetActive(false);
            Txt("Number", root.transform);
            // The Button, child 4, starts inactive, so a level is playable only once something
            // activates it.
            Ui("Button", root.transform, typeof(Image), typeof(Button)).SetActive(false);
            return root;
        }
        #endregion

        #region scenes
        // A fade panel: background, loading image, overlay and logo.
        private static GameObject FadePanel()
        {
            // The LoadingAnimator sits on the fade panel itself, with its three images as children
            // 0 to 2.
            GameObject fade = Ui("FadePanel", null, typeof(Image), typeof(LoadingAnimator));
            Img("Loading", fade.transform);
            Img("Overlay", fade.transform);
            Img("Logo", fade.transform);
            return fade;
        }

        protected static MainMenuManager BuildMainMenu()
        {
            GameObject fade = FadePanel();
            GameObject canvas = Ui("MainMenuCanvas", null);
            Transform t = canvas.transform;
            Ui("DispersionVideo", t, typeof(VideoPlayer)).GetComponent<VideoPlayer>().frameCount = 300;
            Ui("RotationVideo", t, typeof(VideoPlayer));
            Img("Background", t);
            Ui("TitleOverlay", t);
            Txt("Text", Btn("Play", t).transform, "play");
            Txt("Text", Btn("Shop", t).transform, "shop");
            Txt("Text", Btn("Options", t).transform, "options");
            Btn("Language", t);
            Img("Cover", Txt("Classic", t, "c or gc").transform);
            // The panel parents end the canvas, so PanelParent0 is child 9, where the tutorial
            // test looks for the options panel.
            for (int i = 0; i < 3; i++) Ui("PanelParent" + i, t);
            return Script<MainMenuManager>(canvas, m => m.FadePanel = fade);
        }

        // The level selection canvas and the objects its manager is given: category carousel (8 slides, the
        // first and last duplicate Pyramid and Plane), spinning mazes, one map a category, achievement panel.
        protected static LevelSelectionManager BuildLevelSelection()
        {
            GameObject events = Ui("EventSystem", null, typeof(EventSystem));
            GameObject cameraLight = Ui("Camera_Light", null);
            GameObject lockRenderer = Ui("LockRenderer", null);
            GameObject fade = FadePanel();

            GameObject categories = Ui("CategoryPanel", null, typeof(AudioSource));
            GameObject mazes = Ui("CategoryMazes", null);
            // Each slide holds Button (0), Visual (1), Texts (2) and a hidden Lock (3), and gets
            // one maze under CategoryMazes at the same index.
            for (int i = 0; i < 8; i++)
            {
                GameObject slide = Ui("Category" + i, categories.transform);
                Ui("Button", slide.transform, typeof(Image), typeof(Button));
                Txt("Visual", slide.transform, "coming soon");
                GameObject texts = Ui("Texts", slide.transform);
                for (int x = 0; x < 3; x++) Txt("Text" + x, texts.transform);
                Img("Lock", slide.transform).SetActive(false);
                Ui("Maze" + i, mazes.transform);
            }

            GameObject map = Ui("MapPanel", null);
            GameObject scroll = Ui("ScrollRect", map.transform, typeof(ScrollRect));
            GameObject content = Ui("Content", Ui("Viewport", scroll.transform).transform);
            // Five maps, each with Paths at child 0 (three path images) and Controls at child 1,
            // which receives the level buttons.
            for (int c = 0; c < 5; c++)
            {
                GameObject shapeMap = Ui("Map" + c, content.transform);
                GameObject paths = Ui("Paths", shapeMap.transform);
                for (int p = 0; p < 3; p++) Img("Path" + p, paths.transform);
                Ui("Controls", shapeMap.transform);
            }

            GameObject achievement = Img("AchievementPanel", null);
            Txt("Title", achievement.transform, "new levels unlocked");
            GameObject star = Ui("Star", achievement.transform);
            Img("Image", star.transform);
            Txt("Count", star.transform);

            // Canvas children in order: Background 0, Back 1, Shop 2, TopPanel 3, BottomPanel 4,
            // Left 5, Right 6, and the panel parents 7 to 9.
            GameObject canvas = Ui("LevelSelectionCanvas", null);
            Transform t = canvas.transform;
            Img("Background", t);
            Btn("Back", t);
            Btn("Shop", t);
            GameObject top = Ui("TopPanel", t);
            foreach (string box in new[] { "Stars", "Options", "Score" })
            {
                // In each top box, Icon is child 0 and Value is child 1. Stars comes first.
                GameObject panel = Img(box, top.transform);
                Img("Icon", panel.transform);
                Txt("Value", panel.transform);
            }
            GameObject bottom = Ui("BottomPanel", t);
            Btn("Back", bottom.transform);
            Img("MiniMaze", bottom.transform);
            GameObject indicators = Ui("Indicators", bottom.transform);
            // Six indicators, one for each distinct category, since two of the eight slides are
            // duplicates.
            for (int i = 0; i < 6; i++)
            {
                GameObject indicator = Ui("Indicator" + i, indicators.transform);
                Img("Dot", indicator.transform);
                Img("Mark", indicator.transform);
            }
            Ui("Progress", bottom.transform, typeof(Slider));
            Btn("Left", t);
            Btn("Right", t);
            for (int i = 0; i < 3; i++) Ui("PanelParent" + i, t);

            // The scene references are handed to LevelSelectionManager before its Awake runs.
            return Script<LevelSelectionManager>(canvas, m =>
            {
                m.SceneEventSystem = events.GetComponent<EventSystem>();
                m.Camera_Light = cameraLight.transform;
                m.CategoryPanel = (RectTransform)categories.transform;
                m.CategoryMazes = mazes.transform;
                m.MapPanel = (RectTransform)map.transform;
                m.AchievementPanel = achievement;
                m.LockRenderer = lockRenderer;
                m.FadePanel = fade;
            });
        }

        // The level selection scene as it is entered: its panels and level buttons, the audio, the scene loaded.
        protected static LevelSelectionManager StartLevelSelection()
        {
            // The options, shop and rate-game prefabs and the level button are registered before
            // the scene loads, so they are ready when the manager creates them.
            RegisterPanels();
            Resources.Register("Prefabs/UI/LevelButton", BuildLevelButton());
            LoadScene("MasterAudio");
            LevelSelectionManager manager = null;
            // The builder runs from the sceneLoaded hook, which is what sets manager.
            LoadScene("LevelSelection", () => manager = BuildLevelSelection());
            GameValues.IsSceneLoaded = true;
            // the carousel on the plane, as after the game's start
            GameValues.LevelCategoryState = 1;
            GameValues.LevelCategory = (int)Geometries.Plane;
            return manager;
        }
        #endregion
    }
}
