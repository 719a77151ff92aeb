/*
 * Runs the level selection scene, which switches between a swipeable carousel of level categories
 * and a scrolling map of level buttons for one category. On start a coroutine chain reads category
 * and level progress through SqliteMethods, fills the category cards and builds buttons on each
 * map. It then waits for the scene-loaded flag and fades in. Swipes in Update and the arrow
 * buttons both go through TransitionCategoryState, which moves the panel and camera between fixed
 * x anchors. GameValues carries the mode, carousel state and chosen category across scene loads,
 * and categoryMode decides when swipes are accepted.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Brirovex;

/// <summary>
/// Depends on a fixed scene hierarchy: many objects are found by child index (background at child
/// 0, top panel at 3, bottom panel at 4, panel hosts at 7 to 9, and numbered children inside each
/// panel). Reordering children in the scene changes what these lookups reach.
/// </summary>
public class LevelSelectionManager : MonoBehaviour
{
    public EventSystem SceneEventSystem;
    /// <summary>
    /// Camera and light move as one transform. Its x follows the carousel at anchor x divided by
    /// -20, and its y switches between -1.4 for categories and 50 for the map.
    /// </summary>
    public Transform Camera_Light;
    public RectTransform CategoryPanel;
    /// <summary>
    /// Holds the 3D category mazes in carousel order, from pyramid_d at child 0 to plane_d at child
    /// 7, as read by SpinCategoryMazes.
    /// </summary>
    public Transform CategoryMazes;
    public RectTransform MapPanel;
    public GameObject AchievementPanel;
    /// <summary>
    /// Turned back on whenever the shop or options panel reports that it has closed.
    /// </summary>
    public GameObject LockRenderer;
    public GameObject FadePanel;
    private GameObject optionsPanel;
    private GameObject shopPanel;
    private GameObject rateGamePanel;
    private GameObject backgroundImage;
    private Button leftButton, rightButton;
    private RectTransform topPanel;
    private RectTransform bottomPanel;
    private Image miniMaze;
    /// <summary>
    /// Category panel rest positions: y 59 when shown and y -950 when hidden. The x is copied from
    /// the panel each time SetCategoryIndicators runs, so the vertical slide happens at the
    /// selected card.
    /// </summary>
    private Vector2 categoryIn, categoryOut;
    /// <summary>
    /// Map panel rest positions, set in MultiCycleStart: y 59 shown, y -950 hidden.
    /// </summary>
    private Vector2 mapIn, mapOut;

    /// <summary>
    /// Filled by LoadCategories. Stars and score are summed over unlocked categories only, while
    /// compCount counts completed levels of every category. The stars drive the 100 and 200
    /// unlocks, and compCount drives the rate prompt.
    /// </summary>
    private float totalScore;
    private int totalStars;
    private int compCount;
    /// <summary>
    /// Stored lock state of the fourth and fifth category entries. LoadCategories clears a flag
    /// when its star threshold is met, and the category button handlers read these flags.
    /// </summary>
    private bool cylindersLocked = true;
    private bool spheresLocked = true;
    /// <summary>
    /// Set when a level load starts, so further level presses are ignored until the scene starts
    /// again.
    /// </summary>
    private bool lockAllControls;
    /// <summary>
    /// Set by LoadCategories when a threshold unlock is due. StartScene then runs ShowAchievements
    /// instead of trying the rate prompt.
    /// </summary>
    private bool showAchievement;
    private bool rateGame;

    //Map Children
    private ScrollRect scrollingMap;
    /// <summary>
    /// Mirrors the map scroll as 0.2 + 0.8 times the scroll fraction; see ScrollValueChanged.
    /// </summary>
    private Slider mapProgressSlider;
    /// <summary>
    /// Images of playable but uncompleted levels on the open map. Each ActivateMap rebuilds it, and
    /// AnimateActiveLevels pulses these images.
    /// </summary>
    private List<Image> animatedControlList;

    //Category Children
    private RectTransform categoryIndicators;
    /// <summary>
    /// True while TransitionCategoryState moves the carousel. Drags, arrow buttons and category
    /// buttons wait for it to clear.
    /// </summary>
    private bool categoryStateChanging;

    /// <summary>
    /// Panel x anchors indexed by LevelCategoryState 0 to 7, built in SetCategoryStates. state_6d
    /// and state_1d are the copies at the two ends used while wrapping.
    /// </summary>
    private Vector2 state_6d;
    private Vector2 state_1;
    private Vector2 state_2;
    private Vector2 state_3;
    private Vector2 state_4;
    private Vector2 state_5;
    private Vector2 state_6;
    private Vector2 state_1d;
    //GameState
    //1D  6  5  4  3  2  1  1D  6
    //-6720 -4800 -2880 -960 960 2880 4800 6720

    private List<LevelCategory> categoryList;
    /// <summary>
    /// One level list per map, in map child order, built by LoadMaps and searched by ActivateMap.
    /// </summary>
    private List<List<LevelSelection>> levelLists;

    //Category Mode Variables
    private Transform outer;
    private Transform inner;
    private float outerZ;
    private float innerZ;
    /// <summary>
    /// Gates swipe input in Update and the maze spin. It is off in map mode and while any overlay
    /// panel is open.
    /// </summary>
    private bool categoryMode;
    /// <summary>
    /// Screen point where the current touch began; Vector2.zero means no touch is being tracked.
    /// </summary>
    private Vector2 touchStartPos;
    /// <summary>
    /// SmoothDamp velocity for the category panel while it follows a drag; camDragVelocity below
    /// plays the same role for the camera.
    /// </summary>
    private Vector3 uiDragVelocity = new Vector3();
    private Vector3 camDragVelocity = new Vector3();
    /// <summary>
    /// Start position minus current touch position, so a finger moving left gives a positive x.
    /// </summary>
    private Vector2 deltaDrag = new Vector2();
    /// <summary>
    /// True once the touch has moved past the horizontal threshold; cleared on release.
    /// </summary>
    private bool dragging;

    private void Awake()
    {
        //Set Screen Sleep
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // The fade panel and its first child are forced fully opaque and then hidden. AwaitStart
        // shows the panel once the scene is ready and StartScene fades it out, so the scene
        // appears from behind a solid cover.
        var fadeColor = FadePanel.GetComponent<Image>().color;
        fadeColor.a = 1f;
        FadePanel.GetComponent<Image>().color = fadeColor;
        var fadeChildColor = FadePanel.transform.GetChild(0).GetComponent<Image>().color;
        fadeChildColor.a = 1f;
        FadePanel.transform.GetChild(0).GetComponent<Image>().color = fadeChildColor;
        FadePanel.SetActive(false);

        // The background starts fully transparent and inactive. FadeInBackground brings it in half
        // a second after StartScene begins.
        backgroundImage = transform.GetChild(0).gameObject;
        var backgroundColor = backgroundImage.GetComponent<Image>().color;
        backgroundColor.a = 0f;
        backgroundImage.GetComponent<Image>().color = backgroundColor;
        backgroundImage.gameObject.SetActive(false);

        //Options Panel
        optionsPanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/OptionsPanel", typeof(GameObject)));
        // Each instantiated panel is parented under a fixed child of this object (7, 8 and 9) with
        // worldPositionStays false, so it takes that host's layout. ForceStart runs right away so
        // each manager is set up before any button can show it.
        optionsPanel.transform.SetParent(transform.GetChild(7), false);
        OptionsManager om = optionsPanel.GetComponent<OptionsManager>();
        om.OptionContext = PlacementContext.LevelSelection;
        om.ForceStart();

        //Shop Panel
        shopPanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/ShopPanel", typeof(GameObject)));
        shopPanel.transform.SetParent(transform.GetChild(8), false);
        ShopManager sm = shopPanel.GetComponent<ShopManager>();
        sm.ShopContext = PlacementContext.LevelSelection;
        sm.ForceStart();

        //Rate Game Panel
        rateGamePanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/RateGamePanel", typeof(GameObject)));
        rateGamePanel.transform.SetParent(transform.GetChild(9), false);
        RateGameManager rgm = rateGamePanel.GetComponent<RateGameManager>();
        rgm.RateGameContext = PlacementContext.LevelSelection;
        rgm.ForceStart();
        // The options manager gets the rate panel instance so it can open it.
        om.RateGamePanel = rateGamePanel;

        topPanel = transform.GetChild(3).GetComponent<RectTransform>();

        bottomPanel = transform.GetChild(4).GetComponent<RectTransform>();
        miniMaze = bottomPanel.GetChild(1).GetComponent<Image>();
        categoryIndicators = bottomPanel.GetChild(2).GetComponent<RectTransform>();

        //Map Mode Setup
        scrollingMap = MapPanel.GetChild(0).GetComponent<ScrollRect>();
        // Every scroll of the map updates the progress slider through ScrollValueChanged.
        scrollingMap.onValueChanged.AddListener(ScrollValueChanged);

        mapProgressSlider = bottomPanel.GetChild(3).GetComponent<Slider>();

        // All mode-specific UI starts hidden. SetMapMode or SetCategoryMode turns on the right set
        // once StartScene runs.
        CategoryPanel.gameObject.SetActive(false);
        MapPanel.gameObject.SetActive(false);
        AchievementPanel.SetActive(false);
        categoryIndicators.gameObject.SetActive(false);
        mapProgressSlider.gameObject.SetActive(false);
        miniMaze.gameObject.SetActive(false);
    }

    private void Start()
    {
        // Started by name. MultiCycleStart fixes the order in which the scene loads.
        StartCoroutine("MultiCycleStart");
    }

    private void Update()
    {
        #region CategoryStateChange
        // Swipes are handled only while categoryMode is true. The achievement, shop, options and
        // rate panels and the switch to the map turn it off, so drags cannot move the carousel
        // behind them.
        if (categoryMode)
        {
            //One Touch
            if (Input.touchCount == 1)
            {
                Touch t = Input.GetTouch(0);

                // With no touch tracked, the first frame with one finger records where the touch
                // began.
                if (touchStartPos == Vector2.zero)
                {
                    touchStartPos = Input.GetTouch(0).position;
                }

                // Until horizontal movement passes GameValues.HorizontalDragThreshold, the touch
                // is not treated as a drag. Small movements therefore leave the panel alone, and
                // taps still reach the buttons.
                if (!dragging)
                {
                    deltaDrag = touchStartPos - t.position;

                    if (Mathf.Abs(deltaDrag.x) > GameValues.HorizontalDragThreshold)
                    {
                        dragging = true;
                    }
                }
                else
                {
                    // While TransitionCategoryState is running, the drag neither updates deltaDrag
                    // nor moves the panel, so the coroutine and the drag never write the position
                    // at the same time.
                    if (!categoryStateChanging)
                    {
                        deltaDrag = touchStartPos - t.position;

                        Vector2 startPos = new Vector2();
                        // The drag is measured from the anchor of the current state. States 0 and
                        // 7 are the end copies (state_6d and state_1d) that
                        // TransitionCategoryState passes through during a wrap.
                        switch (GameValues.LevelCategoryState)
                        {
                            case 0:
                                startPos = state_6d;
                                break;
                            case 1:
                                startPos = state_1;
                                break;
                            case 2:
                                startPos = state_2;
                                break;
                            case 3:
                                startPos = state_3;
                                break;
                            case 4:
                                startPos = state_4;
                                break;
                            case 5:
                                startPos = state_5;
                                break;
                            case 6:
                                startPos = state_6;
                                break;
                            case 7:
                                startPos = state_1d;
                                break;
                        }

                        // The panel follows the finger from its anchor, and the camera follows on
                        // x at a different ratio. For state 3 (x 960) and a drag of 270 pixels to
                        // the left, deltaDrag.x is 270, so the panel target x is 690. The camera
                        // target x is -((960 / 20) - (270 / 27)) = -(48 - 10) = -38, against -48
                        // at rest. SmoothDamp with 0.1 s smoothing eases both objects toward these
                        // targets.
                        CategoryPanel.anchoredPosition = Vector3.SmoothDamp(CategoryPanel.anchoredPosition, new Vector2(startPos.x - deltaDrag.x, startPos.y), ref uiDragVelocity, .1f);
                        var pos = new Vector3(-((startPos.x / 20) - (deltaDrag.x / 27)), Camera_Light.position.y, Camera_Light.position.z);
                        Camera_Light.position = Vector3.SmoothDamp(Camera_Light.position, pos, ref camDragVelocity, 0.1f);
                    }
                }
            }
            else
            {
                // When the finger lifts, or a second finger lands, after a real drag, the swipe
                // direction taken from deltaDrag picks the transition. All tracking state is then
                // reset for the next touch.
                if (dragging && !categoryStateChanging)
                {
                    dragging = false;
                    StartCoroutine(TransitionCategoryState(GameMethods.GetSwipeDirection(deltaDrag, true)));
                    touchStartPos = Vector2.zero;
                    uiDragVelocity = new Vector3(1f, 1f, 1f);
                    camDragVelocity = new Vector3(1f, 1f, 1f);
                    deltaDrag = Vector2.zero;
                }

                //One Finger went down and up quickly or more than one finger was on the scr
                if (touchStartPos != Vector2.zero)
                {
                    touchStartPos = Vector2.zero;
                    uiDragVelocity = new Vector3(1f, 1f, 1f);
                    camDragVelocity = new Vector3(1f, 1f, 1f);
                    deltaDrag = Vector2.zero;
                    dragging = false;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Maps the scroll fraction x (0 to 1) onto the slider as 0.2 + 0.8x, because offSetRatio works
    /// out to 0.2 * (1 - x). At x = 0.5 the ratio is 0.1 and the slider shows 0.6; at x = 0 it
    /// shows 0.2. At x = 1 the inner division gives float infinity, so the ratio becomes 0 and the
    /// slider shows 1. The clamp keeps overscroll within 0.2 to 1.
    /// </summary>
    public void ScrollValueChanged(Vector2 value)
    {
        float offSetRatio = 0.2f / (1f / (1f - Mathf.Clamp01(value.x)));
        mapProgressSlider.value = Mathf.Clamp(value.x + offSetRatio, 0.2f, 1f);
    }

    /// <summary>
    /// Makes the achievement panel fully transparent before it is first shown. The panel image
    /// becomes clear black; for each child that has children, the first child's Image alpha and the
    /// second child's Text alpha are zeroed; each leaf child is treated as a Text. ShowAchievements
    /// later fades these same elements in.
    /// </summary>
    private void FadePanels()
    {
        //Achievement Panel
        AchievementPanel.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < AchievementPanel.transform.childCount; i++)
        {
            var child = AchievementPanel.transform.GetChild(i);
            if (child.childCount > 0)
            {
                for (int j = 0; j < child.childCount; j++)
                {
                    var subChild = child.GetChild(j);
                    switch (j)
                    {
                        case 0:
                            var color = subChild.GetComponent<Image>().color;
                            color.a = 0f;
                            subChild.GetComponent<Image>().color = color;
                            break;
                        case 1:
                            var color1 = subChild.GetComponent<Text>().color;
                            color1.a = 0f;
                            subChild.GetComponent<Text>().color = color1;
                            break;
                    }
                }
            }
            else
            {
                var color = child.GetComponent<Text>().color;
                color.a = 0f;
                child.GetComponent<Text>().color = color;
            }
        }
    }

    /// <summary>
    /// Runs once the scene is ready. It places both panels for the saved mode and sets that mode
    /// up. It then starts the cover fade-out, the maze spin, the background fade and the slide-in
    /// of the top and bottom bars. A pending achievement is shown instead of the rate prompt, so
    /// the two never start together.
    /// </summary>
    private void StartScene()
    {
        switch (GameValues.LevelSelectionMode)
        {
            case LevelSelectionModes.Category:
                MapPanel.anchoredPosition = mapOut;
                CategoryPanel.anchoredPosition = categoryIn;
                SetCategoryMode();
                break;
            case LevelSelectionModes.Map:
                MapPanel.anchoredPosition = mapIn;
                CategoryPanel.anchoredPosition = categoryOut;
                SetMapMode();
                break;
        }

        StartCoroutine(TransitionTools.TransitionFadePanel(false, FadePanel));
        StartCoroutine("SpinCategoryMazes");
        StartCoroutine("FadeInBackground");
        SlideComponentsIn();

        if (showAchievement)
        {
            StartCoroutine("ShowAchievements");
        }
        else
        {
            TryRateGame();
        }
    }

    /// <summary>
    /// Polls GameValues.IsSceneLoaded once per fixed step and gives up after 151 checks, so a flag
    /// that is never set cannot hold the scene back. IsSceneLoadedCheck is raised before polling
    /// starts.
    /// </summary>
    private IEnumerator AwaitStart()
    {
        int count = 0;
        GameValues.IsSceneLoadedCheck = true;
        while (true)
        {
            if (GameValues.IsSceneLoaded || count > 150)
            {
                break;
            }

            count += 1;
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForFixedUpdate();

        //Rotating fade image to load angle
        var overlayImage = FadePanel.transform.GetChild(1);
        // Only the z angle is taken from GameValues.LoadingZ; the overlay keeps its current x and
        // y angles.
        var rotation = new Vector3(overlayImage.eulerAngles.x, overlayImage.eulerAngles.y, GameValues.LoadingZ);
        overlayImage.rotation = Quaternion.Euler(rotation);

        FadePanel.SetActive(true);

        StartScene();
    }

    /// <summary>
    /// The start sequence resets touch state, sets the camera height for the saved mode and hides
    /// the achievement content. It then loads categories, then maps. LoadCategories must finish
    /// first, because LoadMaps indexes categoryList and StartScene needs the anchors it sets. The
    /// last step hands over to AwaitStart without waiting for it.
    /// </summary>
    private IEnumerator MultiCycleStart()
    {
        yield return new WaitForFixedUpdate();

        touchStartPos = Vector2.zero;
        uiDragVelocity = new Vector3(1f, 1f, 1f);
        camDragVelocity = new Vector3(1f, 1f, 1f);
        deltaDrag = Vector2.zero;
        dragging = false;
        // The UI event system and the swipe code use the same distance before treating a touch as
        // a drag.
        SceneEventSystem.pixelDragThreshold = GameValues.HorizontalDragThreshold;

        showAchievement = false;
        cylindersLocked = true;
        spheresLocked = true;

        categoryStateChanging = false;

        //Content Starting Points
        mapIn = new Vector2(0f, 59f);
        mapOut = new Vector2(0f, -950f);

        lockAllControls = false;
        Vector3 camPos = Camera_Light.position;
        // The camera sits at y -1.4 for the carousel and at y 50 for the map. The switch
        // coroutines lerp between these same heights.
        if (GameValues.LevelSelectionMode == LevelSelectionModes.Category)
        {
            camPos.y = -1.4f;
        }
        else
        {
            camPos.y = 50f;
        }
        Camera_Light.position = camPos;

        FadePanels();

        yield return new WaitForFixedUpdate();

        yield return StartCoroutine("LoadCategories");

        yield return StartCoroutine("LoadMaps");

        yield return new WaitForFixedUpdate();

        StartCoroutine("AwaitStart");
    }

    /// <summary>
    /// Delays the background fade so it starts half a second after the cover begins to clear.
    /// </summary>
    private IEnumerator FadeInBackground()
    {
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(TransitionTools.FadeComponent(true, backgroundImage, 30f));
    }

    /// <summary>
    /// Shows the star achievement overlay. It enables the cylinder card at 100 stars and the sphere
    /// card at 200, storing each through SqliteMethods.UnlockCategory. It then fades the overlay
    /// in, holds it three seconds and fades it out. Swiping stays off for the whole sequence and
    /// comes back only in category mode.
    /// </summary>
    private IEnumerator ShowAchievements()
    {
        categoryMode = false;
        AchievementPanel.gameObject.SetActive(true);
        StartCoroutine("SpinAchievementStar");

        var titleColor = AchievementPanel.transform.GetChild(0).GetComponent<Text>().color;
        var starCountText = AchievementPanel.transform.GetChild(1).GetChild(1).GetComponent<Text>();
        var textColor = starCountText.color;

        var alpha = 0.1f;

        //100 stars achievement
        if (totalStars >= 100)
        {
            starCountText.text = "100";
            var button = CategoryPanel.GetChild(4);
            button.GetChild(0).GetComponent<Button>().interactable = true;
            button.GetChild(1).gameObject.SetActive(true);
            button.GetChild(2).gameObject.SetActive(true);
            button.GetChild(3).gameObject.SetActive(false);
            SqliteMethods.UnlockCategory((int)Geometries.Cylinder);
        }

        //200 stars achievement
        if (totalStars >= 200)
        {
            starCountText.text = "200";
            var button = CategoryPanel.GetChild(5);
            button.GetChild(0).GetComponent<Button>().interactable = true;
            button.GetChild(1).gameObject.SetActive(true);
            button.GetChild(2).gameObject.SetActive(true);
            button.GetChild(3).gameObject.SetActive(false);
            SqliteMethods.UnlockCategory((int)Geometries.Sphere);
        }

        yield return new WaitForSeconds(1f);
        // Fades in over ten fixed steps. Alpha runs 0.1, 0.2, ... 1.0 for the title, count text
        // and icon, while the dark background is clamped at 0.9. titleColor and textColor are
        // local copies; their alpha is changed here and written back to the children on each step.
        for (int i = 0; i < 10; i++)
        {
            var contentAlpha = Mathf.Clamp01(alpha);
            var backgroundAlpha = Mathf.Clamp(alpha, 0f, 0.9f);
            titleColor.a = contentAlpha;
            textColor.a = contentAlpha;
            var bgColor = AchievementPanel.GetComponent<Image>().color;
            bgColor.a = backgroundAlpha;
            AchievementPanel.GetComponent<Image>().color = bgColor;
            for (int z = 0; z < AchievementPanel.transform.childCount; z++)
            {
                var child = AchievementPanel.transform.GetChild(z);
                if (child.childCount > 0)
                {
                    for (int s = 0; s < child.childCount; s++)
                    {
                        var subChild = child.GetChild(s);
                        switch (s)
                        {
                            case 0:
                                var color = subChild.GetComponent<Image>().color;

                                color.a = contentAlpha;
                                subChild.GetComponent<Image>().color = color;
                                break;
                            case 1:
                                subChild.GetComponent<Text>().color = textColor;
                                break;
                        }
                    }
                }
                else
                {
                    child.GetComponent<Text>().color = titleColor;
                }
            }
            alpha += 0.1f;
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForSeconds(3f);

        // The fade-out mirrors the fade-in, going from 0.9 down toward 0 over ten steps.
        alpha = 0.9f;
        for (int i = 0; i < 10; i++)
        {
            var contentAlpha = Mathf.Clamp01(alpha);
            var backgroundAlpha = Mathf.Clamp(alpha, 0f, 0.9f);
            titleColor.a = contentAlpha;
            textColor.a = contentAlpha;
            var bgColor = AchievementPanel.GetComponent<Image>().color;
            bgColor.a = backgroundAlpha;
            AchievementPanel.GetComponent<Image>().color = bgColor;
            for (int z = 0; z < AchievementPanel.transform.childCount; z++)
            {
                var child = AchievementPanel.transform.GetChild(z);
                if (child.childCount > 0)
                {
                    for (int s = 0; s < child.childCount; s++)
                    {
                        var subChild = child.GetChild(s);
                        switch (s)
                        {
                            case 0:
                                var color = subChild.GetComponent<Image>().color;

                                color.a = contentAlpha;
                                subChild.GetComponent<Image>().color = color;
                                break;
                            case 1:
                                subChild.GetComponent<Text>().color = textColor;
                                break;
                        }
                    }
                }
                else
                {
                    child.GetComponent<Text>().color = titleColor;
                }
            }
            alpha -= 0.1f;
            yield return new WaitForFixedUpdate();
        }

        // The star spin can be stopped by name because it was started by name.
        StopCoroutine("SpinAchievementStar");
        AchievementPanel.gameObject.SetActive(false);

        //Set categoryMode flag after pan came back to categories
        if (GameValues.LevelSelectionMode == LevelSelectionModes.Category)
        {
            categoryMode = true;
        }
    }

    /// <summary>
    /// Turns the star 0.8 degrees around z on each fixed step until ShowAchievements stops it.
    /// </summary>
    private IEnumerator SpinAchievementStar()
    {
        var star = AchievementPanel.transform.GetChild(1).GetChild(0);
        float x = star.eulerAngles.x;
        float y = star.eulerAngles.y;
        float z = star.eulerAngles.z;
        while (true)
        {
            //Creating new angles because updating the star's eulerAngles does not update its z rotation fast 
            //enough to look continuous, despite returning the same value in the z field
            star.rotation = Quaternion.Euler(x, y, z);

            z += 0.8f;

            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Turns the 3D maze for the current state around its own up axis, only while categoryMode is
    /// true. The step is 15 * fixedDeltaTime degrees per fixed step, which is 15 degrees per
    /// second; it is read once when the coroutine starts. States 1 and 6 turn two mazes each (plane
    /// and plane_d, or pyramid and pyramid_d), so the copy at the wrap end turns along with its
    /// pair.
    /// </summary>
    private IEnumerator SpinCategoryMazes()
    {
        var pyramid_d = CategoryMazes.GetChild(0);
        var plane = CategoryMazes.GetChild(1);
        var disc = CategoryMazes.GetChild(2);
        var cube = CategoryMazes.GetChild(3);
        var cylinder = CategoryMazes.GetChild(4);
        var sphere = CategoryMazes.GetChild(5);
        var pyramid = CategoryMazes.GetChild(6);
        var plane_d = CategoryMazes.GetChild(7);
        float speed = 15f * Time.fixedDeltaTime;

        while (true)
        {
            if (categoryMode)
            {
                switch (GameValues.LevelCategoryState)
                {
                    case 1:
                        plane_d.RotateAround(plane_d.position, plane_d.up, speed);
                        plane.RotateAround(plane.position, plane.up, speed);
                        break;
                    case 2:
                        disc.RotateAround(disc.position, disc.up, speed);
                        break;
                    case 3:
                        cube.RotateAround(cube.position, cube.up, speed);
                        break;
                    case 4:
                        cylinder.RotateAround(cylinder.position, cylinder.up, speed);
                        break;
                    case 5:
                        sphere.RotateAround(sphere.position, sphere.up, speed);
                        break;
                    case 6:
                        pyramid_d.RotateAround(pyramid_d.position, pyramid_d.up, speed);
                        pyramid.RotateAround(pyramid.position, pyramid.up, speed);
                        break;
                }
            }

            yield return new WaitForFixedUpdate();
        }
    }

    #region Main Functions
    /// <summary>
    /// Shows map mode for GameValues.LevelCategory. It swaps the visible panels, turns swiping off
    /// and fills the top counters from that category's stars and score, then ActivateMap reveals
    /// its map. If no category has that id, the counters keep their previous text.
    /// </summary>
    private void SetMapMode()
    {
        CategoryPanel.gameObject.SetActive(false);
        CategoryMazes.gameObject.SetActive(false);
        MapPanel.gameObject.SetActive(true);
        categoryIndicators.gameObject.SetActive(false);
        mapProgressSlider.gameObject.SetActive(true);
        miniMaze.gameObject.SetActive(true);
        categoryMode = false;

        for (int i = 0; i < categoryList.Count; i++)
        {
            if (categoryList[i].Id == GameValues.LevelCategory)
            {
                // ToString("n0") writes the score with group separators and no decimals, matching
                // the category cards.
                topPanel.GetChild(0).GetChild(1).GetComponent<Text>().text = categoryList[i].StarCount.ToString();
                topPanel.GetChild(2).GetChild(1).GetComponent<Text>().text = categoryList[i].TotalScore.ToString("n0");
                break;
            }
        }

        ActivateMap();
    }

    /// <summary>
    /// Shows category mode with the totals summed in LoadCategories. Every map is hidden first,
    /// because ActivateMap turns on only one map; otherwise a map viewed earlier could stay
    /// visible.
    /// </summary>
    private void SetCategoryMode()
    {
        //to reset the maps to first position
        var content = scrollingMap.transform.GetChild(0).GetChild(0);
        for (int i = 0; i < content.childCount; i++)
        {
            content.GetChild(i).gameObject.SetActive(false);
        }

        CategoryPanel.gameObject.SetActive(true);
        CategoryMazes.gameObject.SetActive(true);
        MapPanel.gameObject.SetActive(false);
        categoryIndicators.gameObject.SetActive(true);
        mapProgressSlider.gameObject.SetActive(false);
        miniMaze.gameObject.SetActive(false);
        categoryMode = true;

        topPanel.GetChild(0).GetChild(1).GetComponent<Text>().text = totalStars.ToString();
        topPanel.GetChild(2).GetChild(1).GetComponent<Text>().text = totalScore.ToString("n0");
    }

    //Only Map and Category mode are supported
    private IEnumerator SwitchToMapMode()
    {
        // The saved mode changes first, so panel-closed callbacks already see Map and do not turn
        // swiping back on during the animation.
        GameValues.LevelSelectionMode = LevelSelectionModes.Map;
        categoryMode = false;

        SlideComponentsOut();

        float increment = 0.083333333f;
        float ratio = increment;

        Vector3 currentCam = Camera_Light.position;
        Vector3 targetCam = Camera_Light.position;
        targetCam.y = 50f;

        // Twelve steps of 1/12: ratio goes 1/12, 2/12, ... 12/12, moving the category panel to
        // categoryOut and the camera up to y 50. The exact end position is then set, which removes
        // float drift.
        for (int i = 0; i < 12; i++)
        {
            CategoryPanel.anchoredPosition = Vector2.Lerp(categoryIn, categoryOut, ratio);
            Camera_Light.position = Vector3.Lerp(currentCam, targetCam, ratio);
            ratio += increment;
            yield return new WaitForFixedUpdate();
        }
        CategoryPanel.anchoredPosition = categoryOut;

        // The mode is switched at the midpoint while both panels are off screen. The map then
        // rises from mapOut to mapIn in another twelve steps.
        SetMapMode();
        SlideComponentsIn();

        ratio = increment;

        for (int i = 0; i < 12; i++)
        {
            MapPanel.anchoredPosition = Vector2.Lerp(mapOut, mapIn, ratio);
            ratio += increment;
            yield return new WaitForFixedUpdate();
        }
        MapPanel.anchoredPosition = mapIn;
    }

    /// <summary>
    /// Reverse of SwitchToMapMode. The map drops out, category mode is set up off screen, then the
    /// category panel rises while the camera returns to y -1.4. categoryMode becomes true only
    /// after the last step, so swipes cannot start mid-animation.
    /// </summary>
    private IEnumerator SwitchToCategoryMode()
    {
        GameValues.LevelSelectionMode = LevelSelectionModes.Category;

        SlideComponentsOut();

        float increment = 0.083333333f;
        float ratio = increment;

        for (int i = 0; i < 12; i++)
        {
            MapPanel.anchoredPosition = Vector2.Lerp(mapIn, mapOut, ratio);
            ratio += increment;
            yield return new WaitForFixedUpdate();
        }
        MapPanel.anchoredPosition = mapOut;

        SetCategoryMode();
        SlideComponentsIn();

        ratio = increment;

        Vector3 currentCam = Camera_Light.position;
        Vector3 targetCam = Camera_Light.position;
        targetCam.y = -1.4f;

        for (int i = 0; i < 12; i++)
        {
            CategoryPanel.anchoredPosition = Vector2.Lerp(categoryOut, categoryIn, ratio);
            Camera_Light.position = Vector3.Lerp(currentCam, targetCam, ratio);
            ratio += increment;
            yield return new WaitForFixedUpdate();
        }
        CategoryPanel.anchoredPosition = categoryIn;
        categoryMode = true;
    }

    /// <summary>
    /// Slides the bars to their visible positions: bottom to y -10 and top to y 10, with 12 passed
    /// as the last SlideComponent argument. SlideComponentsOut moves them to -285 and 220. Both
    /// slides start from the bar's current position.
    /// </summary>
    private void SlideComponentsIn()
    {
        StartCoroutine(AnimationTools.SlideComponent(bottomPanel.anchoredPosition, new Vector2(0f, -10f), bottomPanel, 12f));
        StartCoroutine(AnimationTools.SlideComponent(topPanel.anchoredPosition, new Vector2(0f, 10f), topPanel, 12f));
    }

    private void SlideComponentsOut()
    {
        StartCoroutine(AnimationTools.SlideComponent(bottomPanel.anchoredPosition, new Vector2(0f, -285f), bottomPanel, 12f));
        StartCoroutine(AnimationTools.SlideComponent(topPanel.anchoredPosition, new Vector2(0f, 220f), topPanel, 12f));
    }
    #endregion

    #region Category Mode Functions
    /// <summary>
    /// Reads every category through SqliteMethods.GetLevelCategories and fills the card for list
    /// entry i in CategoryPanel child i + 1, handling one entry per fixed step. It also sums the
    /// totals shown in category mode. Afterwards it works out which unlocks are due, and
    /// SetCategoryStates places the panel and camera.
    /// </summary>
    private IEnumerator LoadCategories()
    {
        categoryList = SqliteMethods.GetLevelCategories();
        totalScore = 0;
        totalStars = 0;
        compCount = 0;

        for (int i = 0; i < categoryList.Count; i++)
        {
            LevelCategory cat = categoryList[i];
            compCount += cat.CompCount;
            int childId = i + 1;
            Transform texts = null;

            if (i < 5)
            {
                texts = CategoryPanel.GetChild(childId).GetChild(2);
            }

            // Each card's texts child shows completed/total at child 0 (for example 12/40), the
            // star count at child 1 and the score at child 2.
            switch (i)
            {
                case 0:
                    //First Category is Fixed
                    texts.GetChild(0).GetComponent<Text>().text = cat.CompCount + "/" + cat.LevelCount;
                    texts.GetChild(1).GetComponent<Text>().text = cat.StarCount.ToString();
                    texts.GetChild(2).GetComponent<Text>().text = cat.TotalScore.ToString("n0");
                    totalScore += cat.TotalScore;
                    totalStars += cat.StarCount;

                    // The first category's figures are also written to CategoryPanel child 7, a
                    // second card for the same category, so both copies show the same numbers.
                    var child = CategoryPanel.GetChild(7).GetChild(2);
                    child.GetChild(0).GetComponent<Text>().text = cat.CompCount + "/" + cat.LevelCount;
                    child.GetChild(1).GetComponent<Text>().text = cat.StarCount.ToString();
                    child.GetChild(2).GetComponent<Text>().text = cat.TotalScore.ToString("n0");
                    break;
                case 1:
                case 2:
                    //Second and Third Fixed  
                    texts.GetChild(0).GetComponent<Text>().text = cat.CompCount + "/" + cat.LevelCount;
                    texts.GetChild(1).GetComponent<Text>().text = cat.StarCount.ToString();
                    texts.GetChild(2).GetComponent<Text>().text = cat.TotalScore.ToString("n0");
                    totalScore += cat.TotalScore;
                    totalStars += cat.StarCount;
                    break;
                case 3:
                case 4:
                    //Cylinders and Spheres Lockable  
                    if (cat.IsLocked && !GameValues.UnlockAllLevels)
                    {
                        CategoryPanel.GetChild(childId).GetChild(1).gameObject.SetActive(false);
                        texts.gameObject.SetActive(false);
                        CategoryPanel.GetChild(childId).GetChild(3).gameObject.SetActive(true);
                    }
                    else
                    {
                        texts.GetChild(0).GetComponent<Text>().text = cat.CompCount + "/" + cat.LevelCount;
                        texts.GetChild(1).GetComponent<Text>().text = cat.StarCount.ToString();
                        texts.GetChild(2).GetComponent<Text>().text = cat.TotalScore.ToString("n0");
                        totalScore += cat.TotalScore;
                        totalStars += cat.StarCount;
                    }

                    //Set Locked variable in LevelSelectionManager
                    if (i == 3)
                    {
                        cylindersLocked = cat.IsLocked;
                    }
                    else
                    {
                        spheresLocked = cat.IsLocked;
                    }

                    break;
            }
            yield return new WaitForFixedUpdate();
        }

        // Unlocks come from the star total of unlocked categories: cylinders at 100 and spheres at
        // 200. For example, 150 stars with both locked unlocks cylinders only. Only the flags
        // change here; ShowAchievements, started from StartScene because showAchievement is set,
        // updates the cards and stores the unlock.
        if (!GameValues.UnlockAllLevels)
        {
            if (cylindersLocked && totalStars >= 100)
            {
                //If achieved 100 stars unlock cylinders
                cylindersLocked = false;
                showAchievement = true;
            }
            if (spheresLocked && totalStars >= 200)
            {
                //If achieved 200 stars unlock spheres
                spheresLocked = false;
                showAchievement = true;
            }
        }

        yield return new WaitForFixedUpdate();

        SetCategoryStates();
    }

    /// <summary>
    /// Builds the eight x anchors the carousel moves between, 1920 units apart, keeping the panel's
    /// current y. It then puts the panel and camera on the anchor for
    /// GameValues.LevelCategoryState, with the camera x set to the anchor x divided by -20. For
    /// example, state 1 at 4800 gives -240 and state 4 at -960 gives 48. For states outside 1 to 6,
    /// neither position changes.
    /// </summary>
    private void SetCategoryStates()
    {
        state_6d = new Vector2(6720, CategoryPanel.anchoredPosition.y);
        state_1 = new Vector2(4800, CategoryPanel.anchoredPosition.y);
        state_2 = new Vector2(2880, CategoryPanel.anchoredPosition.y);
        state_3 = new Vector2(960, CategoryPanel.anchoredPosition.y);
        state_4 = new Vector2(-960, CategoryPanel.anchoredPosition.y);
        state_5 = new Vector2(-2880, CategoryPanel.anchoredPosition.y);
        state_6 = new Vector2(-4800, CategoryPanel.anchoredPosition.y);
        state_1d = new Vector2(-6720, CategoryPanel.anchoredPosition.y);

        float x = Camera_Light.position.x;
        float y = Camera_Light.position.y;
        float z = Camera_Light.position.z;

        switch (GameValues.LevelCategoryState)
        {
            case 1:
                CategoryPanel.anchoredPosition = state_1;
                x = -(state_1.x / 20);
                break;
            case 2:
                CategoryPanel.anchoredPosition = state_2;
                x = -(state_2.x / 20);
                break;
            case 3:
                CategoryPanel.anchoredPosition = state_3;
                x = -(state_3.x / 20);
                break;
            case 4:
                CategoryPanel.anchoredPosition = state_4;
                x = -(state_4.x / 20);
                break;
            case 5:
                CategoryPanel.anchoredPosition = state_5;
                x = -(state_5.x / 20);
                break;
            case 6:
                CategoryPanel.anchoredPosition = state_6;
                x = -(state_6.x / 20);
                break;
        }

        Camera_Light.position = new Vector3(x, y, z);

        SetCategoryIndicators();
    }

    /// <summary>
    /// Marks the indicator for the current state. Child 1 of every indicator is hidden, then child
    /// 1 of indicator (state - 1) is shown, clamped to 0..5: state 0 gives index 0 and state 7
    /// gives 5. It also refreshes categoryIn and categoryOut from the panel's current x for the
    /// next mode switch.
    /// </summary>
    private void SetCategoryIndicators()
    {
        for (int i = 0; i < categoryIndicators.childCount; i++)
        {
            var child = categoryIndicators.GetChild(i);
            for (int j = 0; j < child.transform.childCount; j++)
            {
                if (j == 1)
                {
                    child.GetChild(j).gameObject.SetActive(false);
                }
            }
        }

        var index = GameValues.LevelCategoryState - 1;
        if (index < 0)
        {
            index = 0;
        }
        else if (index > 5)
        {
            index = 5;
        }

        var selChild = categoryIndicators.GetChild(index);
        selChild.GetChild(1).gameObject.SetActive(true);

        categoryIn = new Vector2(CategoryPanel.anchoredPosition.x, 59f);
        categoryOut = new Vector2(CategoryPanel.anchoredPosition.x, -950f);
    }

    /// <summary>
    /// Moves the carousel one state left or right, lerping panel and camera together;
    /// MoveDirections.None does nothing. Left lowers GameValues.LevelCategoryState by one and right
    /// raises it. categoryStateChanging stays true throughout, so Update, the arrow buttons and the
    /// category buttons leave the panel alone.
    /// </summary>
    private IEnumerator TransitionCategoryState(MoveDirections direction)
    {
        if (direction != MoveDirections.None)
        {
            categoryStateChanging = true;

            Vector2 currPos = CategoryPanel.anchoredPosition;
            Vector3 currentCam = Camera_Light.position;

            // state_1 is kept as the target only when the current state has no case for the chosen
            // direction.
            Vector2 targetState = state_1;
            bool repeatStates = false;

            // Moving right from 6 or left from 1 wraps. The panel first slides to the end copy
            // (state_1d or state_6d), then jumps to the matching real anchor. For example, state 6
            // moving right goes to -6720 and the state becomes 7. It is then reset to state 1 at
            // 4800, with the camera at -240.
            if (GameValues.LevelCategoryState == 6 && direction == MoveDirections.Right)
            {
                repeatStates = true;
            }
            else if (GameValues.LevelCategoryState == 1 && direction == MoveDirections.Left)
            {
                repeatStates = true;
            }

            if (direction == MoveDirections.Left)
            {
                switch (GameValues.LevelCategoryState)
                {
                    case 1:
                        targetState = state_6d;
                        break;
                    case 2:
                        targetState = state_1;
                        break;
                    case 3:
                        targetState = state_2;
                        break;
                    case 4:
                        targetState = state_3;
                        break;
                    case 5:
                        targetState = state_4;
                        break;
                    case 6:
                        targetState = state_5;
                        break;
                    case 7:
                        targetState = state_6;
                        break;
                }
                GameValues.LevelCategoryState -= 1;
            }
            else if (direction == MoveDirections.Right)
            {
                switch (GameValues.LevelCategoryState)
                {
                    case 0:
                        targetState = state_1;
                        break;
                    case 1:
                        targetState = state_2;
                        break;
                    case 2:
                        targetState = state_3;
                        break;
                    case 3:
                        targetState = state_4;
                        break;
                    case 4:
                        targetState = state_5;
                        break;
                    case 5:
                        targetState = state_6;
                        break;
                    case 6:
                        targetState = state_1d;
                        break;
                }
                GameValues.LevelCategoryState += 1;
            }

            Vector3 targetCam = new Vector3(-(targetState.x / 20), Camera_Light.position.y, Camera_Light.position.z);

            // The step count grows with distance, ten steps per 1920 units. One full state away, a
            // distance of 1920 gives 10 steps of 0.1. After a drag that already covered 960 units,
            // the remaining distance gives 5 steps of 0.2. Below 192 units the count is 0, the
            // loop does not run, and the panel is set straight to the target.
            float distance = (targetState - currPos).magnitude;
            float distanceRatio = distance / 1920.0f;
            int steps = (int)(distanceRatio * 10.0f);
            float increment = 1f / steps;
            float ratio = increment;

            //Lerp will lock up on spot so manually decrement one step
            steps -= 1;

            //play the swipe sound
            var audio = CategoryPanel.GetComponent<AudioSource>();
            //Needs to be set here cz it's refreshed after every scene
            audio.volume = GameValues.SoundVolume;
            audio.Play();

            // With one step removed, ratio reaches 0.9 on a 10-step move, and the assignments
            // after the loop complete the last step at once.
            for (int i = 0; i < steps; i++)
            {
                CategoryPanel.anchoredPosition = Vector2.Lerp(currPos, targetState, ratio);
                Camera_Light.position = Vector3.Lerp(currentCam, targetCam, ratio);
                ratio += increment;
                yield return new WaitForFixedUpdate();
            }
            CategoryPanel.anchoredPosition = targetState;
            Camera_Light.position = targetCam;

            if (repeatStates)
            {
                //Set 1D and 6 back to 1 and 6
                if (direction == MoveDirections.Right)
                {
                    GameValues.LevelCategoryState = 1;
                    CategoryPanel.anchoredPosition = state_1;
                    Camera_Light.position = new Vector3(-(state_1.x / 20), Camera_Light.position.y, Camera_Light.position.z);
                }
                else if (direction == MoveDirections.Left)
                {
                    GameValues.LevelCategoryState = 6;
                    CategoryPanel.anchoredPosition = state_6;
                    Camera_Light.position = new Vector3(-(state_6.x / 20), Camera_Light.position.y, Camera_Light.position.z);
                }
            }

            // Indicators and categoryIn/categoryOut are refreshed after any wrap reset, so they
            // match the final anchor.
            SetCategoryIndicators();
            categoryStateChanging = false;
        }

        yield return null;
    }

    /// <summary>
    /// Presses are ignored while dragging or during a transition. Ids 5 and 6 are tied to
    /// cylindersLocked and spheresLocked: while one of them is locked and not all levels are
    /// unlocked, the shop opens at state 4 instead. GameValues.LevelCategory is set before
    /// SwitchToMapMode, which reads it through SetMapMode and ActivateMap.
    /// </summary>
    public void CategoryBtnClicked(int categoryId)
    {
        if (dragging || categoryStateChanging)
        {
            return;
        }

        if (!GameValues.UnlockAllLevels)
        {
            //If clicking on Cylinders or Spheres while locked show shop panel
            if (categoryId == 5 && cylindersLocked)
            {
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
                ShowShopPanelExplicit(4);
                return;
            }
            else if (categoryId == 6 && spheresLocked)
            {
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
                ShowShopPanelExplicit(4);
                return;
            }
        }

        GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound5);

        GameValues.LevelCategory = categoryId;
        StartCoroutine("SwitchToMapMode");
    }

    /// <summary>
    /// Uses the same drag guard and shop redirect as CategoryBtnClicked but skips the
    /// UnlockAllLevels check. It does nothing when the category is not locked.
    /// </summary>
    public void LockedCategoryBtnClicked(int categoryId)
    {
        if (dragging || categoryStateChanging)
        {
            return;
        }

        //If clicking on Cylinders or Spheres while locked show shop panel
        if (categoryId == 5 && cylindersLocked)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
            ShowShopPanelExplicit(4);
            return;
        }
        else if (categoryId == 6 && spheresLocked)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
            ShowShopPanelExplicit(4);
            return;
        }
    }
    #endregion

    #region Map Mode Functions
    /// <summary>
    /// Visits each map under the scroll content in child order and loads the levels of the category
    /// at the same index in categoryList. categoryList therefore needs at least as many entries as
    /// there are maps, in the same order. Each map is active while its paths and buttons are built
    /// and hidden again afterwards, with one fixed step between the stages.
    /// </summary>
    private IEnumerator LoadMaps()
    {
        levelLists = new List<List<LevelSelection>>();

        Transform content = scrollingMap.transform.GetChild(0).GetChild(0);
        for (int i = 0; i < content.childCount; i++)
        {
            var map = content.GetChild(i);
            map.gameObject.SetActive(true);
            var tempList = SqliteMethods.GetLevelSelection(categoryList[i].Id);
            levelLists.Add(tempList);

            LoadMapPaths(tempList, map.GetChild(0));
            yield return new WaitForFixedUpdate();
            LoadLevels(tempList, map.GetChild(1));
            yield return new WaitForFixedUpdate();

            map.gameObject.gameObject.SetActive(false);
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// Colours one map's path segments, where segment i follows level i. A segment turns blueColor
    /// when levels i and i + 1 are both completed, and greyColor (white) when only level i is;
    /// otherwise it keeps its prefab colour. With all levels unlocked, every segment starts as
    /// greyColor. The inner loop only acts when j equals i, so segments past the last level are
    /// left alone by it.
    /// </summary>
    private void LoadMapPaths(List<LevelSelection> levelList, Transform paths)
    {
        Color greyColor = new Color(1f, 1f, 1f, 1f);
        Color blueColor = GameMethods.GetBlueThemeColor();

        for (int i = 0; i < paths.childCount; i++)
        {
            if (GameValues.UnlockAllLevels)
            {
                paths.GetChild(i).GetComponent<Image>().color = greyColor;
            }

            for (int j = 0; j < levelList.Count; j++)
            {
                if (i == j)
                {
                    if (levelList[j].IsCompleted)
                    {
                        if (levelList[j + 1].IsCompleted)
                        {
                            paths.GetChild(i).GetComponent<Image>().color = blueColor;
                        }
                        else
                        {
                            paths.GetChild(i).GetComponent<Image>().color = greyColor;
                        }
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Creates one LevelButton prefab per level under the controls transform, in list order, placed
    /// by GetControlPosition; the category comes from the first level, so the list must not be
    /// empty. A level is playable when it is completed, when ReqLvlId is 0, or when the level with
    /// that id in the same list is completed. A ReqLvlId missing from the list leaves the level
    /// locked. The number shown is the level's position in the list plus one, not level.Id.
    /// </summary>
    private void LoadLevels(List<LevelSelection> levelList, Transform controls)
    {
        int categoryId = levelList[0].Category;
        int levelId = 1;
        for (int i = 0; i < levelList.Count; i++)
        {
            LevelSelection level = levelList[i];
            bool isActive = false;

            if (level.IsCompleted)
            {
                isActive = true;
            }
            //If level is not completed check for previous level
            else
            {
                if (level.ReqLvlId == 0)
                {
                    isActive = true;
                }
                else
                {
                    foreach (var control in levelList)
                    {
                        if (control.Id == level.ReqLvlId)
                        {
                            isActive = control.IsCompleted;
                            break;
                        }
                    }
                }
            }

            //Position and activate button
            GameObject control_obj = (GameObject)Instantiate(Resources.Load("Prefabs/UI/LevelButton", typeof(GameObject)));
            control_obj.transform.SetParent(controls, false);
            RectTransform control_rect = control_obj.GetComponent<RectTransform>();
            control_rect.anchoredPosition = GetControlPosition(categoryId, levelId);

            if (isActive || GameValues.UnlockAllLevels)
            {
                // Child 0's tint shows the state: white when playable and the blue theme colour
                // when completed. Child 1 appears when WarpUsed is set, child 2 holds the stars,
                // child 3 the number, and child 4 the clickable button.
                var locked_img = control_obj.transform.GetChild(0);
                Image img = locked_img.GetComponent<Image>();
                img.color = new Color(1f, 1f, 1f, 1f);

                if (level.IsCompleted)
                {
                    var unlocked_img = control_obj.transform.GetChild(2);

                    if (level.StarCount > 0)
                    {
                        // At most three stars are shown, so a StarCount of 5 still turns on only
                        // children 0 to 2.
                        for (int s = 0; s < level.StarCount; s++)
                        {
                            if (s > 2)
                            {
                                break;
                            }
                            unlocked_img.GetChild(s).gameObject.SetActive(true);
                        }
                    }

                    control_obj.transform.GetChild(0).GetComponent<Image>().color = GameMethods.GetBlueThemeColor();
                }

                if (level.WarpUsed)
                {
                    control_obj.transform.GetChild(1).gameObject.SetActive(true);
                }

                var button_trans = control_obj.transform.GetChild(4);
                button_trans.gameObject.SetActive(true);
                // level is declared inside the loop body, so each listener captures its own level
                // and passes that level's Id.
                button_trans.GetComponent<Button>().onClick.AddListener(() => LevelBtnClicked(level.Id));
            }

            var levelNumberText = control_obj.transform.GetChild(3).GetComponent<Text>();
            levelNumberText.text = levelId.ToString();
            levelId += 1;
        }
    }

    /// <summary>
    /// Returns the button position for level number levelId on the map of categoryId, using the
    /// fixed tables for categories 2 to 6. Any other category yields (0, 0).
    /// </summary>
    private Vector2 GetControlPosition(int categoryId, int levelId)
    {
        switch (categoryId)
        {
            case 2:
                return GetPlaneButtonPosition(levelId);
            case 3:
                return GetDiscButtonPosition(levelId);
            case 4:
                return GetCubeButtonPosition(levelId);
            case 5:
                return GetCylinderButtonPosition(levelId);
            case 6:
                return GetSphereButtonPosition(levelId);
        }

        return new Vector2(0, 0);
    }

    /// <summary>
    /// Fixed layout table for one map; numbers outside 1 to 40 fall through to (0, 0). The other
    /// four tables work the same way.
    /// </summary>
    private Vector2 GetPlaneButtonPosition(int id)
    {
        switch (id)
        {
            case 1:
                return new Vector2(-2405, 0.0f);
            case 2:
                return new Vector2(-2405, -286.0f);
            case 3:
                return new Vector2(-2102, -286.0f);
            case 4:
                return new Vector2(-2102, 288.0f);
            case 5:
                return new Vector2(-1799, 288.0f);
            case 6:
                return new Vector2(-1799, -286.0f);
            case 7:
                return new Vector2(-1292, -286.0f);
            case 8:
                return new Vector2(-1292, 0.0f);
            case 9:
                return new Vector2(-1595, 0.0f);

            case 10:
                return new Vector2(-1295, 288.0f);
            case 11:
                return new Vector2(-978, 288.0f);
            case 12:
                return new Vector2(-978, -286.0f);
            case 13:
                return new Vector2(-685, -286.0f);
            case 14:
                return new Vector2(-685, 288.0f);
            case 15:
                return new Vector2(-381, 288.0f);
            case 16:
                return new Vector2(-77, 0f);
            case 17:
                return new Vector2(-381, 0f);
            case 18:
                return new Vector2(-77f, -286f);

            case 19:
                return new Vector2(231, -286.0f);
            case 20:
                return new Vector2(231, 0.0f);
            case 21:
                return new Vector2(-77, 288.0f);
            case 22:
                return new Vector2(410, 288);
            case 23:
                return new Vector2(897.0f, 288);
            case 24:
                return new Vector2(585.0f, 0);
            case 25:
                return new Vector2(585, -286);
            case 26:
                return new Vector2(897, -286);
            case 27:
                return new Vector2(1200, 0);
            case 28:
                return new Vector2(897, 0.0f);
            case 29:
                return new Vector2(1200, 288);
            case 30:
                return new Vector2(1505, 288);
            case 31:
                return new Vector2(1505, -286);
            case 32:
                return new Vector2(1815, -286);
            case 33:
                return new Vector2(1815, 288);
            case 34:
                return new Vector2(2125, 288);
            case 35:
                return new Vector2(2435, 0);
            case 36:
                return new Vector2(2125, 0);
            case 37:
                return new Vector2(2125, -286);
            case 38:
                return new Vector2(2764, -286.0f);
            case 39:
                return new Vector2(2764, 0.0f);
            case 40:
                return new Vector2(2764, 288);
        }

        return new Vector2(0, 0);
    }

    private Vector2 GetDiscButtonPosition(int id)
    {
        switch (id)
        {
            case 1:
                return new Vector2(-2229, 0);
            case 2:
                return new Vector2(-1976, 0);
            case 3:
                return new Vector2(-2229, -286);
            case 4:
                return new Vector2(-2483, 0);
            case 5:
                return new Vector2(-2229, 288);
            case 6:
                return new Vector2(-1687, 288);
            case 7:
                return new Vector2(-1687, 0);
            case 8:
                return new Vector2(-1687, -286);
            case 9:
                return new Vector2(-1433, -286);
            case 10:
                return new Vector2(-1180, 0);
            case 11:
                return new Vector2(-1433, 288);
            case 12:
                return new Vector2(-639, 288);
            case 13:
                return new Vector2(-892, 0);
            case 14:
                return new Vector2(-639, -286);
            case 15:
                return new Vector2(-385, -286);
            case 16:
                return new Vector2(-385, 0);
            case 17:
                return new Vector2(-385, 288);
            case 18:
                return new Vector2(-96, 288);
            case 19:
                return new Vector2(-96, 0);
            case 20:
                return new Vector2(157, -286);
            case 21:
                return new Vector2(157, 288);
            case 22:
                return new Vector2(410, 0);
            case 23:
                return new Vector2(410, -286);
            case 24:
                return new Vector2(699, -286);
            case 25:
                return new Vector2(699, 0);
            case 26:
                return new Vector2(699, 288);
            case 27:
                return new Vector2(953, 288);
            case 28:
                return new Vector2(1206, 0);
            case 29:
                return new Vector2(953, -286);
            case 30:
                return new Vector2(1748, -286);
            case 31:
                return new Vector2(1494, 0);
            case 32:
                return new Vector2(1748, 288);
            case 33:
                return new Vector2(2002, 288);
            case 34:
                return new Vector2(2002, 0);
            case 35:
                return new Vector2(2002, -286);
            case 36:
                return new Vector2(2547, -286);
            case 37:
                return new Vector2(2800, 0);
            case 38:
                return new Vector2(2547, 288);
            case 39:
                return new Vector2(2292, 0);
            case 40:
                return new Vector2(2547, 0);
        }

        return new Vector2(0, 0);
    }

    private Vector2 GetCubeButtonPosition(int id)
    {
        switch (id)
        {
            case 1:
                return new Vector2(-2394, -286);
            case 2:
                return new Vector2(-2394, 288);
            case 3:
                return new Vector2(-1834, 288);
            case 4:
                return new Vector2(-1834, 1);
            case 5:
                return new Vector2(-2119, 1);
            case 6:
                return new Vector2(-2119, -286);
            case 7:
                return new Vector2(-1569, -286);
            case 8:
                return new Vector2(-1569, 1);
            case 9:
                return new Vector2(-1296, 1);
            case 10:
                return new Vector2(-1296, 288);
            case 11:
                return new Vector2(-1021, 288);
            case 12:
                return new Vector2(-1021, -286);
            case 13:
                return new Vector2(-472, -286);
            case 14:
                return new Vector2(-472, 1);
            case 15:
                return new Vector2(-748, 1);
            case 16:
                return new Vector2(-748, 288);
            case 17:
                return new Vector2(-199, 288);
            case 18:
                return new Vector2(-199, 1);
            case 19:
                return new Vector2(74, 1);
            case 20:
                return new Vector2(74, -286);
            case 21:
                return new Vector2(349, -286);
            case 22:
                return new Vector2(349, 288);
            case 23:
                return new Vector2(624, 288);
            case 24:
                return new Vector2(624, 1);
            case 25:
                return new Vector2(897, 1);
            case 26:
                return new Vector2(897, 288);
            case 27:
                return new Vector2(1171, 288);
            case 28:
                return new Vector2(1171, -286);
            case 29:
                return new Vector2(1719, -286);
            case 30:
                return new Vector2(1719, 1);
            case 31:
                return new Vector2(1444, 1);
            case 32:
                return new Vector2(1444, 288);
            case 33:
                return new Vector2(1993, 288);
            case 34:
                return new Vector2(1993, 1);
            case 35:
                return new Vector2(2268, 1);
            case 36:
                return new Vector2(2268, -286);
            case 37:
                return new Vector2(2815, -286);
            case 38:
                return new Vector2(2815, 288);
            case 39:
                return new Vector2(2541, 288);
            case 40:
                return new Vector2(2541, 1);
        }

        return new Vector2(0, 0);
    }

    private Vector2 GetCylinderButtonPosition(int id)
    {
        switch (id)
        {
            case 1:
                return new Vector2(-2254, -286);
            case 2:
                return new Vector2(-2401, 1);
            case 3:
                return new Vector2(-2254, 288);
            case 4:
                return new Vector2(-2103, 1);
            case 5:
                return new Vector2(-1956, -286);
            case 6:
                return new Vector2(-1804, 0);
            case 7:
                return new Vector2(-1956, 288);
            case 8:
                return new Vector2(-1515, 288);
            case 9:
                return new Vector2(-1515, 1);
            case 10:
                return new Vector2(-1228, 1);
            case 11:
                return new Vector2(-1228, -286);
            case 12:
                return new Vector2(-939, -286);
            case 13:
                return new Vector2(-939, 1);
            case 14:
                return new Vector2(-648, 1);
            case 15:
                return new Vector2(-648, 288);
            case 16:
                return new Vector2(-360, 288);
            case 17:
                return new Vector2(-360, -286);
            case 18:
                return new Vector2(-72, -286);
            case 19:
                return new Vector2(-72, 288);
            case 20:
                return new Vector2(218, 288);
            case 21:
                return new Vector2(218, 1);
            case 22:
                return new Vector2(508, 1);
            case 23:
                return new Vector2(508, -286);
            case 24:
                return new Vector2(1085, -286);
            case 25:
                return new Vector2(1085, 1);
            case 26:
                return new Vector2(797, 1);
            case 27:
                return new Vector2(797, 288);
            case 28:
                return new Vector2(1373, 288);
            case 29:
                return new Vector2(1373, -286);
            case 30:
                return new Vector2(1665, -286);
            case 31:
                return new Vector2(1665, 288);
            case 32:
                return new Vector2(1952, 288);
            case 33:
                return new Vector2(1952, -286);
            case 34:
                return new Vector2(2393, -286);
            case 35:
                return new Vector2(2243, 1);
            case 36:
                return new Vector2(2393, 288);
            case 37:
                return new Vector2(2539, 1);
            case 38:
                return new Vector2(2693, -286);
            case 39:
                return new Vector2(2840, 1);
            case 40:
                return new Vector2(2693, 288);
        }

        return new Vector2(0, 0);
    }

    private Vector2 GetSphereButtonPosition(int id)
    {
        switch (id)
        {
            case 1:
                return new Vector2(-2152, 0);
            case 2:
                return new Vector2(-2152, -286);
            case 3:
                return new Vector2(-2405, 0);
            case 4:
                return new Vector2(-2152, 288);
            case 5:
                return new Vector2(-1900, 0);
            case 6:
                return new Vector2(-1900, -286);
            case 7:
                return new Vector2(-1361, -286);
            case 8:
                return new Vector2(-1107, 0);
            case 9:
                return new Vector2(-1361, 0);
            case 10:
                return new Vector2(-1615, 0);
            case 11:
                return new Vector2(-1361, 288);
            case 12:
                return new Vector2(-568, 288);
            case 13:
                return new Vector2(-314, 0);
            case 14:
                return new Vector2(-568, 0);
            case 15:
                return new Vector2(-822, 0);
            case 16:
                return new Vector2(-568, -286);
            case 17:
                return new Vector2(221, -286);
            case 18:
                return new Vector2(-34, 0);
            case 19:
                return new Vector2(-34, 288);
            case 20:
                return new Vector2(221, 288);
            case 21:
                return new Vector2(473, 0);
            case 22:
                return new Vector2(473, -286);
            case 23:
                return new Vector2(756, -286);
            case 24:
                return new Vector2(756, 0);
            case 25:
                return new Vector2(1010, 288);
            case 26:
                return new Vector2(1264, 288);
            case 27:
                return new Vector2(1264, 0);
            case 28:
                return new Vector2(1010, -286);
            case 29:
                return new Vector2(1800, -286);
            case 30:
                return new Vector2(1800, 0);
            case 31:
                return new Vector2(1546, 0);
            case 32:
                return new Vector2(1800, 288);
            case 33:
                return new Vector2(2053, 0);
            case 34:
                return new Vector2(2053, -286);
            case 35:
                return new Vector2(2335, -286);
            case 36:
                return new Vector2(2335, 0);
            case 37:
                return new Vector2(2590, 288);
            case 38:
                return new Vector2(2843, 0);
            case 39:
                return new Vector2(2590, -286);
            case 40:
                return new Vector2(2590, 0);
        }

        return new Vector2(0, 0);
    }

    /// <summary>
    /// Reveals the map for GameValues.LevelCategory. It finds that category's list by its first
    /// level's category and shows content child categoryId - 2. It collects the images of playable,
    /// uncompleted levels, scrolls to the highest completed difficulty, starts the pulse and sets
    /// the mini maze sprite. Only the first matching list is used.
    /// </summary>
    private void ActivateMap()
    {
        animatedControlList = new List<Image>();

        // Starts at 1, so with nothing completed the map opens at its beginning. For example,
        // completed levels of difficulty 1 and 3 give 3.
        int highestCompleteDifficulty = 1;

        for (int i = 0; i < levelLists.Count; i++)
        {
            List<LevelSelection> list = levelLists[i];
            if (list[0].Category == GameValues.LevelCategory)
            {
                int categoryId = list[0].Category;
                Transform content = scrollingMap.transform.GetChild(0).GetChild(0);
                int index = categoryId - 2;
                var map = content.GetChild(index);
                map.gameObject.SetActive(true);

                for (int j = 0; j < list.Count; j++)
                {
                    LevelSelection level = list[j];

                    bool isActive = false;
                    if (level.ReqLvlId == 0)
                    {
                        isActive = true;
                    }
                    else
                    {
                        for (int k = 0; k < list.Count; k++)
                        {
                            if (list[k].Id == level.ReqLvlId)
                            {
                                isActive = list[k].IsCompleted;
                                break;
                            }
                        }
                    }

                    if (isActive || GameValues.UnlockAllLevels)
                    {
                        if (!level.IsCompleted)
                        {
                            // This relies on map child 1 holding the level buttons in the order
                            // LoadLevels created them, so index j reaches level j's button.
                            var button = map.GetChild(1).GetChild(j).GetChild(0);
                            Image levelImg = button.GetComponent<Image>();
                            animatedControlList.Add(levelImg);
                        }
                    }

                    if (level.IsCompleted)
                    {
                        if (level.Difficulty > highestCompleteDifficulty)
                        {
                            highestCompleteDifficulty = level.Difficulty;
                        }
                    }
                }

                SetScrollPosition(highestCompleteDifficulty);
                StartCoroutine("AnimateActiveLevels");

                var geometry = (Geometries)categoryId;
                miniMaze.sprite = GameMethods.GetMazeSprite(geometry);
                break;
            }
        }
    }

    /// <summary>
    /// Scrolls the map to the section for a difficulty. Difficulties 1 to 4 set the content x to 0,
    /// -1208, -2416 or -3625 and the scroll fraction to 0, 0.25, 0.5 or 0.75. The slider uses the
    /// same 0.2 + 0.8x mapping as ScrollValueChanged, giving 0.2, 0.4, 0.6 or 0.8. Any other
    /// difficulty leaves the content where it is and sets the slider to 0.2.
    /// </summary>
    private void SetScrollPosition(int maxDifficulty)
    {
        Transform content = scrollingMap.transform.GetChild(0);
        RectTransform realContent = content.GetChild(0).GetComponent<RectTransform>();
        float scrollXOffset = 0.0f;

        switch (maxDifficulty)
        {
            //0.0f
            case 1:
                realContent.anchoredPosition = new Vector2(0, 0);
                break ;
            //0.25f
            case 2:
                realContent.anchoredPosition = new Vector2(-1208, 0);
                scrollXOffset = 0.25f;
                break;
            //0.5f
            case 3:
                realContent.anchoredPosition = new Vector2(-2416, 0);
                scrollXOffset = 0.5f;
                break;
            //0.75f
            case 4:
                realContent.anchoredPosition = new Vector2(-3625, 0);
                scrollXOffset = 0.75f;
                break;
        }

        float offSetRatio = 0.2f / (1f / (1f - scrollXOffset));
        mapProgressSlider.value = Mathf.Clamp(scrollXOffset + offSetRatio, 0.2f, 1f);
    }

    /// <summary>
    /// Pulses the images in animatedControlList until BackBtnClicked stops it by name. After a
    /// two-second wait, each round visits every image once in random order; it draws from a copy of
    /// the index list and removes each pick, so no image repeats within a round. Each pick plays
    /// its pulse twice before the next one starts. A round ends with a three-second pause for a
    /// single image and a one-second pause otherwise; an empty list gives only the pause.
    /// </summary>
    private IEnumerator AnimateActiveLevels()
    {
        List<int> controlIndices = new List<int>();

        for (int i = 0; i < animatedControlList.Count; i++)
        {
            controlIndices.Add(i);
        }

        yield return new WaitForSeconds(2f);

        //Entire Cycle from all lvls
        while (true)
        {
            List<int> cycleIndices = new List<int>();

            //create clone for every cycle
            foreach (int controlIndex in controlIndices)
            {
                cycleIndices.Add(controlIndex);
            }

            for (int i = 0; i < controlIndices.Count; i++)
            {
                //every level get a separate rdm animation

                int index = 0;
                // With one candidate left, index 0 is taken directly. Random.Range with int bounds
                // excludes the upper bound, so every remaining index can be drawn.
                if (cycleIndices.Count > 1)
                {
                    index = UnityEngine.Random.Range(0, cycleIndices.Count);
                }

                int controlIndex = cycleIndices[index];

                Image img = animatedControlList[controlIndex];

                Color imgColor = new Color(1f, 1f, 1f, 1f);
                var imgScale = img.transform.localScale;

                // With phaseRate 3, each pulse lasts 9 fixed steps, with scale steps of 1/3 and
                // alpha steps of 1/9. Each axis lerps from its base scale toward maxScale 1.1,
                // first x, then both axes, then y. Because phase is updated after the scale is
                // applied, each switch takes effect one step late. The base scale is restored
                // after the ninth step.
                float maxScale = 1.1f;
                float phaseRate = 3f;
                int duration = (int)phaseRate * 3;
                float increment = 1f / phaseRate;
                float aIncrement = (1f / duration);
                int cycleCount = 0;
                int cycles = 2;

                while (cycleCount < cycles)
                {
                    //Fade Sequence
                    float a = 1f - aIncrement;
                    float scaleX = imgScale.x;
                    float scaleY = imgScale.y;
                    float ratioX = increment;
                    float ratioY = increment;

                    // 0 = Scale RightUp, 1 = Scale LeftDown, 2 = Scale Down
                    int phase = 0;
                    for (int j = 0; j < duration; j++)
                    {
                        switch (phase)
                        {
                            //Scale RightUp
                            case 0:
                                scaleX = Mathf.Lerp(imgScale.x, maxScale, ratioX);
                                break;
                            //Scale LeftDown
                            case 1:
                                scaleX = Mathf.Lerp(imgScale.x, maxScale, ratioX);
                                scaleY = Mathf.Lerp(imgScale.y, maxScale, ratioY);
                                break;
                            //Scale Down
                            case 2:
                                scaleY = Mathf.Lerp(imgScale.y, maxScale, ratioY);
                                break;
                        }

                        img.transform.localScale = new Vector3(scaleX, scaleY, imgScale.z);

                        // Alpha starts at 8/9 and drops by 1/9 for four steps (duration / 2 is 4
                        // in integer division), then rises. The clamp holds it at the 0.5 floor on
                        // the fifth step, so the image dims to half and brightens again before
                        // being reset to opaque white.
                        float alpha = Mathf.Clamp(a, 0.5f, 1f);
                        var color = new Color(imgColor.r, imgColor.g, imgColor.b, alpha);
                        img.GetComponent<Image>().color = color;

                        if (j < phaseRate)
                        {
                            ratioX += increment;
                        }
                        else if (j < phaseRate * 2)
                        {
                            phase = 1;
                            ratioX -= increment;
                            ratioY += increment;
                        }
                        else
                        {
                            phase = 2;
                            ratioY -= increment;
                        }

                        if (j < duration / 2)
                        {
                            a -= aIncrement;
                        }
                        else
                        {
                            a += aIncrement;
                        }
                        yield return new WaitForFixedUpdate();
                    }

                    //Scale Back
                    img.transform.localScale = imgScale;
                    img.GetComponent<Image>().color = imgColor;

                    cycleCount += 1;
                }

                //All cycles are done -> remove from list
                cycleIndices.RemoveAt(index);
                yield return new WaitForFixedUpdate();
            }

            if (controlIndices.Count == 1)
            {
                yield return new WaitForSeconds(3f);
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }

    /// <summary>
    /// Starts loading the level scene for levelId. lockAllControls is not cleared here, so a second
    /// press during the fade is ignored; MultiCycleStart clears it the next time this scene starts.
    /// </summary>
    public void LevelBtnClicked(int levelId)
    {
        if (lockAllControls)
        {
            return;
        }

        lockAllControls = true;
        GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
        GameValues.LoadLevelId = levelId;
        LoadNextSceneTrigger("MainLevel", AudioTransitionModes.MenuToLevel);
    }
    #endregion

    #region Map and Category BUTTON
    /// <summary>
    /// In category mode, back loads the main menu. In map mode it stops the pulse animation and
    /// slides back to the carousel.
    /// </summary>
    public void BackBtnClicked()
    {
        switch (GameValues.LevelSelectionMode)
        {
            case LevelSelectionModes.Category:
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound1);
                LoadNextSceneTrigger("MainMenu", AudioTransitionModes.None);
                break;
            case LevelSelectionModes.Map:
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound5);
                StopCoroutine("AnimateActiveLevels");
                StartCoroutine("SwitchToCategoryMode");
                break;
        }
    }
    public void ShopBtnClicked()
    {
        categoryMode = false;
        ShowShopPanel();
    }

    /// <summary>
    /// Options take over input, so swiping stays off until OptionsEnded.
    /// </summary>
    public void OptionsBtnClicked()
    {
        categoryMode = false;
        optionsPanel.SetActive(true);
        optionsPanel.GetComponent<OptionsManager>().ShowOptionsPanel();
    }

    /// <summary>
    /// The arrow buttons share the drag and transition guard with swipes, so a press during a move
    /// is dropped, not queued.
    /// </summary>
    public void LeftBtnClicked()
    {
        if (!dragging && !categoryStateChanging)
        {
            StartCoroutine(TransitionCategoryState(MoveDirections.Left));
        }
    }

    public void RightBtnClicked()
    {
        if (!dragging && !categoryStateChanging)
        {
            StartCoroutine(TransitionCategoryState(MoveDirections.Right));
        }
    }

    /// <summary>
    /// Offers the rating prompt only while the user has not rated. The stored hasRatedId picks a
    /// rung on a ladder; each rung needs strictly more completed levels (compCount) and a higher
    /// startup count than the one before. For example, rung 2 shows the prompt with 41 completed
    /// levels and 6 startups, but not with 40 levels. Any value outside 0 to 7 calls
    /// SetHasUserRatedGame and shows nothing.
    /// </summary>
    private void TryRateGame()
    {
        var hasRatedGame = SqliteMethods.GetHasUserRatedGame();
        if (!hasRatedGame)
        {
            var show = false;
            var hasRatedId = SqliteMethods.GetHasUserRatedId();
            var totalCount = SqliteMethods.GetStartupCount();

            switch (hasRatedId)
            {
                case 0:
                    if (compCount > 10 && totalCount > 1)
                    {
                        show = true;
                    }
                    break;
                case 1:
                    if (compCount > 20 && totalCount > 3)
                    {
                        show = true;
                    }
                    break;
                case 2:
                    if (compCount > 40 && totalCount > 5)
                    {
                        show = true;
                    }
                    break;
                case 3:
                    if (compCount > 60 && totalCount > 7)
                    {
                        show = true;
                    }
                    break;
                case 4:
                    if (compCount > 80 && totalCount > 10)
                    {
                        show = true;
                    }
                    break;
                case 5:
                    if (compCount > 100 && totalCount > 15)
                    {
                        show = true;
                    }
                    break;
                case 6:
                    if (compCount > 120 && totalCount > 20)
                    {
                        show = true;
                    }
                    break;
                case 7:
                    if (compCount > 140 && totalCount > 25)
                    {
                        show = true;
                    }
                    break;
                default:
                    //skip rating
                    SqliteMethods.SetHasUserRatedGame();
                    show = false;
                    break;
            }

            if (show)
            {
                categoryMode = false;
                rateGamePanel.SetActive(true);
                rateGamePanel.GetComponent<RateGameManager>().ShowRateGamePanel();
            }
        }
    }

    /// <summary>
    /// Called after the rate panel closes; swiping comes back only in category mode.
    /// </summary>
    public void AfterTryRateGame()
    {
        if (GameValues.LevelSelectionMode == LevelSelectionModes.Category)
        {
            categoryMode = true;
        }
    }

    private void ShowShopPanel()
    {
        categoryMode = false;
        shopPanel.SetActive(true);
        var script = shopPanel.GetComponent<ShopManager>();
        script.ShowShopPanel();
    }

    /// <summary>
    /// Opens the shop at a given state; the locked-category handlers pass 4.
    /// </summary>
    private void ShowShopPanelExplicit(int state)
    {
        categoryMode = false;
        shopPanel.SetActive(true);
        var script = shopPanel.GetComponent<ShopManager>();
        script.SetShopStateExplicit(state);
        script.ShowShopPanel();
    }

    /// <summary>
    /// Called when the shop closes: swiping resumes only in category mode, and LockRenderer is
    /// turned back on. OptionsEnded below does the same after the options panel.
    /// </summary>
    public void ShopModeEnded()
    {
        if (GameValues.LevelSelectionMode == LevelSelectionModes.Category)
        {
            categoryMode = true;
        }
        LockRenderer.SetActive(true);
    }

    public void OptionsEnded()
    {
        if (GameValues.LevelSelectionMode == LevelSelectionModes.Category)
        {
            categoryMode = true;
        }
        LockRenderer.SetActive(true);
    }

    /// <summary>
    /// Re-applies localization to the achievement title, the LocalizedText under category cards 0
    /// and 6, and the rate and shop panels.
    /// </summary>
    public void ResetLocalizedText()
    {
        AchievementPanel.transform.GetChild(0).GetComponent<LocalizedText>().SetLocalization();
        CategoryPanel.transform.GetChild(0).GetChild(1).GetComponent<LocalizedText>().SetLocalization();
        CategoryPanel.transform.GetChild(6).GetChild(1).GetComponent<LocalizedText>().SetLocalization();
        rateGamePanel.GetComponent<RateGameManager>().ResetLocalizedText();
        shopPanel.GetComponent<ShopManager>().ResetLocalizedText();
    }

    /// <summary>
    /// After the unlock-all purchase, saves category mode with state 1 and category 2, so the next
    /// visit starts on the first carousel state, then loads the main menu.
    /// </summary>
    public void UnlockAllLevelsPurchased()
    {
        //Set values and start to pyramid initial state
        GameValues.LevelSelectionMode = LevelSelectionModes.Category;
        GameValues.LevelCategoryState = 1;
        GameValues.LevelCategory = 2;
        LoadNextSceneTrigger("MainMenu", AudioTransitionModes.None);
    }
    #endregion

    #region Loading
    /// <summary>
    /// Runs LoadNextScene as a coroutine on this object.
    /// </summary>
    public void LoadNextSceneTrigger(string sceneToLoad, AudioTransitionModes audioMode)
    {
        StartCoroutine(LoadNextScene(sceneToLoad, audioMode));
    }

    /// <summary>
    /// Covers the screen with the fade panel, starts its loading animation and waits half a second.
    /// It then hands the load to TransitionTools.LoadNextScene, passing this scene's name and the
    /// audio transition mode.
    /// </summary>
    private IEnumerator LoadNextScene(string sceneToLoad, AudioTransitionModes audioMode)
    {
        StartCoroutine(TransitionTools.TransitionFadePanel(true, FadePanel));

        // start async Fade Animation
        FadePanel.GetComponent<LoadingAnimator>().BeginAnimation();
        yield return new WaitForSeconds(0.5f);

        StartCoroutine(TransitionTools.LoadNextScene(sceneToLoad, "LevelSelection", audioMode, 1f));
    }
    #endregion
}
