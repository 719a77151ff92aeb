/*
 * Runs one level's session from scene load to the finish panel. On load it hides and fades the UI,
 * then waits for the level controller. From there it either loads an additive tutorial scene or
 * shows the start panel, and play begins when start, pointer or warp is chosen. During play,
 * touch, accelerometer or keyboard input becomes JsInputVector, which TryMove sends to the level
 * controller or to the explore camera (Spin, Pan); two-finger touches zoom and rotate. Many
 * coroutines are started and stopped by name, so renaming them breaks those calls. Shared flags
 * (paused, lockAllControls, IsStarted, ExploreMode) gate input, power-ups set and clear them, and
 * FinishLevel scores the run, saves it and animates the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using Brirovex;

/// <summary>
/// The pointer down and up handlers are how touches reach this object through the Unity
/// EventSystem, starting and ending the virtual joystick. Start stores the instance in
/// GameValues.RefLevelInputManager, and the public methods below are entry points for buttons and
/// for the pause, shop, joystick and tutorial scripts.
/// </summary>
public class LevelInputManager : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    #region Public Variables

    //Start panel
    public RectTransform StartPanel;

    //Hint panel
    public RectTransform HintPanel;

    //Finish panel
    public RectTransform FinishPanel;

    //Animation panel
    public RectTransform AnimationPanel;

    //Fade panel
    public GameObject FadePanel;

    //Main ui canvas
    public RectTransform UiCanvas;

    //Play panel
    public RectTransform PlayPanel;

    //Touch panel
    public RectTransform TouchPanel;

    //Explore panel
    public RectTransform ExplorePanel;

    //Error panel
    public RectTransform ErrorPanel;

    //Level timer panel
    public RectTransform LevelTimerPanel;
    /// <summary>
    /// Text child of LevelTimerPanel, cached in Awake. Update writes the running timer into it with
    /// one decimal, so 12.345 seconds shows as "12.3".
    /// </summary>
    private Text levelTimer;

    //Start game objects
    public GameObject StartLight;
    /// <summary>
    /// Shown behind the start panel. Play start (BeginLevel), the start animations and the tutorial
    /// load all hide them; UnloadTutorial shows them again.
    /// </summary>
    public GameObject PointerRenderer;
    public GameObject WarpRenderer;

    //Animation game objects
    public GameObject PointerAnimationRenderer;

    //Calibration quaternion
    private Quaternion calibrationQuaternion;

    //Joystick controller
    public JoystickController JsController;

    //Virtual joystick object
    public GameObject VirtualJoystick;

    //Joystick orientation vector
    public Vector3 JsInputVector;

    //Panned flag
    public bool HasPanned;

    //Explore and spin mode flags
    public bool ExploreMode;
    /// <summary>
    /// Read only while ExploreMode is set: TryMove calls Spin when this is true and Pan when false.
    /// Entering explore mode always resets it to true.
    /// </summary>
    public bool SpinMode;

    //Scene camera
    public Transform CameraTransform;
    /// <summary>
    /// Zoom, TouchZoom and TouchZoomAndRotate change either its orthographicSize or its
    /// fieldOfView, depending on its orthographic flag.
    /// </summary>
    public Camera SceneCamera;
    /// <summary>
    /// Camera distance from the origin. The tutorial start places the camera at -CameraOffset on z,
    /// Pan refuses moves beyond 1.09 times this distance, and the sphere warp puts the camera at
    /// this distance.
    /// </summary>
    public float CameraOffset;
    /// <summary>
    /// This pair bounds both fieldOfView in perspective mode and orthographicSize in orthographic
    /// mode, so the same numbers must make sense for both.
    /// </summary>
    public float CameraMinFov;
    public float CameraMaxFov;

    //Game started flag
    public bool IsStarted;

    //Level
    public GameObject LevelRoot;
    /// <summary>
    /// Hidden together with LevelRoot when the pause panel is shown and at the finish, and shown
    /// again in BeforePauseClosed.
    /// </summary>
    public GameObject MainLight;

    //Camera mode availability flag
    public bool IsCameraUnlocked;

    #endregion

    #region Private Variables

    //Game panels
    private GameObject pausePanel;
    /// <summary>
    /// Instantiated from Resources in Awake and kept for the whole scene. It is opened either
    /// plainly or with a preset page through ShowShopPanelExplicit.
    /// </summary>
    private GameObject shopPanel;
    /// <summary>
    /// Only handed to the pause script in Awake. This class never shows it itself.
    /// </summary>
    private GameObject rateGamePanel;

    //Buttons
    private Button pauseButton;
    /// <summary>
    /// All buttons are found by child index in Awake, so the canvas and panel hierarchy order must
    /// match those indices exactly.
    /// </summary>
    private Button exploreButton;
    private Button spinButton;
    private Button panButton;
    private Button infiniteSpeedButton;
    /// <summary>
    /// Bolt button for the limited fast speed that drains the gauge. SetInfiniteSpeed hides its
    /// group and shows infiniteSpeedButton instead.
    /// </summary>
    private Button speedButton;

    //Speed gauge
    private Image speedGauge;

    //Level controller
    private LevelController levelController;

    //Camera reset positions
    private CameraPositions cameraResetPositions;

    //Touch controls
    private PointerEventData pointerData;

    //We need to know how many stars the player earned to earn the free one
    private int starCount;

    //Animation cursor last used index
    private int animationPointerId;

    //Pointer flag
    private bool pointerInitialized;

    //Warp flag
    private bool warpInitialized;

    //Lock all controls flag
    private bool lockAllControls;

    //Infinite speed flag
    private bool infiniteSpeed;

    //Warped flag
    private bool haveWarped;

    //Fast speed flag
    private bool fastSpeed;

    //Touch controls flag
    private bool cancel;

    //Input suggestion
    private Coroutine suggestionTouch;

    //Flying in explore mode
    private Coroutine flyOnExploreMode;

    //Ad for star flicking in and out
    private Coroutine adForStar;

    //Try spawn joysticks flag
    private bool trySpawnJoystick;

    //Speed gauge loop states
    private bool runSpeedGaugeDown;
    /// <summary>
    /// These mirror whether the RunSpeedGaugeUp and RunSpeedGaugeDown coroutines are running. Every
    /// start by name is preceded by a stop when the flag is set, so two gauge loops never run at
    /// once.
    /// </summary>
    private bool runSpeedGaugeUp;
    /// <summary>
    /// True while the level controller's player flash is on. Each path that ends fast speed checks
    /// it, so FlashPlayerStopTrigger is called only once per flash.
    /// </summary>
    private bool flashPlayer;

    //Touch zoom to desired focus
    private float timeOfLastTouch;
    /// <summary>
    /// Double-tap state for explore mode, used only in OnPointerUp together with timeOfLastTouch.
    /// </summary>
    private float tapTimeWindow;
    private int tapCount;

    //Level timer
    private bool runTimer;
    /// <summary>
    /// Seconds of play. It advances in Update only while runTimer is set and paused is clear, and
    /// FinishLevel compares it with the level's two-star and three-star times.
    /// </summary>
    private float timer;
    /// <summary>
    /// isPaused marks the pause menu only, while paused is also set by the hint panel, bolt and
    /// warp. Closing the hint or error panel clears paused only when isPaused is false, so play
    /// stays paused under the menu.
    /// </summary>
    private bool isPaused;

    //Paused state
    private bool paused;

    //Rotation control
    private float oldAngle;

    #endregion

    #region Unity Methods

    /// <summary>
    /// Scene is loaded
    /// </summary>
    private void Awake()
    {
        //Keep screen awake
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        //Hide fade panel
        Color alpha = FadePanel.GetComponent<Image>().color;
        // The fade panel and its first child are forced fully opaque before the panel is
        // deactivated, so later fades out of it start from a solid cover.
        alpha.a = 1.0f;
        FadePanel.GetComponent<Image>().color = alpha;

        Color childAlpha = FadePanel.transform.GetChild(0).GetComponent<Image>().color;
        childAlpha.a = 1.0f;
        FadePanel.transform.GetChild(0).GetComponent<Image>().color = childAlpha;
        FadePanel.SetActive(false);

        //Cash pause panel
        pausePanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/PausePanel", typeof(GameObject)));
        // The panels are parented to canvas children 7, 12 and 13, which sets their draw order;
        // passing false keeps the prefab's own local layout instead of its world placement.
        pausePanel.transform.SetParent(UiCanvas.GetChild(7), false);
        PauseManager pauseScript = pausePanel.GetComponent<PauseManager>();
        // ForceStart runs the script's setup now. The panel is deactivated later in Awake, and an
        // inactive object's own Start would not run until it is shown.
        pauseScript.PauseContext = PlacementContext.Level;
        pauseScript.ForceStart();

        //Cash shop panel
        shopPanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/ShopPanel", typeof(GameObject)));
        shopPanel.transform.SetParent(UiCanvas.GetChild(12), false);
        ShopManager shopScript = shopPanel.GetComponent<ShopManager>();
        shopScript.ShopContext = PlacementContext.Level;
        shopScript.ForceStart();

        //Cash rate this game panel
        rateGamePanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/RateGamePanel", typeof(GameObject)));
        rateGamePanel.transform.SetParent(UiCanvas.GetChild(13), false);
        RateGameManager rateScript = rateGamePanel.GetComponent<RateGameManager>();
        rateScript.ForceStart();

        //Pass back references
        pauseScript.RateGamePanel = rateGamePanel;
        // The pause script receives the rate and shop panels so it can open them from the pause
        // menu itself.
        pauseScript.ShopPanel = shopPanel;

        //Cache buttons
        Transform playPanel = PlayPanel.GetChild(2);
        // PlayPanel child 2 holds the speed controls: child 1 is the infinite-speed button, and
        // child 0 is a group whose child 0 is the gauge image and child 2 the bolt button.
        this.infiniteSpeedButton = playPanel.GetChild(1).GetComponent<Button>();
        this.speedButton = playPanel.GetChild(0).GetChild(2).GetComponent<Button>();

        //Speed gauge; the first child is the black back ground
        this.speedGauge = playPanel.GetChild(0).GetChild(0).GetComponent<Image>();

        //Cache buttons
        this.pauseButton = this.UiCanvas.transform.GetChild(1).GetComponent<Button>();
        // Canvas children 1 and 2 are the pause and explore buttons; ExplorePanel children 0 and 1
        // are spin and pan.
        this.exploreButton = this.UiCanvas.transform.GetChild(2).GetComponent<Button>();
        this.spinButton = this.ExplorePanel.GetChild(0).GetComponent<Button>();
        this.panButton = this.ExplorePanel.GetChild(1).GetComponent<Button>();

        this.levelTimer = this.LevelTimerPanel.GetChild(0).GetComponent<Text>();

        //Fade panels
        FadePanels();

        //Hide the shop panel
        this.shopPanel.SetActive(false);

        //Hide the pause panel
        this.pausePanel.SetActive(false);

        //Hide the rate game panel
        this.rateGamePanel.SetActive(false);

        //Hide the start panel
        this.StartPanel.gameObject.SetActive(false);

        //Hide the touch panel
        this.TouchPanel.gameObject.SetActive(false);

        //Hide the hint panel
        this.HintPanel.gameObject.SetActive(false);

        //Hide the finish panel
        this.FinishPanel.gameObject.SetActive(false);

        //Hide the animation panel
        this.AnimationPanel.gameObject.SetActive(false);
        // AnimationPanel children 0 and 1 are the pointer and warp start animations. Each start
        // animation later reactivates only its own child.
        this.AnimationPanel.GetChild(0).gameObject.SetActive(false);
        this.AnimationPanel.GetChild(1).gameObject.SetActive(false);

        //Initialize start game objects
        this.PointerAnimationRenderer.SetActive(false);
        // The pointer and warp models stay visible behind the start panel until play starts, an
        // animation runs or a tutorial loads.
        this.PointerRenderer.SetActive(true);
        this.WarpRenderer.SetActive(true);

        //Initialize main edit UI panel
        this.exploreButton.gameObject.SetActive(false);
        // The gameplay controls stay hidden until BeginLevel shows them and slides them into
        // place.
        this.ExplorePanel.gameObject.SetActive(false);
        this.pauseButton.gameObject.SetActive(false);
        this.PlayPanel.gameObject.SetActive(false);

        //Initialize error panel
        this.ErrorPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Scene is first loaded
    /// </summary>
    void Start()
    {
        //Add a reference of this object to global values
        GameValues.RefLevelInputManager = this;

        //Add level controller component
        this.levelController = LevelRoot.AddComponent<LevelController>();

        //Initialize variables
        this.adForStar = null;
        // Runtime state is reset here. starCount starts at 1 because a normal finish that beats
        // neither star time leaves it at 1, and a warped finish sets it to 1.
        this.flyOnExploreMode = null;
        this.suggestionTouch = null;
        // Defaults to unlocked. BeginLevel locks the camera mode for sphere levels through
        // UnlockCameraMode(false), and BoltTriggered checks the flag before changing modes.
        this.IsCameraUnlocked = true;
        this.trySpawnJoystick = false;
        this.runSpeedGaugeDown = false;
        this.runSpeedGaugeUp = false;
        this.flashPlayer = false;
        this.IsStarted = false;
        this.JsInputVector = Vector3.zero;
        this.VirtualJoystick = null;
        this.JsController = null;
        this.ExploreMode = false;
        this.SpinMode = false;
        this.HasPanned = false;
        this.timer = 0.0f;
        // Compared with and raised by the stored star count; HandleAdResult_Star increments it one
        // star per finished ad.
        this.starCount = 1;
        this.runTimer = false;
        this.cancel = false;
        this.paused = false;
        this.isPaused = false;
        this.haveWarped = false;
        this.fastSpeed = false;
        this.infiniteSpeed = false;
        this.lockAllControls = false;
        this.warpInitialized = false;
        this.pointerInitialized = false;
        // SpawnNextAnimationPointer uses ids 1 to 3 for its three fixed slots and increments this
        // after each spawn.
        this.animationPointerId = 1;
        this.timeOfLastTouch = 0.0f;
        // Initial double-tap window in seconds. OnPointerUp shrinks it on each release and reopens
        // it at 0.35 once it runs out.
        this.tapTimeWindow = 0.3f;
        this.tapCount = 0;

        //Initialize controls
        this.speedGauge.fillAmount = 1.0f;

        // A stored infinite-speed unlock swaps the gauge and bolt for the infinite button before
        // play starts.
        if (GameValues.InfiniteSpeed)
        {
            SetInfiniteSpeed();
        }

        // The timer panel's visibility follows the saved setting. The timer itself still runs
        // either way, since FinishLevel needs it.
        if (GameValues.ShowLevelTimer)
        {
            this.LevelTimerPanel.gameObject.SetActive(true);
        }
        else
        {
            this.LevelTimerPanel.gameObject.SetActive(false);
        }

        // Colours the pointer and warp preview models and writes the owned counts into the start
        // panel before the start panel is shown.
        this.InitRenderTextures();

        //Begin spinning the geometry when the game starts
        StartCoroutine("SpinOnStart");

        //Check for intro
        StartCoroutine("CheckForIntro");
    }

    /// <summary>
    /// Scene updates
    /// </summary>
    private void Update()
    {
        // The timer adds the real frame time only between BeginLevel and FinishLevelTrigger and
        // only while unpaused; at 60 frames per second each frame adds about 0.0167 s.
        if (runTimer && !paused)
        {
            this.timer += Time.deltaTime;
            this.levelTimer.text = this.timer.ToString("F1");
        }

        // Single key presses are read here because GetButtonDown is true for one rendered frame
        // only and could be missed in FixedUpdate. Held keys are handled in FixedUpdate.
        if (GameValues.InputMode == InputModes.MouseAndKey)
        {
            KeyboardButtonPress();
        }
    }

    /// <summary>
    /// Physics updates
    /// </summary>
    private void FixedUpdate()
    {
        // No movement or camera input is handled until IsStarted, which StartBtnClicked sets at
        // once and BeginLevel sets again.
        if (IsStarted)
        {
            // Two fingers always mean a camera gesture. Any joystick is removed first so it stops
            // steering the player; explore mode then rotates and zooms, while normal play only
            // zooms.
            if (Input.touchCount == 2)
            {
                //Destroy joystick
                if (VirtualJoystick != null)
                {
                    DestroyVirtualJoystick();
                }

                if (ExploreMode)
                {
                    TouchZoomAndRotate(Input.GetTouch(0), Input.GetTouch(1));
                }
                else
                {
                    TouchZoom(Input.GetTouch(0), Input.GetTouch(1));
                }
            }
            else
            {
                // With fewer than two touches, the input source follows the saved input mode.
                // Accelerometer and keyboard feed JsInputVector themselves before calling TryMove.
                if (GameValues.InputMode == InputModes.Accelerometer)
                {
                    GetAccelrometerInput();
                }
                else if (GameValues.InputMode == InputModes.MouseAndKey)
                {
                    ContinuousKeyboardInput();
                }
                else
                {
                    // In touch mode movement exists only while a joystick is alive. Otherwise the
                    // vector and player velocity are zeroed every step, so the player halts as
                    // soon as the finger lifts.
                    if (VirtualJoystick != null)
                    {
                        TryMove();
                    }
                    else
                    {
                        JsInputVector = Vector3.zero;
                        levelController.PlayerRB.velocity = Vector3.zero;
                    }
                }
            }
        }
    }

    #endregion

    #region IPointerHandlers

    /// <summary>
    /// Touch screen point is touched
    /// </summary>
    /// <param name="ped">Pointer event data.</param>
    public virtual void OnPointerDown(PointerEventData ped)
    {
        //If input mode is touch
        if (GameValues.InputMode != InputModes.Touch) return;

        //Cancel suggestion
        this.CancelSuggestInput();

        //Reset touch control flag
        cancel = false;

        // The event data is kept for TrySpawnJoysticks, which may run later. Stopping the
        // coroutine by name first restarts its delay instead of stacking a second spawn attempt.
        pointerData = ped;
        StopCoroutine("TrySpawnJoysticks");
        StartCoroutine("TrySpawnJoysticks");
        // Tells OnPointerUp that a spawn may still be pending and has to be stopped.
        trySpawnJoystick = true;
    }

    /// <summary>
    /// Touch screen point is released
    /// </summary>
    /// <param name="ped">Pointer event data.</param>
    public virtual void OnPointerUp(PointerEventData ped)
    {
        // Double-tap detection runs in explore mode for every input mode, before the touch-only
        // check. A gap over 0.35 s resets the count, and each release shrinks tapTimeWindow by the
        // frame time. Once the window is spent, a release restarts counting at 1 with a 0.35 s
        // window. Example with a 0.3 window and 16 ms frames: after a long gap, a release shrinks
        // the window to 0.284 and counts 1. A second release within 0.35 s shrinks it to 0.268 and
        // counts 2, which asks the controller to focus on the side under that tap.
        if (ExploreMode)
        {
            if (Time.time - timeOfLastTouch > 0.35)
            {
                tapCount = 0;
            }

            timeOfLastTouch = Time.time;

            if (tapTimeWindow > 0.0f)
            {
                tapTimeWindow -= Time.deltaTime;
            }
            else
            {
                tapCount = 0;
            }

            if (tapTimeWindow > 0.0f)
            {
                tapCount++;
            }
            else
            {
                tapCount = 1;
                tapTimeWindow = 0.35f;
            }

            if (tapCount == 2)
            {
                levelController.TryFocusSide(ped.position);
            }
        }
        
        //If input mode is touch
        if (GameValues.InputMode != InputModes.Touch) return;
        // cancel tells a TrySpawnJoysticks still waiting out its delay not to spawn, and the stop
        // below ends it outright when it is still flagged.
        cancel = true;

        //Destroy joystick
        if (trySpawnJoystick)
        {
            StopCoroutine("TrySpawnJoysticks");
            trySpawnJoystick = false;
        }

        // Any existing joystick is removed, which also zeroes the player's velocity.
        DestroyVirtualJoystick();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Late initialize start panel
    /// </summary>
    /// <param name="tutIntro">Tutorial introduction flag</param>
    private void LateStart(bool tutIntro)
    {
        // anim stays empty unless a just-finished objective or controls tutorial grants a pointer
        // or warp. It then selects which start animation replaces the normal start panel.
        string anim = string.Empty;

        //Start panel
        Transform startPanel = this.StartPanel.GetChild(0);
        startPanel.gameObject.SetActive(true);

        // Start panel child 3 is the level title. The played-level branches below also move it to
        // (20, 370).
        Text titleText = startPanel.GetChild(3).GetComponent<Text>();
        titleText.text = GameMethods.GetLevelText(this.levelController.CurrentLevel.Geometry.GeometryType, this.levelController.CurrentLevel.Id);
        titleText.font = LocalizationTools.CurrentFont;

        //Finish panel
        Transform finishPanel = this.FinishPanel.GetChild(2);

        // Finish panel info group (child 2) children 1 and 2 show the two-star and three-star
        // target times, e.g. 40 shows "40.0".
        Text twoStarTime = finishPanel.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>();
        twoStarTime.text = levelController.CurrentLevel.TwoStarTime.ToString("F1");

        Text threeStarTime = finishPanel.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>();
        threeStarTime.text = levelController.CurrentLevel.ThreeStarTime.ToString("F1");

        //Initialize camera starting positions
        if (tutIntro)
        {
            //Bias the calibration
            CalibrateAccelerometer();

            //Point to pointer
            switch (GameValues.TutorialMode)
            {
                // The tutorial just watched decides the start. The objective tutorial grants a
                // pointer and the controls tutorial a warp, each flagged as initialized so its
                // start button cannot spend another. The explore tutorial leaves anim empty and
                // continues to the normal start panel.
                case TutorialModes.Objective:
                    this.pointerInitialized = true;
                    anim = "Pointer";
                    this.levelController.InitPointer();
                    break;
                case TutorialModes.Controls:
                    this.warpInitialized = true;
                    anim = "Warp";
                    this.levelController.InitWarp();
                    break;
                case TutorialModes.Explore:
                    break;
            }

            // With a start animation the idle spin stops, the camera is placed on the -z axis at
            // CameraOffset facing forward, and the cover fades quickly. The animation later
            // reaches BeginLevel(true) through FadeOutAnimation, so this method returns here.
            if (anim != string.Empty)
            {
                StopCoroutine("SpinOnStart");

                //Initialize variables
                this.CameraTransform.position = new Vector3(0.01f, 0.01f, -this.CameraOffset);
                this.CameraTransform.rotation = Quaternion.Euler(Vector3.zero);

                StartCoroutine(TransitionTools.FadeComponent(false, this.FadePanel, 10.0f));

                this.AnimationPanel.gameObject.SetActive(true);

                switch (anim)
                {
                    case "Pointer":
                        StartCoroutine("RunPointerStartAnimation");
                        break;
                    case "Warp":
                        StartCoroutine("RunWarpStartAnimation");
                        break;
                }

                return;
            }
        }
        else
        {
            // WarpUsed is checked before IsCompleted. A level last finished with a warp shows its
            // stars, but the best-time and high-score rows show their child 0 of child 0 instead
            // of their value texts.
            if (levelController.CurrentLevel.WarpUsed)
            {
                //Stars
                Transform star = startPanel.GetChild(0);

                star.gameObject.SetActive(true);

                Text starText = star.GetChild(1).GetComponent<Text>();
                // A stored StarCount of 2 shows "2/3".
                starText.text = this.levelController.CurrentLevel.StarCount.ToString() + "/3";

                //Best times
                Transform bestTime = startPanel.GetChild(1);
                bestTime.gameObject.SetActive(true);
                bestTime.GetChild(0).GetChild(0).gameObject.SetActive(true);
                bestTime.GetChild(1).gameObject.SetActive(false);

                //High score
                Transform highScore = startPanel.GetChild(2);
                highScore.gameObject.SetActive(true);
                highScore.GetChild(0).GetChild(0).gameObject.SetActive(true);
                highScore.GetChild(1).gameObject.SetActive(false);

                //Best times
                RectTransform bestTimeRect = startPanel.GetChild(3).GetComponent<RectTransform>();
                bestTimeRect.anchoredPosition = new Vector2(20.0f, 370.0f);
            }
            else if (levelController.CurrentLevel.IsCompleted)
            {
                //Stars
                Transform star = startPanel.GetChild(0);

                star.gameObject.SetActive(true);

                Text starText = star.GetChild(1).GetComponent<Text>();
                starText.text = this.levelController.CurrentLevel.StarCount.ToString() + "/3";

                //Best times
                Transform bestTime = startPanel.GetChild(1);
                bestTime.gameObject.SetActive(true);

                Text bestTimeText = bestTime.GetChild(1).GetComponent<Text>();
                // The best time shows one decimal and the high score shows its default float text.
                bestTimeText.text = this.levelController.CurrentLevel.BestTime.ToString("F1");

                //High score
                Transform highScore = startPanel.GetChild(2);
                highScore.gameObject.SetActive(true);

                Text highScoreText = highScore.GetChild(1).GetComponent<Text>();
                highScoreText.text = this.levelController.CurrentLevel.HighScore.ToString();
                
                //Best times
                RectTransform bestTimeRect = startPanel.GetChild(3).GetComponent<RectTransform>();
                bestTimeRect.anchoredPosition = new Vector2(20.0f, 370.0f);
            }
        }

        // Reached when no start animation runs: after the explore tutorial, or with no tutorial at
        // all.
        if (anim == string.Empty)
        {
            // When the level controller places hint pointers itself, the start panel's warp and
            // pointer groups (StartPanel child 1, children 1 and 2) are hidden and the pointer is
            // placed at once.
            if (this.levelController.HintPointers)
            {
                //Hide level pointers
                Transform levelPointers = this.StartPanel.GetChild(1);
                levelPointers.GetChild(1).gameObject.SetActive(false);
                levelPointers.GetChild(2).gameObject.SetActive(false);
                
                this.levelController.InitPointer();
            }

            //Check for tutorial initialize animation
            if (tutIntro)
            {
                // After a tutorial the canvas is already visible, so the start panel appears at
                // once and the cover fades quickly. Otherwise AwaitStart waits for scene loading
                // first.
                this.StartPanel.gameObject.SetActive(true);
                StartCoroutine(TransitionTools.FadeComponent(false, this.FadePanel, 10.0f));
                this.BeginSuggestInput(true);
            }
            else
            {
                // tutIntro is always false on this branch, so AwaitStart uses the standard panel
                // transition.
                StartCoroutine(AwaitStart(tutIntro));
            }
        }
    }

    /// <summary>
    /// Await for the scene to be loaded
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="tutIntro">Tutorial introduction flag</param>
    private IEnumerator AwaitStart(bool tutIntro)
    {
        // Polls the shared IsSceneLoaded flag once per physics step and gives up after 151 steps,
        // about 3 s at Unity's default 0.02 s step, so a flag that is never set cannot hold the
        // start panel back.
        int count = 0;
        GameValues.IsSceneLoadedCheck = true;

        while (true)
        {
            //Check if the tutorials scene has loaded
            if ((GameValues.IsSceneLoaded) || (count > 150))
            {
                break;
            }

            count++;
            yield return new WaitForFixedUpdate();
        }

        //Rotate the overlay image randomly
        Transform overlayImage = this.FadePanel.transform.GetChild(1);
        // The overlay keeps its x and y angles and takes its z angle from GameValues.LoadingZ
        // before the cover is shown.
        Vector3 rotation = new Vector3(overlayImage.eulerAngles.x, overlayImage.eulerAngles.y, GameValues.LoadingZ);
        overlayImage.rotation = Quaternion.Euler(rotation);

        FadePanel.SetActive(true);

        // A quick component fade is used after a tutorial and the standard panel transition
        // otherwise.
        if (tutIntro)
        {
            StartCoroutine(TransitionTools.FadeComponent(false, this.FadePanel, 10.0f));
        }
        else
        {
            StartCoroutine(TransitionTools.TransitionFadePanel(false, this.FadePanel));
        }

        //This prevents a flicker
        yield return new WaitForSeconds(0.3f);

        //Show the start panel
        StartPanel.gameObject.SetActive(true);

        // Starts the repeating hand hint toward the start panel; the first touch, start or shop
        // visit cancels it.
        this.BeginSuggestInput(true);

        // The counter is reused for the scene check. It waits up to about 61 physics steps for a
        // second loaded scene before giving up.
        count = 0;

        //Check for an active scene
        while (true)
        {
            int sceneCount = SceneManager.sceneCount;

            // With two scenes loaded, the inner loop calls SetActiveScene for MainLevel as soon as
            // another scene is active or the shared counter passes 60, and then both loops end.
            if (sceneCount == 2)
            {
                //This ensures right clicking will work
                yield return new WaitForFixedUpdate();

                //Set the main level as the active scene
                while (true)
                {
                    string scene = SceneManager.GetActiveScene().name;

                    if ((scene != "MainLevel") ||
                        (count > 60))
                    {
                        SceneManager.SetActiveScene(SceneManager.GetSceneByName("MainLevel"));
                        break;
                    }

                    count++;
                    yield return new WaitForFixedUpdate();
                }

                break;
            }
            else if (count > 60)
            {
                break;
            }

            count++;
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Geometry spins around when game starts
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator SpinOnStart()
    {
        while (true)
        {
            // Orbits the camera around the origin at 15 degrees per second, 0.3 degrees per 0.02 s
            // step, until stopped by name. LateStart, CheckForIntro and StartBtnClicked stop it,
            // and UnloadTutorial restarts it.
            CameraTransform.RotateAround(Vector3.zero, Vector3.down, 15.0f * Time.fixedDeltaTime);
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Check for intro tutorial
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator CheckForIntro()
    {
        // Waits one second, then re-checks up to five times one second apart until the level
        // controller reports IsStarted, and continues regardless after that.
        yield return new WaitForSeconds(1.0f);

        for (int i = 0; i < 5; i++)
        {
            // Start adds the controller, so it is normally not null here; the null test only
            // guards the log and the wait.
            if (levelController == null || !levelController.IsStarted)
            {
                Debug.LogError("levelController is null or not started...");
                yield return new WaitForSeconds(1.0f);
            }
            else
            {
                break;
            }
        }
        
        // Only the first unwatched tutorial in list order runs; the loop breaks right after
        // loading it. In that case LateStart is called later by UnloadTutorial, not here.
        if (!GameValues.AllTutorialsWatched)
        {
            for (int i = 0; i < GameValues.TutorialStatusList.Count; i++)
            {
                TutorialStatus tut = GameValues.TutorialStatusList[i];

                if (!tut.HasWatched)
                {
                    StopCoroutine("SpinOnStart");

                    int count = 0;
                    // The same bounded wait for IsSceneLoaded as in AwaitStart, at most 151
                    // physics steps.
                    GameValues.IsSceneLoadedCheck = true;

                    while (true)
                    {
                        //Check if the tutorials scene has loaded
                        if ((GameValues.IsSceneLoaded) || (count > 150))
                        {
                            break;
                        }

                        count++;
                        yield return new WaitForFixedUpdate();
                    }

                    //Rotate the overlay image randomly
                    Transform overlayImage = this.FadePanel.transform.GetChild(1);
                    Vector3 rotation = new Vector3(overlayImage.eulerAngles.x, overlayImage.eulerAngles.y, GameValues.LoadingZ);
                    overlayImage.rotation = Quaternion.Euler(rotation);

                    FadePanel.SetActive(true);
                    // Only the fade panel's first child is faded here.
                    StartCoroutine(TransitionTools.FadeComponent(false, FadePanel.transform.GetChild(0).gameObject, 10.0f));

                    //Launch transition
                    yield return new WaitForSeconds(0.1f);

                    //Register tutorial watched
                    GameValues.TutorialMode = (TutorialModes)tut.Id;
                    SqliteMethods.SetTutorialStatus(tut.Id);

                    //Make the tutorial scene load
                    AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("Tutorials", LoadSceneMode.Additive);
                    GameValues.IsSceneLoaded = false;

                    yield return asyncLoad;

                    //Assign references to newly loaded objects
                    GameValues.RefLevelCanvas = this.UiCanvas.GetComponent<Canvas>();

                    //Hide start items
                    this.StartLight.SetActive(false);
                    this.PointerRenderer.SetActive(false);
                    this.WarpRenderer.SetActive(false);

                    // The level camera and the level controller's object are deactivated for the
                    // tutorial; UnloadTutorial reactivates both.
                    this.CameraTransform.gameObject.SetActive(false);
                    this.levelController.gameObject.SetActive(false);

                    //Reset fade overlay
                    this.FadePanel.transform.GetChild(1).GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

                    //Activate the tutorial scene
                    SceneManager.SetActiveScene(SceneManager.GetSceneByName("Tutorials"));
                    // Setting the flag again lets any other wait on IsSceneLoaded finish.
                    GameValues.IsSceneLoaded = true;

                    break;
                }
            }
        }
        else
        {
            //No tutorial to watch
            this.LateStart(false);
        }
    }

    /// <summary>
    /// Loads all level scripts
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="animatedStart">Start animation flag</param>
    private IEnumerator BeginLevel(bool animatedStart)
    {
        //Load the level objects and shell
        string activeScene = SceneManager.GetActiveScene().name;

        // Another scene can still be active, for example after a tutorial, so MainLevel is made
        // active before the level is set up.
        if (activeScene != "MainLevel")
        {
            //Set the main level as the active scene
            SceneManager.SetActiveScene(SceneManager.GetSceneByName("MainLevel"));
        }

        //Initialize camera perspective button if not sphere
        if (levelController.LevelGeometry != Geometries.Sphere)
        {
            // Non-sphere levels resume a saved perspective mode. The camera-mode icon is tilted
            // -35 degrees to show it, and the switch is animated only for the animated start.
            if (GameValues.CameraMode == CameraModes.Perspective)
            {
                //Make panel icon tilted because we go right into the perspective mode
                Transform perspectiveButton = this.PlayPanel.GetChild(1).GetChild(0).GetComponent<Transform>();
                perspectiveButton.rotation = Quaternion.Euler(0.0f, 0.0f, -35.0f);

                if (animatedStart)
                {
                    levelController.AdjustForCameraModeTrigger(true, true);
                }
                else
                {
                    levelController.AdjustForCameraModeTrigger(true, false);
                }
            }
        }
        else
        {
            // Sphere levels always lock the camera mode, which also drops out of perspective
            // without animation.
            this.UnlockCameraMode(false);
        }

        // Without the animated start, the start panel is still on screen and slides down to y
        // -1080 over nine physics steps.
        if (!animatedStart)
        {
            //Hide the start panel
            Vector2 oldPos = this.StartPanel.anchoredPosition;
            Vector2 newPos = new Vector2(0.0f, -1080.0f);
            float ratio = 0.01f;

            // ratio runs 0.01, 0.05, 0.09, then rises by 0.13 per step to 0.87; the assignment
            // after the loop snaps the panel to its end position.
            for (int i = 0; i < 9; i++)
            {
                StartPanel.anchoredPosition = Vector2.Lerp(oldPos, newPos, ratio);

                if (i < 2)
                {
                    ratio += 0.04f;
                }
                else if ((i >= 2) && (i < 10))
                {
                    ratio += 0.13f;
                }
                else
                {
                    ratio += 0.04f;
                }

                yield return new WaitForFixedUpdate();
            }

            StartPanel.anchoredPosition = newPos;

            // The panel and the preview models are hidden once the slide ends.
            StartPanel.gameObject.SetActive(false);
            PointerRenderer.SetActive(false);
            WarpRenderer.SetActive(false);
        }

        //Initialize level constraints
        this.levelController.SetInitialConstraints();

        //We can start moving now
        this.IsStarted = true;

        //Show main edit UI panel
        this.exploreButton.gameObject.SetActive(true);
        this.ExplorePanel.gameObject.SetActive(true);
        this.pauseButton.gameObject.SetActive(true);
        this.PlayPanel.gameObject.SetActive(true);

        //Hide the start light
        this.StartLight.SetActive(false);

        //Show the level timer
        RectTransform timerPanelRect = LevelTimerPanel.GetComponent<RectTransform>();
        // The timer panel slides to (0, 95), and the pause, explore and play controls bump in from
        // just outside their resting positions.
        StartCoroutine(AnimationTools.SlideComponent(timerPanelRect.anchoredPosition, new Vector2(0.0f, 95.0f), timerPanelRect, 12.0f));
        
        this.pauseButton.GetComponent<ButtonAnimator>().BumpSlideButtonIn(new Vector2(-120.0f, -105.0f), new Vector2(-105.0f, -105.0f));
        this.exploreButton.GetComponent<ButtonAnimator>().BumpSlideButtonIn(new Vector2(120.0f, -105.0f), new Vector2(105.0f, -105.0f));
        StartCoroutine(AnimationTools.BumpSlideComponent(PlayPanel.anchoredPosition, new Vector2(-115.0f, -50.0f), new Vector2(-95.0f, -50.0f), PlayPanel));
        
        // The level clock starts only now, so the start-panel slide and the start animations are
        // not counted in the time.
        this.runTimer = true;

        // Touch players get a repeating hand hint toward the joystick area until their first touch
        // cancels it.
        if (GameValues.InputMode == InputModes.Touch)
        {
            this.BeginSuggestInput(false);
        }
    }

    /// <summary>
    /// Initializes all render textures
    /// </summary>
    private void InitRenderTextures()
    {
        //Set pointer color
        GameObject pointer = GameObject.Find("Pointer_UI");

        // GameObject.Find returns null when a preview model is absent, and that model is then left
        // uncoloured. The material access makes a per-object copy of the material.
        if (pointer != null)
        {
            pointer.GetComponent<Renderer>().material.color = GameMethods.GetGameColor(GameValues.GameColor);
        }

        GameObject warp = GameObject.Find("Warp_UI");

        if (warp != null)
        {
            GameMethods.SetWarpColor(warp);
        }

        // Owned counts from the database are written into the pointer group (child 2) and warp
        // group (child 1). PointerButtonClicked, WarpButtonClicked and ShopPurchaseCompleted
        // rewrite the same two texts.
        Text pointerText = StartPanel.GetChild(1).GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>();
        pointerText.text = SqliteMethods.GetPointerCount().ToString();

        Text warpText = StartPanel.GetChild(1).GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>();
        warpText.text = SqliteMethods.GetWarpCount().ToString();
    }

    /// <summary>
    /// Set game object colors based on the background color
    /// </summary>
    public void SetControlColors()
    {
        //Buttons
        GameMethods.SetComponentColor(this.pauseButton.GetComponent<RectTransform>(), GameValues.GameColor);
        // Every control is recoloured from the current GameValues.GameColor, so calling this after
        // the colour changes brings buttons, gauge and timer into line.
        GameMethods.SetComponentColor(this.exploreButton.GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.spinButton.GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.panButton.GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.speedButton.GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.infiniteSpeedButton.GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.speedGauge.GetComponent<RectTransform>(), GameValues.GameColor);

        //Gameplay UI
        GameMethods.SetComponentColor(this.PlayPanel.GetChild(0).GetChild(0).GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.PlayPanel.GetChild(0).GetChild(1).GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.PlayPanel.GetChild(1).GetChild(0).GetComponent<RectTransform>(), GameValues.GameColor);

        //UI timer
        GameMethods.SetComponentColor(this.levelTimer.GetComponent<RectTransform>(), GameValues.GameColor);
        GameMethods.SetComponentColor(this.LevelTimerPanel, GameValues.GameColor);
    }

    #endregion

    #region Private Input Suggestions

    /// <summary>
    /// Fade panels to zero
    /// </summary>
    private void FadePanels()
    {
        #region Touch Panel

        // Sets alpha to zero across the touch, finish, hint and error panels while keeping their
        // RGB, so the fade-in coroutines can raise alpha from zero. Which component each child
        // index is expected to carry follows the panel layouts; reordering a panel's children
        // breaks this.
        Color color;

        //Touch
        color = TouchPanel.GetChild(0).GetComponent<Image>().color;
        color.a = 0.0f;
        TouchPanel.GetChild(0).GetComponent<Image>().color = color;

        #endregion

        #region Finish Panel

        //Base panel
        color = FinishPanel.GetComponent<Image>().color;
        color.a = 0.0f;
        FinishPanel.GetComponent<Image>().color = color;

        //Get children panels
        for (int i = 0; i < FinishPanel.childCount; i++)
        {
            //Get a reference to the panel
            Transform panel = FinishPanel.GetChild(i);

            // Finish panel children by index: 0 ribbon image, 1 story text, 2 info group, 3 and 4
            // achievement rows. Child 5 and any later children have the images of all their direct
            // children cleared.
            switch (i)
            {
                //Ribbon logo
                case 0:
                    color = panel.GetComponent<Image>().color;
                    color.a = 0.0f;
                    panel.GetComponent<Image>().color = color;
                    break;
                //Story
                case 1:
                    color = panel.GetComponent<Text>().color;
                    color.a = 0.0f;
                    panel.GetComponent<Text>().color = color;
                    break;
                //Info
                case 2:
                    //Get children panels
                    for (int j = 0; j < panel.childCount; j++)
                    {
                        //Get a reference to the child panel
                        Transform childPanel = panel.GetChild(j);

                        switch (j)
                        {
                            //Stars
                            case 0:
                            case 1:
                            case 2:
                                // Star rows (info children 0 to 2): every sub-child's image is
                                // cleared, and the first sub-child's text child as well.
                                for (int k = 0; k < childPanel.childCount; k++)
                                {
                                    Transform subChildPanel = childPanel.GetChild(k);

                                    if (k == 0)
                                    {
                                        color = subChildPanel.GetChild(0).GetComponent<Text>().color;
                                        color.a = 0.0f;
                                        subChildPanel.GetChild(0).GetComponent<Text>().color = color;
                                    }

                                    color = childPanel.GetChild(k).GetComponent<Image>().color;
                                    color.a = 0.0f;
                                    childPanel.GetChild(k).GetComponent<Image>().color = color;
                                }
                                break;
                            //Level name
                            case 3:
                                // The level name row clears its own image, its first child's image
                                // and its second child's text.
                                color = childPanel.GetComponent<Image>().color;
                                color.a = 0.0f;
                                childPanel.GetComponent<Image>().color = color;

                                color = childPanel.GetChild(0).GetComponent<Image>().color;
                                color.a = 0.0f;
                                childPanel.GetChild(0).GetComponent<Image>().color = color;

                                color = childPanel.GetChild(1).GetComponent<Text>().color;
                                color.a = 0.0f;
                                childPanel.GetChild(1).GetComponent<Text>().color = color;
                                break;
                            //Time bonus
                            case 4:
                                // Time bonus row: every direct child's image is cleared.
                                for (int k = 0; k < childPanel.childCount; k++)
                                {
                                    color = childPanel.GetChild(k).GetComponent<Image>().color;
                                    color.a = 0.0f;
                                    childPanel.GetChild(k).GetComponent<Image>().color = color;
                                }
                                break;
                        }
                    }
                    break;
                //Score achievement
                case 3:
                    //New time achievement
                case 4:
                    //Get children panels
                    for (int j = 0; j < panel.childCount; j++)
                    {
                        //Get a reference to the child panel
                        Transform childPanel = panel.GetChild(j);

                        switch (j)
                        {
                            case 0:
                                color = childPanel.GetComponent<Image>().color;
                                color.a = 0.0f;
                                childPanel.GetComponent<Image>().color = color;
                                break;
                            // Child 1 of each achievement row is deactivated rather than faded.
                            // FinishLevel reactivates the time and score texts when it counts them
                            // up.
                            case 1:
                                childPanel.gameObject.SetActive(false);
                                break;
                            case 2:
                                color = childPanel.GetComponent<Image>().color;
                                color.a = 0.0f;
                                childPanel.GetComponent<Image>().color = color;

                                color = childPanel.GetChild(0).GetComponent<Image>().color;
                                color.a = 0.0f;
                                childPanel.GetChild(0).GetComponent<Image>().color = color;

                                color = childPanel.GetChild(1).GetComponent<Text>().color;
                                color.a = 0.0f;
                                childPanel.GetChild(1).GetComponent<Text>().color = color;
                                break;
                        }
                    }
                    break;
                //Back arrow shadow
                case 5:
                    for (int j = 0; j < panel.childCount; j++)
                    {
                        color = panel.GetChild(j).GetComponent<Image>().color;
                        color.a = 0.0f;
                        panel.GetChild(j).GetComponent<Image>().color = color;
                    }
                    break;
                // Any further finish-panel child is treated like child 5.
                default:
                    for (int j = 0; j < panel.childCount; j++)
                    {
                        color = panel.GetChild(j).GetComponent<Image>().color;
                        color.a = 0.0f;
                        panel.GetChild(j).GetComponent<Image>().color = color;
                    }
                    break;
            }
        }

        #endregion

        #region Hint Panel

        //Base panel
        color = HintPanel.GetComponent<Image>().color;
        color.a = 0.0f;
        HintPanel.GetComponent<Image>().color = color;

        //Get children panels
        for (int i = 0; i < HintPanel.childCount; i++)
        {
            //Get a reference to the panel
            Transform panel = HintPanel.GetChild(i);

            // Hint panel children: 0 and 2 images, 1 text, 3 a button with a text child. Child 4
            // is not touched here; FadeHintOut handles it.
            switch (i)
            {
                case 0:
                case 2:
                    color = panel.GetComponent<Image>().color;
                    color.a = 0.0f;
                    panel.GetComponent<Image>().color = color;
                    break;
                case 1:
                    color = panel.GetComponent<Text>().color;
                    color.a = 0.0f;
                    panel.GetComponent<Text>().color = color;
                    break;
                case 3:
                    color = panel.GetComponent<Image>().color;
                    color.a = 0.0f;
                    panel.GetComponent<Image>().color = color;

                    color = panel.GetChild(0).GetComponent<Text>().color;
                    color.a = 0.0f;
                    panel.GetChild(0).GetComponent<Text>().color = color;
                    break;
            }
        }

        #endregion

        #region Error Panel

        //Base panel
        color = ErrorPanel.GetComponent<Image>().color;
        color.a = 0.0f;
        ErrorPanel.GetComponent<Image>().color = color;

        //Get children buttons
        for (int i = 0; i < ErrorPanel.childCount; i++)
        {
            //Get a reference to the button
            Transform button = ErrorPanel.GetChild(i);

            //Check button for text children
            if (button.childCount > 0)
            {
                // An error panel child with children is a button (image plus text child); a
                // childless one is a plain text.
                Image image = button.GetComponent<Image>();
                Color imageColor = image.color;
                imageColor.a = 0.0f;
                image.color = imageColor;

                Transform child = button.GetChild(0);
                Text text = child.GetComponent<Text>();
                Color textColor = text.color;
                textColor.a = 0.0f;
                text.color = textColor;
            }
            else
            {
                Text text = button.GetComponent<Text>();
                Color textColor = text.color;
                textColor.a = 0.0f;
                text.color = textColor;
            }
        }

        #endregion
    }

    /// <summary>
    /// Initiates different input suggestions based on level progress
    /// </summary>
    private void BeginSuggestInput(bool startPanel)
    {
        // The Coroutine handle is kept so CancelSuggestInput can stop this exact instance.
        // SuggestInput_Touch calls this again at its end, replacing the handle each cycle.
        suggestionTouch = StartCoroutine(SuggestInput_Touch(startPanel));
    }

    /// <summary>
    /// Stop all input suggestions
    /// </summary>
    private void CancelSuggestInput()
    {
        // With no hint running nothing changes, so the touch panel is hidden only when a hint was
        // actually stopped.
        if (this.suggestionTouch != null)
        {
            StopCoroutine(this.suggestionTouch);
        }
        else
        {
            return;
        }

        this.suggestionTouch = null;

        //Hide the touch panel
        this.TouchPanel.gameObject.SetActive(false);  
    }

    /// <summary>
    /// Suggest touch input
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="startPanel">Start panel flag</param>
    private IEnumerator SuggestInput_Touch(bool startPanel)
    {
        // Waits 120 physics steps, about 2.4 s at 0.02 s, before the hand appears.
        for (int i = 0; i < 120; i++)
        {
            yield return new WaitForFixedUpdate();
        }

        Transform hand = this.TouchPanel.GetChild(0);
        Image handImg = hand.GetComponent<Image>();
        Color handColor = handImg.color;
        handColor.a = 0.0f;
        // The hand is made transparent before the panel is shown, so it does not flash at full
        // alpha.
        this.TouchPanel.GetChild(0).GetComponent<Image>().color = handColor;

        Vector2 startPos = Vector2.zero;
        Vector2 endPos = Vector2.zero;

        // Anchor, pivot, rotation and path are set every cycle because the same panel serves both
        // placements. The start panel uses bottom right at 220 degrees; play uses middle right at
        // 5 degrees.
        if (startPanel)
        {
            //Set panel placement
            TouchPanel.SetAnchor(AnchorPresets.BottomRight);
            TouchPanel.SetPivot(PivotPresets.MiddleCenter);
            this.TouchPanel.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 220.0f);

            startPos = new Vector2(-565.0f, 310.0f);
            endPos = new Vector2(-445.0f, 250.0f);
        }
        else
        {
            //Set panel placement
            TouchPanel.SetAnchor(AnchorPresets.MiddleRight);
            TouchPanel.SetPivot(PivotPresets.MiddleCenter);
            this.TouchPanel.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 5.0f);

            startPos = new Vector2(-250.0f, -50.0f);
            endPos = new Vector2(-310.0f, 30.0f);
        }
        
        //Reset rotation
        hand.localRotation = Quaternion.Euler(Vector3.zero);

        //Set position
        this.TouchPanel.anchoredPosition = startPos;

        //Show the touch panel
        this.TouchPanel.gameObject.SetActive(true);

        //Fade in
        float aIncrement = 0.16666666666666f;
        // alpha is seeded with one sixth, so the six fade-in steps set 1/6, 2/6 ... 6/6 and the
        // first step is already visible.
        float alpha = 0.0f;
        alpha = aIncrement;

        for (int i = 0; i < 6; i++)
        {
            float a = Mathf.Clamp01(alpha);
            handColor.a = a;
            handImg.color = handColor;

            alpha += aIncrement;

            yield return new WaitForFixedUpdate();
        }

        //Move the input to the pointer
        float increment = 0.06666666666666f;
        // Moves from start to end in 15 steps of 1/15, reaching ratio 1 on the last step.
        float ratio = increment;

        for (int i = 0; i < 15; i++)
        {
            this.TouchPanel.anchoredPosition = Vector2.Lerp(startPos, endPos, ratio);
            ratio += increment;

            yield return new WaitForFixedUpdate();
        }

        //Touch screen
        increment = 0.16666666666666f;
        // The tap tilts the hand up to 25 degrees about x over six steps of one sixth.
        ratio = increment;

        for (int i = 0; i < 6; i++)
        {
            hand.transform.localRotation = Quaternion.Lerp(Quaternion.Euler(Vector3.zero), Quaternion.Euler(25.0f, 0.0f, 0.0f), ratio);
            ratio += increment;

            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(0.3f);

        // Fade-out mirrors the fade-in, going from 5/6 down to 0.
        alpha = 1.0f - aIncrement;

        for (int i = 0; i < 6; i++)
        {
            float a = Mathf.Clamp01(alpha);
            handColor.a = a;
            handImg.color = handColor;

            alpha -= aIncrement;

            yield return new WaitForFixedUpdate();
        }

        //Hide the touch panel
        this.TouchPanel.gameObject.SetActive(false);

        // Restarting itself makes the hint repeat with a fresh 120-step wait. It ends only through
        // CancelSuggestInput or a stop of all coroutines.
        this.BeginSuggestInput(startPanel);
    }
    #endregion

    #region Tutorial Methods

    /// <summary>
    /// Tutorial triggered this method at the end of the tutorial
    /// </summary>
    public void TutorialComplete()
    {
        // Runs the unload as a coroutine on this object, since it has to wait for the asynchronous
        // unload.
        StartCoroutine("UnloadTutorial");
    }

    /// <summary>
    /// Unload tutorial scene
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator UnloadTutorial()
    {
        //Reset both fade transitions
        this.FadePanel.transform.GetChild(0).GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        // Both fade children are made transparent white before unloading, so the level is not
        // covered when it reappears.
        this.FadePanel.transform.GetChild(1).GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

        //Set the main level scene as the current scene
        SceneManager.SetActiveScene(SceneManager.GetSceneByName("MainLevel"));

        //Unload the level scene
        AsyncOperation asyncLoad = SceneManager.UnloadSceneAsync("Tutorials");

        // MainLevel becomes active before the unload starts, and everything below waits for the
        // unload to complete.
        yield return asyncLoad;

        //Begin spinning the geometry when the game starts
        StartCoroutine("SpinOnStart");

        //Show entire game canvas again
        this.UiCanvas.gameObject.SetActive(true);

        //Show start
        StartLight.SetActive(true);
        PointerRenderer.SetActive(true);
        WarpRenderer.SetActive(true);

        // Restores what CheckForIntro hid; the idle spin was already restarted, behind the start
        // panel.
        this.CameraTransform.gameObject.SetActive(true);
        this.levelController.gameObject.SetActive(true);

        //Remove tutorial reference
        GameValues.RefLevelCanvas = null;

        //Hide tutorial
        yield return new WaitForSeconds(0.5f);

        //Start game
        LateStart(true);
    }

    #endregion

    #region Start Animation Methods

    /// <summary>
    /// Runs the animation before starting when we have a new pointer left
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator RunPointerStartAnimation()
    {
        // Plays a scripted pass of a gold player copy past three pointer slots in the pointer
        // animation renderer. FadeOutAnimation, started near the end, hides the panel and starts
        // the level.
        Transform pointerAnim = this.AnimationPanel.GetChild(0);
        pointerAnim.gameObject.SetActive(true);
        PointerAnimationRenderer.SetActive(true);

        PointerRenderer.SetActive(false);
        WarpRenderer.SetActive(false);

        bool fading = false;

        //Create player
        GameObject player = (GameObject)Instantiate(Resources.Load ("Prefabs/Player", typeof(GameObject)));

        // The copy gets its own name, the LevelDimmed layer and the animation renderer as parent,
        // and starts at rest.
        player.name = "AnimationPlayer";
        player.layer = (int)GamePhysicsLayers.LevelDimmed;
        player.transform.parent = PointerAnimationRenderer.transform;
        player.transform.localPosition = new Vector3(-20.0f, 3.0f, 12.0f);
        player.GetComponent<Rigidbody>().velocity = Vector3.zero;

        Color color = GameMethods.GetGameColor(GameColors.Gold);
        pointerAnim.GetChild(0).GetComponent<Text>().color = color;
        player.GetComponent<Renderer> ().material.color = color;

        //Emitter color
        var psMain = player.transform.GetChild(0).GetComponent<ParticleSystem>().main;
        // ParticleSystem.main returns a struct that writes through to the emitter, so setting
        // startColor on this local copy changes the particles.
        psMain.startColor = color;

        //Spawn pointers
        this.SpawnNextAnimationPointer(color);

        //START
        Vector3 playerStart = player.transform.localPosition;
        // There are three legs: 60 steps from x -20 to 0 at y 3, then 20 steps down to y -3, then
        // 60 steps out to x 20. At 0.03 s per step they take about 1.8, 0.6 and 1.8 s.
        Vector3 playerEnd = new Vector3(0.0f, 3.0f, 12.0f);
        float playerIncrement = (1.0f / 60.0f);
        float playerRatio = playerIncrement;

        for (int i = 0; i < 60; i++)
        {
            player.transform.localPosition = Vector3.Lerp(playerStart, playerEnd, playerRatio);
            playerRatio += playerIncrement;

            yield return new WaitForSeconds(0.03f);
        }

        //Final transform
        player.transform.localPosition = playerEnd;

        //MIDDLE
        playerStart = player.transform.localPosition;
        playerEnd = new Vector3(0.0f, -3.0f, 12.0f);
        playerIncrement = 0.05f;
        playerRatio = playerIncrement;

        for (int i = 0; i < 20; i++)
        {
            player.transform.localPosition = Vector3.Lerp(playerStart, playerEnd, playerRatio);
            playerRatio += playerIncrement;

            yield return new WaitForSeconds(0.03f);
        }

        //Final transform
        player.transform.localPosition = playerEnd;

        //END
        playerStart = player.transform.localPosition;
        playerEnd = new Vector3(20.0f, -3.0f, 12.0f);
        playerIncrement = (1.0f / 60.0f);
        playerRatio = playerIncrement;

        for (int i = 0; i < 60; i++)
        {
            player.transform.localPosition = Vector3.Lerp(playerStart, playerEnd, playerRatio);
            playerRatio += playerIncrement;

            yield return new WaitForSeconds(0.03f);

            //Start the fading
            if (i > 50 && !fading)
            {
                // Fading starts at step 51 of the last leg, with eight steps still to run, so the
                // fade overlaps the exit. The flag keeps it from starting twice.
                fading = true;
                StartCoroutine("FadeOutAnimation");
            }
        }

        // By now FadeOutAnimation is running and will start BeginLevel, so only the copy needs
        // removing.
        Destroy(player);
    }

    /// <summary>
    /// Runs the animation before starting when we have a new warp left
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator RunWarpStartAnimation()
    {
        // Slides the warp panel's raw image from its current spot to (1300, -200) in 100 steps of
        // 0.03 s, about 3 s. Fading starts at step 91.
        Transform warpPanel = this.AnimationPanel.GetChild(1);
        RectTransform rawImage = warpPanel.GetChild(1).GetComponent<RectTransform>();
        warpPanel.gameObject.SetActive(true);

        PointerRenderer.SetActive(false);
        bool fading = false;

        Color color = GameMethods.GetGameColor(GameColors.Gold);
        warpPanel.GetChild(0).GetComponent<Text>().color = color;
        // The warp renderer's third child is hidden for the animation.
        WarpRenderer.transform.GetChild(2).gameObject.SetActive(false);

        //START
        Vector2 rawImageStart = rawImage.anchoredPosition;
        Vector2 rawImageEnd = new Vector2(1300.0f, -200.0f);
        float increment = 0.01f;
        float ratio = increment;

        for (int i = 0; i < 100; i++)
        {
            rawImage.anchoredPosition = Vector2.Lerp(rawImageStart, rawImageEnd, ratio);
            ratio += increment;

            yield return new WaitForSeconds(0.03f);

            //Start the fading
            if (i > 90 && !fading)
            {
                fading = true;
                StartCoroutine("FadeOutAnimation");
            }
        }

        //END
        this.WarpRenderer.SetActive(false);
    }

    /// <summary>
    /// Fade out animation to continue with game play
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FadeOutAnimation()
    {
        // Lowers alpha from 0.9 by 0.1 over ten physics steps to about 0. The background fades as
        // black, each child panel's child 0 text keeps its colour with the new alpha, and each
        // child 1 raw image becomes white with it.
        float alpha = 0.9f;

        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);

            Color whiteFade = new Color(1.0f, 1.0f, 1.0f, a);
            Color blackFade = new Color(0.0f, 0.0f, 0.0f, a);

            this.AnimationPanel.GetComponent<Image>().color = blackFade;

            //Get children items
            for (int j = 0; j < this.AnimationPanel.childCount; j++)
            {
                Transform childPanel = this.AnimationPanel.GetChild(j);

                for (int k = 0; k < childPanel.childCount; k++)
                {
                    switch (k)
                    {
                        //Text
                        case 0:
                            Text text = childPanel.GetChild(k).GetComponent<Text>();

                            if (text != null)
                            {
                                Color txtColor = text.color;
                                txtColor.a = a;
                                text.color = txtColor;
                            }

                            break;
                        //RawImage
                        case 1:
                            RawImage image = childPanel.GetChild(k).GetComponent<RawImage>();

                            if (image != null)
                            {
                                image.color = whiteFade;
                            }

                            break;
                    }
                }
            }

            alpha -= 0.1f;

            yield return new WaitForFixedUpdate();
        }

        // This is the only place BeginLevel(true) is started, so both start animations enter play
        // through it, with the animated camera-mode switch.
        this.AnimationPanel.gameObject.SetActive(false);

        //Continue to create the level
        StartCoroutine(BeginLevel(true));
    }

    #endregion

    #region Touch Methods

    /// <summary>
    /// Spawn virtual joystick after short wait
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator TrySpawnJoysticks()
    {
        // In explore mode spawning waits 0.1 s, leaving time for a lift or a second finger to
        // arrive before the joystick appears; otherwise the checks run at once.
        if (ExploreMode)
        {
            yield return new WaitForSeconds(0.1f);
        }

        // A release (cancel) or two or more touches suppress the joystick.
        if (!cancel)
        {
            if (Input.touchCount < 2)
            {
                SpawnVirtualJoystick(pointerData);
            }
        }
    }

    /// <summary>
    /// Create virtual joystick
    /// </summary>
    /// <param name="ped">Touch data</param>
    public void SpawnVirtualJoystick(PointerEventData ped)
    {
        // At most one joystick exists; a touch-down while one is alive does nothing.
        if (this.VirtualJoystick != null)
        {
            return;
        }

        // Asks the level controller to take a new orientation before the new joystick starts
        // steering.
        this.levelController.GetNewOrientation = true;

        //Instantiate the joystick
        this.VirtualJoystick = (GameObject)Instantiate(Resources.Load("Prefabs/VirtualJoystick", typeof(GameObject)));

        //Add the joystick to the main canvas
        this.VirtualJoystick.transform.SetParent(this.UiCanvas.transform, false);

        //Get a reference of the joystick script
        this.JsController = this.VirtualJoystick.GetComponentInChildren<JoystickController>();
        
        //Set the joystick position on where the user touched on the screen
        Vector3 pos = new Vector3(ped.position.x, ped.position.y, 0.0f);
        RectTransform joystickRect = VirtualJoystick.GetComponent<RectTransform>();
        // The prefab is parented without keeping its world position and then moved to the touch
        // point in screen coordinates.
        joystickRect.position = pos;

        //Tell the joystick controller to activate the joystick
        this.JsController.ActivateJoystick(ped, this);
    }

    /// <summary>
    /// Destroy virtual joystick
    /// </summary>
    public void DestroyVirtualJoystick()
    {
        // Does nothing without a joystick. Otherwise it clears the input vector and deactivates
        // the controller before destroying the object, then drops both references.
        if (this.VirtualJoystick != null)
        {
            this.JsInputVector = Vector3.zero;
            this.JsController.IsActivated = false;
            Destroy(this.VirtualJoystick);
            this.VirtualJoystick = null;
            this.JsController = null;

            //Kill travel
            levelController.PlayerRB.velocity = Vector3.zero;
        }
    }

    #endregion

    #region Input Methods

    /// <summary>
    /// Accelerometer input
    /// </summary>
    private void GetAccelrometerInput()
    {
        // While paused the tilt is ignored and the player is held still.
        if (this.paused)
        {
            JsInputVector = Vector3.zero;
            levelController.PlayerRB.velocity = Vector3.zero;

            return;
        }

        // The calibration rotation maps the reading into the frame captured at calibration, so
        // holding the device as it was then gives roughly zero x and y.
        Vector3 acceleration = calibrationQuaternion * Input.acceleration;
        float hValue = acceleration.x;
        float vValue = acceleration.y;

        //Gravity Controller
        if (Mathf.Abs(hValue) > 0.04f ||
            Mathf.Abs(vValue) > 0.04f)
        {
            // Tilt beyond 0.04 on either axis is scaled by 5 and capped at length 1. For example,
            // x and y of 0.1 give (0.5, 0.5) with length about 0.71, which is kept; x of 0.3 gives
            // 1.5, which is normalized to 1.
            Vector3 orientation = new Vector3(hValue * 5, vValue * 5, 0.0f);
            JsInputVector = (orientation.magnitude > 1.0f) ? orientation.normalized : orientation;

            TryMove();
        }
        else
        {
            // Inside the 0.04 dead zone the player stops.
            JsInputVector = Vector3.zero;
            levelController.PlayerRB.velocity = Vector3.zero;
        }
    }

    /// <summary>
    /// Accelerometer input calibration
    /// </summary>
    private void CalibrateAccelerometer()
    {
        Vector3 staticAcc = Input.acceleration;

        // Builds the rotation from (0, 0, -1), the reading of a device lying flat face up, to the
        // current reading, and keeps its inverse. LateStart, StartBtnClicked and BeforePauseClosed
        // call this so the current pose counts as neutral.
        Quaternion rotateOnlyZ = Quaternion.FromToRotation(new Vector3(0.0f, 0.0f, -1.0f), staticAcc);
        calibrationQuaternion = Quaternion.Inverse(rotateOnlyZ);
    }

    /// <summary>
    /// Keyboard movement and mouse wheel zoom and rotation
    /// </summary>
    private void ContinuousKeyboardInput()
    {
        //PC Input
        if (Input.GetButton("Horizontal") || Input.GetButton("Vertical"))
        {
            // Each axis is read only while its button is held, doubled, and the vector capped at
            // length 1. Full right (1, 0) becomes (2, 0) and then (1, 0); half right plus half up
            // becomes (1, 1) and then about (0.71, 0.71).
            float hValue = 0;
            float vValue = 0;

            if (Input.GetButton("Horizontal"))
            {
                hValue = Input.GetAxis("Horizontal");
            }

            if (Input.GetButton("Vertical"))
            {
                vValue = Input.GetAxis("Vertical");
            }

            Vector3 orientation = new Vector3(hValue * 2, vValue * 2, 0.0f);
            JsInputVector = (orientation.magnitude > 1.0f) ? orientation.normalized : orientation;
            
            TryMove();
        }
        else
        {
            JsInputVector = Vector3.zero;

            // Without movement keys the player is stopped; the null check skips this while no
            // player body is set.
            if (this.levelController.PlayerRB != null)
            {
                this.levelController.PlayerRB.velocity = Vector3.zero;
            }

            // Scroll and the ZoomIn/ZoomOut buttons zoom; with Shift held they rotate about the
            // view axis instead, and only in explore mode. The amount is 20 times the scroll
            // delta, so a delta of 0.1 gives 2. Zoom and Rotate raise amounts below 0.6 and 1, so
            // held buttons with no scroll still move.
            float m = Input.GetAxis("Mouse ScrollWheel");

            if (Input.GetButton("Shift"))
            {
                if (m > 0.0f || Input.GetButton("ZoomIn"))
                {
                    if (ExploreMode)
                    {
                        Rotate(Mathf.Abs(m) * 20.0f, true);
                    }
                }
                else if (m < 0.0f || Input.GetButton("ZoomOut"))
                {
                    if (ExploreMode)
                    {
                        Rotate(Mathf.Abs(m) * 20.0f, false);
                    }
                }
            }
            else
            {
                if (m > 0.0f || Input.GetButton("ZoomIn"))
                {
                    Zoom(Mathf.Abs(m) * 20.0f, true);
                }
                else if (m < 0.0f || Input.GetButton("ZoomOut"))
                {
                    Zoom(Mathf.Abs(m) * 20.0f, false);
                }
            }
        }
    }

    /// <summary>
    /// Check for button press
    /// </summary>
    private void KeyboardButtonPress()
    {
        //PC Input
        if (IsStarted)
        {
            // At most one action is taken per frame, checked in this order: explore toggle, pause,
            // then spin or pan in explore mode, otherwise rotate or fast speed. Before play only
            // Enter works, and it starts the level.
            if (Input.GetButtonDown("Explore"))
            {
                this.ExploreBtnClicked();
            }
            else if (Input.GetButtonDown("Pause"))
            {
                this.PauseBtnClicked();
            }
            else if (ExploreMode)
            {
                //UI input
                if (Input.GetButtonDown("Spin"))
                {
                    this.SpinBtnClicked();
                }
                else if (Input.GetButtonDown("Pan"))
                {
                    this.PanBtnClicked();
                }
            }
            else
            {
                //UI input
                if (Input.GetButtonDown("RotateCW"))
                {
                    this.CwBtnClicked();
                }
                else if (Input.GetButtonDown("FastSpeed"))
                {
                    this.SpeedBtnClicked();
                }
            }
        }
        else
        {
            if (Input.GetButtonDown("Enter"))
            {
                this.StartBtnClicked();
            }
        }
    }

    /// <summary>
    /// Runs movement scripts based on explore flags
    /// </summary>
    private void TryMove()
    {
        // StopAllMovement is set by camera rotation, power-ups and the finish, and it blocks all
        // joystick-driven motion. Otherwise explore mode moves the camera and normal play moves
        // the player.
        if (!levelController.StopAllMovement)
        {
            if (ExploreMode)
            {
                if (SpinMode)
                {
                    Spin();
                }
                else
                {
                    Pan();
                }
            }
            else
            {
                levelController.MovePlayer();
            }
        }
    }
 
    /// <summary>
    /// Spin the camera
    /// </summary>
    private void Spin()
    {
        //Disable if locked
        if (levelController.StopAllMovement)
        {
            return;
        }

        //Get the dominant joystick translation
        MoveDirections dominant = GameMethods.GetMoveDirection(JsInputVector, 0.1f, false);

        if (dominant == MoveDirections.None)
        {
            return;
        }

        Vector3 c = CameraTransform.position;

        // Zero coordinates become 0.01 in the local copy, so the cross product with the camera's
        // up vector stays non-zero even when the camera sits on that axis. For example, (0, 10, 0)
        // with up (0, 1, 0) becomes (0.01, 10, 0.01).
        if (c.x == 0.0f)
        {
            c.x = 0.01f;
        }

        if (c.y == 0.0f)
        {
            c.y = 0.01f;
        }

        if (c.z == 0.0f)
        {
            c.z = 0.01f;
        }

        // camRight is perpendicular to both the camera's position vector and its up vector, so
        // rotating about it orbits vertically. camUp, built from -c and camRight, is the
        // horizontal orbit axis.
        Vector3 camRight = Vector3.Cross(c, CameraTransform.up).normalized;

        float speed = 0.0f;
        float maxRotateSpeed = 100.0f;

        if (dominant == MoveDirections.Up || dominant == MoveDirections.Down)
        {
            // Speed is the dominant component times 100 degrees per second. For example, y of 0.5
            // at a 0.02 s step turns 1 degree; the direction picks the sign.
            speed = Mathf.Abs(JsInputVector.y) * maxRotateSpeed;
            switch (dominant)
            {
                case MoveDirections.Up:
                    CameraTransform.RotateAround(Vector3.zero, camRight, -speed * Time.fixedDeltaTime);
                    break;
                case MoveDirections.Down:
                    CameraTransform.RotateAround(Vector3.zero, camRight, speed * Time.fixedDeltaTime);
                    break;
            }
        }
        else if (dominant == MoveDirections.Left || dominant == MoveDirections.Right)
        {
            Vector3 camUp = Vector3.Cross(-c, camRight).normalized;
            speed = Mathf.Abs(JsInputVector.x) * maxRotateSpeed;

            switch (dominant)
            {
                case MoveDirections.Left:
                    CameraTransform.RotateAround(Vector3.zero, camUp, -speed * Time.fixedDeltaTime);
                    break;
                case MoveDirections.Right:
                    CameraTransform.RotateAround(Vector3.zero, camUp, speed * Time.fixedDeltaTime);
                    break;
            }
        }
    }

    /// <summary>
    /// Pan the camera
    /// </summary>
    private void Pan()
    {
        // Moves the camera in its own plane at up to 15 units per second, opposite to the
        // joystick. For example, x of 1 at a 0.02 s step shifts 0.3 units.
        float translationX = JsInputVector.x * 15.0f * Time.fixedDeltaTime;
        float translationY = JsInputVector.y * 15.0f * Time.fixedDeltaTime;

        Vector3 newPos = CameraTransform.position + CameraTransform.TransformDirection(-translationX, -translationY, 0);
        float dist = Vector3.Distance(Vector3.zero, newPos);

        // A move that would put the camera more than 1.09 times CameraOffset from the origin is
        // dropped rather than clamped, so panning stops at that distance.
        if (dist < (CameraOffset * 1.09))
        {
            CameraTransform.position = newPos;
        }

        // Set even when the move was refused.
        HasPanned = true;
    }

    /// <summary>
    /// Zoom the camera in explore mode
    /// </summary>
    /// <param name="value">Zoom value</param>
    /// <param name="zoomIn">Zoom direction flag</param>
    public void Zoom(float value, bool zoomIn)
    {
        //Disable if locked
        if (levelController.StopAllMovement)
        {
            return;
        }

        // The amount is at least 0.6 and is negated for zoom in, and the result is clamped to
        // CameraMinFov..CameraMaxFov. With a field of view of 40, limits 20 to 60 and a scroll of
        // 0.1, the amount 2 zooms in to 38.
        float amount = value;

        if (amount < 0.6f)
        {
            amount = 0.6f;
        }

        if (zoomIn)
        {
            amount *= -1.0f;
        }

        // Orthographic cameras change size and perspective cameras change field of view, using the
        // same limits.
        if (SceneCamera.orthographic)
        {
            if ((SceneCamera.orthographicSize + amount) < this.CameraMinFov)
            {
                SceneCamera.orthographicSize = this.CameraMinFov;
            }
            else if ((SceneCamera.orthographicSize + amount) > this.CameraMaxFov)
            {
                SceneCamera.orthographicSize = this.CameraMaxFov;
            }
            else
            {
                SceneCamera.orthographicSize += amount;
            }
        }
        else
        {
            if ((SceneCamera.fieldOfView + amount) < this.CameraMinFov)
            {
                SceneCamera.fieldOfView = this.CameraMinFov;
            }
            else if ((SceneCamera.fieldOfView + amount) > this.CameraMaxFov)
            {
                SceneCamera.fieldOfView = this.CameraMaxFov;
            }
            else
            {
                SceneCamera.fieldOfView += amount;
            }
        }
    }

    /// <summary>
    /// Rotate the geometry
    /// </summary>
    /// <param name="value">Rotation value</param>
    /// <param name="cw">Rotation direction flag</param>
    private void Rotate(float value, bool cw)
    {
        //Disable if locked
        if (levelController.StopAllMovement)
        {
            return;
        }

        float amount = value;

        // Rolls the view about the line from the camera to the origin by at least 1 degree; a
        // false cw flag negates the amount.
        if (amount < 1.0f)
        {
            amount = 1.0f;
        }

        if (!cw)
        {
            amount = -amount;
        }

        Vector3 axis = (Vector3.zero - CameraTransform.position).normalized;

        CameraTransform.RotateAround(Vector3.zero, axis, amount);
    }

    /// <summary>
    /// Zoom the camera based on touch
    /// </summary>
    /// <param name="touchZero">Touch zero</param>
    /// <param name="touchOne">Touch one</param>
    public void TouchZoom(Touch touchZero, Touch touchOne)
    {
        //Disable if locked
        if (levelController.StopAllMovement)
        {
            return;
        }

        //Find the position of both touches in the previous touch
        Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
        Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

        //Compare the magnitudes
        float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
        float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

        float deltaMagnitudeDiff = (prevTouchDeltaMag - touchDeltaMag) * 0.1f / 2.0f;

        // Clamped to the same limits as Zoom.
        if (SceneCamera.orthographic)
        {
            if ((SceneCamera.orthographicSize + deltaMagnitudeDiff) < CameraMinFov)
            {
                SceneCamera.orthographicSize = CameraMinFov;
            }
            else if ((SceneCamera.orthographicSize + deltaMagnitudeDiff) > CameraMaxFov)
            {
                SceneCamera.orthographicSize = CameraMaxFov;
            }
            else
            {
                SceneCamera.orthographicSize += deltaMagnitudeDiff;
            }
        }
        else
        {
            if ((SceneCamera.fieldOfView + deltaMagnitudeDiff) < this.CameraMinFov)
            {
                SceneCamera.fieldOfView = this.CameraMinFov;
            }
            else if ((SceneCamera.fieldOfView + deltaMagnitudeDiff) > this.CameraMaxFov)
            {
                SceneCamera.fieldOfView = this.CameraMaxFov;
            }
            else
            {
                SceneCamera.fieldOfView += deltaMagnitudeDiff;
            }
        }
    }

    /// <summary>
    /// Zoom and rotate the camera based on touch
    /// </summary>
    /// <param name="touchZero">Touch zero</param>
    /// <param name="touchOne">Touch one</param>
    public void TouchZoomAndRotate(Touch touchZero, Touch touchOne)
    {
        //Disable if locked
        if (levelController.StopAllMovement)
        {
            return;
        }

        // The angle of the line between the fingers is compared with the angle stored on the last
        // call. Mathf.DeltaAngle gives the signed shortest difference, e.g. 30 degrees before and
        // 28 now gives 2. A jump over 5 degrees only stores the new angle, and nothing rotates or
        // zooms that step.
        Vector2 dir = touchZero.position - touchOne.position;
        float tmpAngle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        float angle = Mathf.DeltaAngle(tmpAngle, oldAngle);

        oldAngle = tmpAngle;

        if ((Mathf.Abs(angle) > 5.0f))
        {
            return;
        }

        // Rotates about the view axis, as Rotate does, by the finger twist.
        Vector3 axis = (Vector3.zero - this.CameraTransform.position).normalized;

        CameraTransform.RotateAround(Vector3.zero, axis, angle);

        //Find the position of both touches in the previous touch
        Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
        Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

        //Compare the magnitudes
        float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
        float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

        float deltaMagnitudeDiff = (prevTouchDeltaMag - touchDeltaMag) * 0.1f / 2.0f;

        if (SceneCamera.orthographic)
        {
            // Mathf.Clamp gives the same result as the explicit checks used for the field of view.
            SceneCamera.orthographicSize = Mathf.Clamp(SceneCamera.orthographicSize + deltaMagnitudeDiff, CameraMinFov, CameraMaxFov);
        }
        else
        {
            if ((SceneCamera.fieldOfView + deltaMagnitudeDiff) < this.CameraMinFov)
            {
                SceneCamera.fieldOfView = this.CameraMinFov;
            }
            else if ((SceneCamera.fieldOfView + deltaMagnitudeDiff) > this.CameraMaxFov)
            {
                SceneCamera.fieldOfView = this.CameraMaxFov;
            }
            else
            {
                SceneCamera.fieldOfView += deltaMagnitudeDiff;
            }
        }
    }

    #endregion

    #region UI Methods

    /// <summary>
    /// Start the game play
    /// </summary>
    public void StartBtnClicked()
    {
        //Disallow starting multiple times
        if (IsStarted)
        {
            // IsStarted is set here, before BeginLevel sets it again, so a second press or Enter
            // during the start transition is ignored.
            return;
        }
        
        IsStarted = true;

        StopCoroutine("SpinOnStart");

        //Cancel suggestion
        this.CancelSuggestInput();

        GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound4);
        this.HasPanned = true;

        // A new CameraPositions is filled for the front side and handed to the controller to move
        // the camera from its idle orbit into the play view.
        CameraPositions positions = new CameraPositions();

        this.levelController.levelMethods.SetCameraPositions(positions, this.CameraTransform, 0, Sides.Front);
        this.levelController.TransitionCameraTrigger(positions, false);

        // The pose at the moment of starting becomes the neutral tilt.
        CalibrateAccelerometer();

        //Rebuild game if using a powerup; used to flicker objects back into their set spots
        StartCoroutine(BeginLevel(false));
    }
    
    /// <summary>
    /// A pointer was not free
    /// </summary>
    public void PointerButtonClicked()
    {
        // pointerInitialized stops a second pointer being spent, whether one came from the
        // objective tutorial or an earlier press. With none owned the shop opens on page 1.
        // Otherwise one is deducted in the database, the text shows the new total (3 becomes 2),
        // and the level starts with the pointer placed.
        if (!pointerInitialized)
        {
            int count = SqliteMethods.GetPointerCount();

            if (count == 0)
            {
                //Cancel suggestion
                this.CancelSuggestInput();

                //Show shop
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
                this.ShowShopPanelExplicit(1);
            }
            else
            {
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound4);

                pointerInitialized = true;
                SqliteMethods.SetPointerCountMinus1();

                Text pointerText = StartPanel.GetChild(1).GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>();
                pointerText.text = (count - 1).ToString();

                //Init the pointer
                levelController.InitPointer();
                StartBtnClicked();
            }
        }
    }

    /// <summary>
    /// A warp was not free; this is the same as clicking the start button
    /// </summary>
    public void WarpButtonClicked()
    {
        // Same flow as for pointers, for warps and shop page 2.
        if (!warpInitialized)
        {
            int count = SqliteMethods.GetWarpCount();

            if (count == 0)
            {
                //Cancel suggestion
                this.CancelSuggestInput();

                //Show shop
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
                this.ShowShopPanelExplicit(2);
            }
            else
            {
                GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound4);

                warpInitialized = true;
                SqliteMethods.SetWarpCountMinus1();

                Text warpText = StartPanel.GetChild(1).GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>();
                warpText.text = (count - 1).ToString();

                //Init the warp
                levelController.InitWarp();
                StartBtnClicked();
            }
        }
    }

    /// <summary>
    /// Clicked ok when the player completes the level
    /// </summary>
    public void LevelsBtnClicked()
    {
        StopAllCoroutines();
        LoadNextSceneTrigger("LevelSelection", AudioTransitionModes.LevelToMenu);
    }

    /// <summary>
    /// User clicked the replay button
    /// </summary>
    public void ReplayBtnClicked()
    {
        StopAllCoroutines();
        LoadNextSceneTrigger("MainLevel", AudioTransitionModes.LevelToLevel);
    }

    /// <summary>
    /// User clicked the next button
    /// </summary>
    public void NextLevelBtnClicked()
    {
        //Load the level
        int currentLevelId = GameValues.LoadLevelId;
        // The next level is the current id plus one. It loads only if it is in the same category;
        // otherwise the player returns to level selection and LoadLevelId is left unchanged.
        currentLevelId++;

        if (levelController.CurrentLevel.Category == SqliteMethods.GetLevelCategoryId(currentLevelId))
        {
            //Set the new level id and reload the scene
            GameValues.LoadLevelId = currentLevelId;

            LoadNextSceneTrigger("MainLevel", AudioTransitionModes.LevelToLevel);
        }
        else
        {
            //Dont allow the player to play this level if its in another category
            LoadNextSceneTrigger("LevelSelection", AudioTransitionModes.LevelToMenu);
        }
    }

    /// <summary>
    /// Ad for a star
    /// </summary>
    public void AdForStarBtnClicked()
    {
        // Offered only while fewer than three stars are held. Without an ads reference,
        // RetryInternet runs and ends on the error panel; an ad that is not ready shows the error
        // panel directly.
        if (starCount < 3)
        {
            if (GameValues.AdsRef != null)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdResult_Star });
                }
                else
                {
                    StartCoroutine("FadeErrorIn");
                }
            }
            else
            {
                StartCoroutine("RetryInternet");
            }
        }
    }

    /// <summary>
    /// Handle the ad result
    /// </summary>
    /// <param name="result">Ad result</param>
    private void HandleAdResult_Star(ShowResult result)
    {
        switch (result)
        {
            // A failed ad shows the error panel, and a skipped one only logs.
            case ShowResult.Failed:
                StartCoroutine("FadeErrorIn");
                break;
            case ShowResult.Skipped:
                Debug.Log("ad skipped");
                break;
            // A finished ad adds one star, raises the stored count if the new one is higher,
            // saves, and animates the new star. Two stars animate slot 1. Three stars animate slot
            // 2, stop the wobbling offer and collapse it (info child 4). Finishing with 1 star,
            // one ad gives 2 and a second gives 3.
            case ShowResult.Finished:
                this.starCount++;

                if (this.starCount > levelController.CurrentLevel.StarCount)
                {
                    levelController.CurrentLevel.StarCount = this.starCount;
                }

                SqliteMethods.SetLevelValues(levelController.CurrentLevel);

                Transform starPanel = this.FinishPanel.GetChild(2);

                if (this.starCount == 2)
                {
                    StartCoroutine(AnimateStar(starPanel.GetChild(1), 2));
                }
                else
                {
                    StartCoroutine(AnimateStar(starPanel.GetChild(2), 3));

                    if (this.adForStar != null)
                    {
                        StopCoroutine(this.adForStar);
                        this.adForStar = null;
                    }

                    StartCoroutine(HideAdForStar(starPanel.GetChild(4).GetComponent<RectTransform>()));
                }

                break;
        }
    }

    /// <summary>
    /// Called when the player finishes the level
    /// </summary>
    public void FinishLevelTrigger()
    {
        // The clock and movement stop, then every coroutine on this object is ended (gauge, hints,
        // suggestions, power-up animations) before the finish sequence runs.
        this.runTimer = false;
        levelController.StopAllMovement = true;

        StopAllCoroutines();
        StartCoroutine(FinishLevel());
    }

    /// <summary>
    /// Shows the finish panel
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FinishLevel()
    {
        //Reset player color
        levelController.PlayerRenderer.material = levelController.PlayerMaterial;

        //Get the flag tip and height
        GameObject finish = GameObject.FindWithTag("Finish");
        // The target is the position of the FlagPole child of the object tagged Finish; the search
        // starts from that object's own Transform.
        Vector3 flagPolePos = finish.GetComponentInChildren<Transform>().Find("FlagPole").position;

        //Slerp player to tip of the flag pole
        float time = 0f;

        // The player moves 0.2 units per physics step toward the pole tip until within 0.01, or
        // until 0.5 s of steps have passed.
        while (true)
        {
            Vector3 pos = levelController.PlayerTransform.position;
            levelController.PlayerTransform.position = Vector3.MoveTowards(pos, flagPolePos, 0.2f);

            if (GameMethods.V3Equal(levelController.PlayerTransform.position, flagPolePos, 0.01f))
            {
                break;
            }

            if (time > 0.5f)
            {
                break;
            }

            time += Time.fixedDeltaTime;

            yield return new WaitForFixedUpdate();
        }

        //Move the player down the flagpole
        Vector3 playerPos = levelController.PlayerTransform.position;
        // It then slides along the finish object's negative up axis at 0.2 per step until more
        // than 2 units from where it started or 0.3 s pass. At 0.02 s steps the distance limit
        // ends it first, after 11 steps.
        Vector3 flagDown = -finish.transform.up;
        time = 0f;

        while (true)
        {
            Vector3 target = levelController.PlayerTransform.position + flagDown;
            levelController.PlayerTransform.position = Vector3.MoveTowards(levelController.PlayerTransform.position, target, 0.2f);

            if (Mathf.Abs((levelController.PlayerTransform.position - playerPos).magnitude) > 2.0f)
            {
                break;
            }

            if (time > 0.3f)
            {
                break;
            }

            time += Time.fixedDeltaTime;

            yield return new WaitForFixedUpdate();
        }
        
        //Kill sounds.
        GameValues.AudioControllerRef.FadeMasterVolume(0.8f, true);

        //Show the finish panel
        this.FinishPanel.gameObject.SetActive(true);
        
        //Zoom to flag pole
        Vector3 cameraPos = CameraTransform.position;
        // The camera lerps from its position toward the pole tip in 18 steps of 1/18. The panel
        // fade starts in the fourth step, when ratio reaches 4/18, about 0.22.
        float increment = (1.0f / 18.0f);
        float ratio = increment;

        //Fade the finish panel into view
        bool fadeBagan = false;

        //Hide the player
        levelController.PlayerTransform.gameObject.SetActive(false);

        for (int i = 0; i < 18; i++)
        {
            CameraTransform.position = Vector3.Lerp(cameraPos, flagPolePos, ratio);
            ratio += increment;

            if (ratio > 0.25 && !fadeBagan)
            {
                fadeBagan = true;
                StartCoroutine("FadeInFinishPanel");
            }

            yield return new WaitForFixedUpdate();
        }
        
        //Default values that would trigger achievements
        float timeBonus = 0.0f;
        float finalTime = 0.0f;
        float baseScore = 0.0f;
        float finalScore = 0.0f;
        bool isHighScore = false;
        bool isBestTime = false;

        // A warped finish always gives one star and records TwoStarTime + 5 s, rounded to one
        // decimal; a two-star time of 40.0 records 45.0. It becomes the best time only if faster
        // than the stored one or none is stored (0). No score is computed, and both achievement
        // rows activate their first grandchild.
        if (this.haveWarped)
        {
            Transform star1 = FinishPanel.GetChild(3).GetChild(0).GetChild(0);
            star1.gameObject.SetActive(true);

            Transform star2 = FinishPanel.GetChild(4).GetChild(0).GetChild(0);
            star2.gameObject.SetActive(true);

            //Set stars
            this.starCount = 1;

            if (this.starCount > levelController.CurrentLevel.StarCount)
            {
                levelController.CurrentLevel.StarCount = this.starCount;
            }

            finalTime = (float)Math.Round(levelController.CurrentLevel.TwoStarTime + 5.0f, 1);

            //Set best time
            if (finalTime < levelController.CurrentLevel.BestTime || levelController.CurrentLevel.BestTime == 0.0f)
            {
                levelController.CurrentLevel.BestTime = finalTime;
            }

            levelController.CurrentLevel.WarpUsed = true;
            levelController.CurrentLevel.IsCompleted = true;
            SqliteMethods.SetLevelValues(levelController.CurrentLevel);

            //Show the first star
            Transform stars = this.FinishPanel.GetChild(2);
            // Only the first star animates, and the ad offer appears at once. Its handle is kept
            // so a third star earned later can stop it.
            StartCoroutine(AnimateStar(stars.GetChild(0), 1));

            //Display ad
            this.adForStar = StartCoroutine(ShowAdForStar(stars.GetChild(4).GetComponent<RectTransform>()));
        }
        else
        {
            // The difficulty value is 10000, or 5000 for plane and disc, times the level's
            // Difficulty. Beating ThreeStarTime gives 3 stars and a bonus of saved seconds times
            // value/20. Beating only TwoStarTime gives 2 stars and saved seconds times value/100.
            // Otherwise it is 1 star with no bonus.
            float baseScoreDifficulty = 10000;

            switch (levelController.LevelGeometry)
            {
                case Geometries.Plane:
                case Geometries.Disc:
                    baseScoreDifficulty = 5000;
                    break;
            }

            float difficultyValue = baseScoreDifficulty * levelController.CurrentLevel.Difficulty;

            //Add time bonus
            if (this.timer < levelController.CurrentLevel.ThreeStarTime)
            {
                this.starCount = 3;
                timeBonus = (levelController.CurrentLevel.ThreeStarTime - this.timer) * (difficultyValue / 20);
            }
            else if (this.timer < levelController.CurrentLevel.TwoStarTime)
            {
                this.starCount = 2;
                timeBonus = (levelController.CurrentLevel.TwoStarTime - this.timer) * (difficultyValue / 100);
            }
            else
            {
                timeBonus = 0.0f;
            }

            //Calculate score
            float tmpScore = difficultyValue * this.starCount;

            //Round down to the last 10
            baseScore = GameMethods.RoundTo10((int)tmpScore);

            // Example: a cube level of Difficulty 2 has value 20000. Finishing in 25.0 s against a
            // three-star time of 30 gives 3 stars, base 60000 and bonus 5 * 1000 = 5000, so 65000
            // goes into RoundTo10.
            tmpScore += timeBonus;
            finalScore = GameMethods.RoundTo10((int)tmpScore);

            // The displayed and stored time is the timer rounded to one decimal.
            finalTime = (float)Math.Round(this.timer, 1);

            if (this.starCount > levelController.CurrentLevel.StarCount)
            {
                levelController.CurrentLevel.StarCount = this.starCount;
            }

            // isHighScore and isBestTime select the achievement animations later; a stored best
            // time of 0 counts as none.
            if (finalScore > levelController.CurrentLevel.HighScore)
            {
                levelController.CurrentLevel.HighScore = finalScore;
                isHighScore = true;
            }

            if (finalTime < levelController.CurrentLevel.BestTime || levelController.CurrentLevel.BestTime == 0.0f)
            {
                levelController.CurrentLevel.BestTime = finalTime;
                isBestTime = true;
            }

            // Clearing WarpUsed makes LateStart show the real best time and score next time this
            // level opens.
            levelController.CurrentLevel.WarpUsed = false;
            levelController.CurrentLevel.IsCompleted = true;
            SqliteMethods.SetLevelValues(levelController.CurrentLevel);
        }

        // The panel's children fade in from 0.1 to 1.0 over ten steps. Only some are raised: the
        // first sub-child of each star row (image and text), the first child of each achievement
        // row (image and its child image), and child 5's images.
        float alpha = 0.1f;

        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);

            //Iterate every child
            for (int j = 0; j < FinishPanel.childCount; j++)
            {
                //Get a reference to the panel
                Transform panel = FinishPanel.GetChild(j);

                switch (j)
                {
                    //Ribbon logo
                    case 0:
                        Color logoColor = panel.GetComponent<Image>().color;
                        logoColor.a = a;
                        panel.GetComponent<Image>().color = logoColor;
                        break;
                    //Story
                    case 1:
                        Color storyColor = panel.GetComponent<Text>().color;
                        storyColor.a = a;
                        panel.GetComponent<Text>().color = storyColor;
                        break;
                    //Info
                    case 2:
                        //Get children panels
                        for (int k = 0; k < panel.childCount; k++)
                        {
                            //Get a reference to the child panel
                            Transform childPanel = panel.GetChild(k);

                            switch (k)
                            {
                                //Stars
                                case 0:
                                case 1:
                                case 2:
                                    for (int l = 0; l < childPanel.childCount; l++)
                                    {
                                        Transform subChildPanel = childPanel.GetChild(l);

                                        if (l == 0)
                                        {
                                            Color childColor = subChildPanel.GetComponent<Image>().color;
                                            childColor.a = a;
                                            subChildPanel.GetComponent<Image>().color = childColor;

                                            Color textColor = subChildPanel.GetChild(0).GetComponent<Text>().color;
                                            textColor.a = a;
                                            subChildPanel.GetChild(0).GetComponent<Text>().color = textColor;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                    //Time and score achievements
                    case 3:
                    case 4:
                        //Get children panels
                        for (int k = 0; k < panel.childCount; k++)
                        {
                            if (k == 0)
                            {
                                //Get a reference to the child panel
                                Transform childPanel = panel.GetChild(k);

                                Color childColor = childPanel.GetComponent<Image>().color;
                                childColor.a = a;
                                childPanel.GetComponent<Image>().color = childColor;

                                Color subChildColor = childPanel.GetChild(0).GetComponent<Image>().color;
                                subChildColor.a = a;
                                childPanel.GetChild(0).GetComponent<Image>().color = subChildColor;
                            }
                        }
                        break;
                    //Back arrow shadow
                    case 5:
                        for (int k = 0; k < panel.childCount; k++)
                        {
                            Color childColor = panel.GetChild(k).GetComponent<Image>().color;
                            childColor.a = a;
                            panel.GetChild(k).GetComponent<Image>().color = childColor;
                        }
                        break;
                }
            }

            alpha += 0.1f;

            yield return new WaitForFixedUpdate();
        }

        //Hide level geometry and ui buttons
        this.LevelRoot.SetActive(false);
        this.ExplorePanel.gameObject.SetActive(false);
        this.PlayPanel.gameObject.SetActive(false);
        this.pauseButton.gameObject.SetActive(false);
        this.exploreButton.gameObject.SetActive(false);
        this.MainLight.SetActive(false);

        // Only normal finishes count up time and score; warped finishes go straight to restoring
        // the volume.
        if (!this.haveWarped)
        {
            //Set stars
            StartCoroutine("SetStars");

            yield return new WaitForSeconds(0.5f);

            // The time row (child 3) counts up in 25 steps of finalTime/25, so 45.0 s shows 1.8,
            // 3.6 and so on, then exactly "45.0".
            Transform perfFinishTime = this.FinishPanel.GetChild(3);
            Text timeText = perfFinishTime.GetChild(1).GetComponent<Text>();
            timeText.gameObject.SetActive(true);

            AudioSource timeSound = timeText.gameObject.GetComponent<AudioSource>();
            timeSound.volume = GameValues.SoundVolume;
            timeSound.Play();

            //Increment score to its value
            float partTime = finalTime / 25.0f;
            float timeStep = partTime;

            for (int i = 0; i < 25; i++)
            {
                timeText.text = timeStep.ToString("F1");
                timeStep += partTime;

                yield return new WaitForFixedUpdate();
            }

            timeText.text = finalTime.ToString("F1");

            // A new best time gets the time achievement, starting five times its size.
            if (isBestTime)
            {
                StartCoroutine(ShowAchievement(perfFinishTime.GetChild(2).GetComponent<RectTransform>(), 5.0f));
            }

            yield return new WaitForSeconds(0.5f);

            Transform perfFinishScore = this.FinishPanel.GetChild(4);

            Text scoreText = perfFinishScore.GetChild(1).GetComponent<Text>();
            scoreText.gameObject.SetActive(true);

            AudioSource scoreSound = scoreText.gameObject.GetComponent<AudioSource>();
            scoreSound.volume = GameValues.SoundVolume;
            scoreSound.Play();

            //Increment score to its value
            float partScore = 0.0f;

            // With a bonus the score first counts to the base score; without one it counts
            // straight to the final score. Each count runs 50 steps, so a base of 60000 climbs by
            // 1200 per step.
            if (timeBonus > 0.0f)
            {
                partScore = baseScore / 50;
            }
            else
            {
                partScore = finalScore / 50;
            }

            float scoreStep = partScore;

            for (int i = 0; i < 50; i++)
            {
                scoreText.text = scoreStep.ToString("F0");
                scoreStep += partScore;

                yield return new WaitForFixedUpdate();
            }

            if (timeBonus > 0.0f)
            {
                scoreText.text = baseScore.ToString("F0");
            }
            else
            {
                scoreText.text = finalScore.ToString("F0");
            }

            // The time-bonus banner (info child 3) appears, and the score counts on from the base
            // by bonus/50 per step; a 5000 bonus adds 100 per step until the final score is shown.
            if (timeBonus > 0.0f)
            {
                yield return new WaitForSeconds(0.3f);

                StartCoroutine(ShowAchievement(this.FinishPanel.GetChild(2).GetChild(3).GetComponent<RectTransform>(), 3.0f));

                yield return new WaitForSeconds(0.4f);

                scoreSound.Play();

                partScore = timeBonus / 50;
                scoreStep = partScore;

                for (int i = 0; i < 50; i++)
                {
                    scoreText.text = (scoreStep + baseScore).ToString("F0");
                    scoreStep += partScore;

                    yield return new WaitForFixedUpdate();
                }

                scoreText.text = finalScore.ToString("F0");

                // The high-score achievement waits until the bonus count has finished.
                if (isHighScore)
                {
                    StartCoroutine(ShowAchievement(perfFinishScore.GetChild(2).GetComponent<RectTransform>(), 5.0f));
                }
            }
            else if (isHighScore)
            {
                StartCoroutine(ShowAchievement(perfFinishScore.GetChild(2).GetComponent<RectTransform>(), 5.0f));
            }
        }

        //Restore volume to the gameplay level
        GameValues.AudioControllerRef.FadeMasterVolume(1.0f, false);
    }

    /// <summary>
    /// Apply stars one by one on finish panel
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator SetStars()
    {
        // Stars appear one by one: the first after 0.5 s, the second 0.9 s later if earned, the
        // third 0.9 s after that. With fewer than three, the ad offer follows and its handle is
        // stored for HandleAdResult_Star.
        Transform starPanels = this.FinishPanel.GetChild(2);

        yield return new WaitForSeconds(0.5f);

        StartCoroutine(AnimateStar(starPanels.GetChild(0), 1));

        yield return new WaitForSeconds(0.9f);

        if (this.starCount > 1)
        {
            StartCoroutine(AnimateStar(starPanels.GetChild(1), 2));

            yield return new WaitForSeconds(0.9f);
        }

        if (this.starCount > 2)
        {
            StartCoroutine(AnimateStar(starPanels.GetChild(2), 3));

            yield return new WaitForSeconds(0.3f);
        }

        //Display ad if we need three stars
        if (this.starCount < 3)
        {
            this.adForStar = StartCoroutine(ShowAdForStar(starPanels.GetChild(4).GetComponent<RectTransform>()));
        }
    }

    /// <summary>
    /// Fade the finish panel into view
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FadeInFinishPanel()
    {
        Image panel = this.FinishPanel.GetComponent<Image>();
        Color panelColor = panel.color;

        // Eight steps of 1/7 with clamping: alpha goes 1/7, 2/7 and so on, reaching 1 on the
        // seventh step and staying there on the eighth.
        float increment = 1.0f / 7.0f;
        float alpha = increment;

        for (int i = 0; i < 8; i++)
        {
            float a = Mathf.Clamp01(alpha);
            panelColor.a = a;
            panel.color = panelColor;

            alpha += increment;

            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Fade a star in and scale it
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="starPanel">Star panel transform</param>
    /// <param name="starId">Star Id</param>
    private IEnumerator AnimateStar(Transform starPanel, int starId)
    {
        // The sound clip is loaded by star number, so starId 2 loads Audio/Stars/Star2.
        GameValues.AudioControllerRef.PlayEffect((AudioClip)Resources.Load("Audio/Stars/Star" + starId.ToString(), typeof(AudioClip)));

        RectTransform emptyStar = starPanel.GetChild(0).GetComponent<RectTransform>();
        RectTransform fullStar = starPanel.GetChild(1).GetComponent<RectTransform>();
        Image image = fullStar.GetComponent<Image>();
        // The full star fades in at alpha 0.2, 0.4, 0.6 and 0.8. It is then set to opaque white,
        // replacing its tint and not only its alpha, and the empty outline is hidden.
        float alpha = 0.2f;

        //Fade in
        for (int i = 0; i < 4; i++)
        {
            float a = Mathf.Clamp01(alpha);
            Color color = image.color;
            color.a = a;
            image.color = color;
            alpha += 0.2f;

            yield return new WaitForFixedUpdate();
        }

        image.color = Color.white;
        emptyStar.gameObject.SetActive(false);

        //Scale Up
        float ratio = 0.2f;
        // The scale goes to 1.5 in x and y and back, with ratios 0.2 to 0.8 each way, then snaps
        // to 1.
        Vector3 scale = Vector3.one;
        Vector3 scaleUp = new Vector3(1.5f, 1.5f, 1.0f);

        for (int i = 0; i < 4; i++)
        {
            fullStar.transform.localScale = Vector3.Lerp(scale, scaleUp, ratio);
            ratio += 0.2f;

            yield return new WaitForFixedUpdate();
        }

        //Scale Down
        ratio = 0.2f;

        for (int i = 0; i < 4; i++)
        {
            fullStar.transform.localScale = Vector3.Lerp(scaleUp, scale, ratio);
            ratio += 0.2f;

            yield return new WaitForFixedUpdate();
        }

        fullStar.transform.localScale = scale;
    }

    /// <summary>
    /// Fade an achievment in and shrink it
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="imageTransform">Achievement image transform</param>
    /// <param name="maxSize">Starting size multiplier</param>
    private static IEnumerator ShowAchievement(RectTransform imageTransform, float maxSize)
    {
        // The banner starts at maxSize times its size and shrinks back over eight steps, fading in
        // over the first three at 0.333, 0.666 and 0.999. With maxSize 5, a 100 by 40 banner
        // starts at 500 by 200.
        Vector2 imageSize = imageTransform.sizeDelta;

        Image dust = imageTransform.GetChild(0).GetComponent<Image>();
        Text text = imageTransform.GetChild(1).GetComponent<Text>();

        RectTransform dustTransform = imageTransform.GetChild(0).GetComponent<RectTransform>();
        Vector2 dustOriginalSize = dustTransform.sizeDelta;
        Vector2 dustMaxSize = dustTransform.sizeDelta * 1.3f;
        Color dustColor = dust.color;

        Vector2 maxImageSize = imageSize * maxSize;
        imageTransform.sizeDelta = maxImageSize;

        Color imageColor = imageTransform.GetComponent<Image>().color;
        Color textColor = text.color;
        float alpha = 0.333f;

        float increment = (1.0f / 8.0f);
        float ratio = increment;

        for (int i = 0; i < 8; i++)
        {
            imageTransform.sizeDelta = Vector2.Lerp(maxImageSize, imageSize, ratio);
            ratio += increment;

            if (i < 3)
            {
                float a = Mathf.Clamp01(alpha);
                imageColor.a = a;
                textColor.a = a;
                imageTransform.GetComponent<Image>().color = imageColor;
                text.color = textColor;

                alpha += 0.333f;
            }

            yield return new WaitForFixedUpdate();
        }

        imageTransform.sizeDelta = imageSize;

        // The banner's own AudioSource plays at the global sound volume once it lands.
        AudioSource audio = imageTransform.gameObject.GetComponent<AudioSource>();
        audio.volume = GameValues.SoundVolume;
        audio.Play();

        //Shrink dust
        dustTransform.sizeDelta = Vector2.zero;
        float incrementA = (1.0f / 6.0f);
        float ratioA = incrementA;

        float incrementB = (1.0f / 7.0f);
        float ratioB = incrementB;

        alpha = 0.0f;

        for (int i = 0; i < 13; i++)
        {
            if (i < 6)
            {
                dustTransform.sizeDelta = Vector2.Lerp(Vector2.zero, dustOriginalSize, ratioA);
                ratioA += incrementA;
            }
            else
            {
                dustTransform.sizeDelta = Vector2.Lerp(dustOriginalSize, dustMaxSize, ratioB);
                ratioB += incrementB;

                alpha -= 0.1f;
                float a = Mathf.Clamp01(alpha);
                dustColor.a = a;
                dust.color = dustColor;
            }

            if (i < 2)
            {
                alpha += 0.5f;
                float a = Mathf.Clamp01(alpha);
                dustColor.a = a;
                dust.color = dustColor;
            }

            yield return new WaitForFixedUpdate();
        }

        dustColor.a = 0.0f;
        dust.color = dustColor;
    }

    /// <summary>
    /// Shows the buttons to watch ad and gain a third star
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="panelTransform">Ad start transition transform</param>
    /// <param name="zRotation">Ad start transition transform rotation</param>
    private static IEnumerator ShowAdForStar(RectTransform panelTransform, float zRotation = 3.0f)
    {
        // After 0.5 s the offer grows from zero to its current size in 12 steps, and its two
        // images fade in from step 5. It then rocks between plus and minus zRotation degrees
        // around its starting angle until its handle is stopped.
        yield return new WaitForSeconds(0.5f);

        Transform tf = panelTransform.transform;
        Vector3 eulersA = tf.eulerAngles;
        eulersA.z = tf.eulerAngles.z + zRotation;
        Vector3 eulersB = tf.eulerAngles;
        eulersB.z = tf.eulerAngles.z - zRotation;
        tf.rotation = Quaternion.Euler(eulersA);

        // The target size is read before zeroing, so the size the panel had on entry becomes the
        // end size.
        Vector2 targetSize = panelTransform.sizeDelta;
        Vector2 size = Vector2.zero;
        panelTransform.sizeDelta = size;

        Image btnImage = panelTransform.GetChild(1).GetComponent<Image>();
        Image txtImage = panelTransform.GetChild(0).GetComponent<Image>();
        Color btnColor = btnImage.color;
        Color txtColor = txtImage.color;
        float alpha = 0.333f;

        //Expand
        float increment = (1.0f / 12.0f);
        float ratio = increment;

        for (int i = 0; i < 12; i++)
        {
            panelTransform.sizeDelta = Vector2.Lerp(size, targetSize, ratio);
            ratio += increment;

            if (i > 3)
            {
                float a = Mathf.Clamp01(alpha);
                btnColor.a = a;
                txtColor.a = a;
                btnImage.color = btnColor;
                txtImage.color = txtColor;

                alpha += 0.333f;
            }

            yield return new WaitForFixedUpdate();
        }

        panelTransform.sizeDelta = targetSize;

        //Rotate back and forth
        bool forward = true;
        increment = (1.0f / 24.0f);
        ratio = increment;

        // Each swing slerps across 24 steps of 1/24 and then reverses. The loop never exits, so
        // HandleAdResult_Star or a stop of all coroutines has to end it.
        while (true)
        {
            if (forward)
            {
                tf.rotation = Quaternion.Slerp(Quaternion.Euler(eulersA), Quaternion.Euler(eulersB), ratio);
            }
            else
            {
                tf.rotation = Quaternion.Slerp(Quaternion.Euler(eulersB), Quaternion.Euler(eulersA), ratio);
            }

            ratio += increment;

            if (ratio > 1.0f)
            {
                ratio = increment;

                if (forward)
                {
                    forward = false;
                }
                else
                {
                    forward = true;
                }
            }

            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Hides the buttons to watch ad and gain a third star
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="panelTransform">Ad end transition transform</param>
    private static IEnumerator HideAdForStar(RectTransform panelTransform)
    {
        // Collapses to zero size over seven steps of 1/7 while alpha falls from 6/7 to 0, then
        // deactivates the panel.
        yield return new WaitForSeconds(0.5f);

        Vector2 targetSize = panelTransform.sizeDelta;
        Vector2 size = Vector2.zero;

        Image btnImage = panelTransform.GetChild(1).GetComponent<Image>();
        Image txtImage = panelTransform.GetChild(0).GetComponent<Image>();
        Color btnColor = btnImage.color;
        Color txtColor = txtImage.color;
        float increment = (1.0f / 7.0f);
        float ratio = increment;
        float alpha = 1.0f - increment;

        //Collapse
        for (int i = 0; i < 7; i++)
        {
            panelTransform.sizeDelta = Vector2.Lerp(targetSize, size, ratio);
            ratio += increment;

            float a = Mathf.Clamp01(alpha);
            btnColor.a = a;
            txtColor.a = a;
            btnImage.color = btnColor;
            txtImage.color = txtColor;
            
            alpha -= increment;

            yield return new WaitForFixedUpdate();
        }

        panelTransform.gameObject.SetActive(false);
    }

    /// <summary>
    /// When the pause button is pressed
    /// </summary>
    public void PauseBtnClicked()
    {
        // Ignored while a power-up holds lockAllControls. Both pause flags are set, and fast speed
        // is cancelled; the gauge refill it starts adds nothing while paused.
        if (lockAllControls)
        {
            return;
        }

        //Cancel suggestion
        this.CancelSuggestInput();

        GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
        paused = true;
        isPaused = true;
        KillFastSpeed();

        pausePanel.gameObject.SetActive(true);
        pausePanel.GetComponent<PauseManager>().ShowPausePanel();
    }

    /// <summary>
    /// Adjust scene after the pause panel is shown
    /// </summary>
    public void AfterPauseShown()
    {
        // Called once the pause panel is showing: the level and its controls are hidden behind it
        // and the start light is lit.
        StartLight.SetActive(true);
        
        //Hide level geometry and ui buttons
        this.LevelRoot.SetActive(false);
        this.MainLight.SetActive(false);
        this.ExplorePanel.gameObject.SetActive(false);
        this.PlayPanel.gameObject.SetActive(false);
        this.pauseButton.gameObject.SetActive(false);
        this.exploreButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Adjust scene before the pause panel is hid
    /// </summary>
    public void BeforePauseClosed()
    {
        // Reverses AfterPauseShown; clearing both flags lets the timer, accelerometer input and
        // gauge refill resume.
        StartLight.SetActive(false);

        //Show level geometry and ui buttons
        this.LevelRoot.SetActive(true);
        this.MainLight.SetActive(true);
        this.ExplorePanel.gameObject.SetActive(true);
        this.PlayPanel.gameObject.SetActive(true);
        this.pauseButton.gameObject.SetActive(true);
        this.exploreButton.gameObject.SetActive(true);

        this.isPaused = false;
        this.paused = false;

        //Reset accelerometer in case the world turned while paused
        CalibrateAccelerometer();
    }

    /// <summary>
    /// The game color changed from the settings menu
    /// </summary>
    public void GameColorChanged()
    {
        // The level root is activated only for SetColors and then returned to its previous state,
        // which is inactive while the pause menu has hidden it.
        bool active = this.LevelRoot.activeSelf;

        this.LevelRoot.SetActive(true);
        this.levelController.SetColors();
        this.LevelRoot.SetActive(active);
    }

    /// <summary>
    /// User clicked the get a free hint button
    /// </summary>
    public void AdForHintBtnClicked()
    {
        // Same ad pattern as the star offer, except the hint panel is faded out before the error
        // panel appears.
        if (GameValues.AdsRef != null)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdResult_Hint });
            }
            else
            {
                StartCoroutine("FadeHintOut");
                StartCoroutine("FadeErrorIn");
            }
        }
        else
        {
            StartCoroutine("RetryInternet");
        }
    }

    /// <summary>
    /// Handle the ad result
    /// </summary>
    /// <param name="result">Ad result</param>
    private void HandleAdResult_Hint(ShowResult result)
    {
        // A failed ad hides the hint and shows the error, and a skipped ad closes the hint as the
        // close button would.
        switch (result)
        {
            case ShowResult.Failed:
                StartCoroutine("FadeHintOut");
                StartCoroutine("FadeErrorIn");
                break;
            case ShowResult.Skipped:
                CloseHintBtnClicked();
                break;
            // A finished ad grants the hint by setting HintObtained and reloading MainLevel.
            case ShowResult.Finished:
                GameValues.HintObtained = true;
                LoadNextSceneTrigger("MainLevel", AudioTransitionModes.LevelToLevel);
                break;
        }
    }

    /// <summary>
    /// User clicked the get free hints button
    /// </summary>
    public void GetFreeHintsBtnClicked()
    {
        //Show shop
        GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);
        this.ShowShopPanelExplicit(4);
    }

    /// <summary>
    /// User clicked the close hint button
    /// </summary>
    public void CloseHintBtnClicked()
    {
        // Closing the hint resumes play only when the pause menu is not also open.
        if (!isPaused)
        {
            paused = false;
        }

        StartCoroutine("FadeHintOut");
    }

    /// <summary>
    /// Shows the hint panel
    /// </summary>
    public void ShowHintPanel()
    {
        // With all levels unlocked the hint is free and the level reloads with it; otherwise play
        // pauses while the panel fades in.
        if (GameValues.UnlockAllLevels)
        {
            //Hint is free; reload the level with the hint
            GameValues.HintObtained = true;
            LoadNextSceneTrigger("MainLevel", AudioTransitionModes.LevelToLevel);
        }
        else
        {
            paused = true;
            StartCoroutine("FadeHintIn");
        }
    }

    /// <summary>
    /// Fade the hint panel in
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FadeHintIn()
    {
        //Show the panel
        HintPanel.gameObject.SetActive(true);

        //Bump ad close button in
        Transform helpPanel = this.HintPanel.GetChild(4);
        // The close button (child 4) slides in on its own and is not part of the alpha fade, which
        // runs from 0.1 to 1.0 over ten steps.
        helpPanel.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(125.0f, 125.0f), 10.0f);

        float alpha = 0.1f;

        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);

            //Base panel
            Color hintColor = HintPanel.GetComponent<Image>().color;
            hintColor.a = a;
            HintPanel.GetComponent<Image>().color = hintColor;

            //Get children panels
            for (int j = 0; j < HintPanel.childCount; j++)
            {
                //Get a reference to the panel
                Transform panel = HintPanel.GetChild(j);

                switch (j)
                {
                    case 0:
                    case 2:
                        Color panelColor1 = panel.GetComponent<Image>().color;
                        panelColor1.a = a;
                        panel.GetComponent<Image>().color = panelColor1;
                        break;
                    case 1:
                        Color panelColor2 = panel.GetComponent<Text>().color;
                        panelColor2.a = a;
                        panel.GetComponent<Text>().color = panelColor2;
                        break;
                    case 3:
                        Color buttonColor = panel.GetComponent<Image>().color;
                        buttonColor.a = a;
                        panel.GetComponent<Image>().color = buttonColor;

                        Color textColor = panel.GetChild(0).GetComponent<Text>().color;
                        textColor.a = a;
                        panel.GetChild(0).GetComponent<Text>().color = textColor;
                        break;
                }
            }

            alpha += 0.1f;

            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Hide the hint panel
    /// </summary>
    public void HideHintPanel()
    {
        StartCoroutine("FadeHintOut");
    }

    /// <summary>
    /// Fade the hint panel out
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FadeHintOut()
    {
        //Base panel
        Image hintImage = HintPanel.GetComponent<Image>();
        Color hintColor = hintImage.color;
        Image closeButton = this.HintPanel.GetChild(4).GetComponent<Image>();
        Color closeColor = closeButton.color;

        // Fades from 0.9 to about 0 over ten steps, including the close button this time.
        float alpha = 0.9f;

        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);

            hintColor.a = a;
            hintImage.color = hintColor;

            closeColor.a = a;
            closeButton.color = closeColor;

            //Get children panels
            for (int j = 0; j < HintPanel.childCount; j++)
            {
                //Get a reference to the panel
                Transform panel = HintPanel.GetChild(j);

                switch (j)
                {
                    case 0:
                    case 2:
                        Color panelColor1 = panel.GetComponent<Image>().color;
                        panelColor1.a = a;
                        panel.GetComponent<Image>().color = panelColor1;
                        break;
                    case 1:
                        Color panelColor2 = panel.GetComponent<Text>().color;
                        panelColor2.a = a;
                        panel.GetComponent<Text>().color = panelColor2;
                        break;
                    case 3:
                        Color buttonColor = panel.GetComponent<Image>().color;
                        buttonColor.a = a;
                        panel.GetComponent<Image>().color = buttonColor;

                        Color textColor = panel.GetChild(0).GetComponent<Text>().color;
                        textColor.a = a;
                        panel.GetChild(0).GetComponent<Text>().color = textColor;
                        break;
                }
            }

            alpha -= 0.1f;

            yield return new WaitForFixedUpdate();
        }

        HintPanel.gameObject.SetActive(false);
        // Afterwards the close button is made opaque again and moved back to (-125, 125), ready
        // for the next slide in FadeHintIn.
        closeColor.a = 1.0f;
        closeButton.color = closeColor;

        //Move the close button back
        RectTransform closeBtn = closeButton.GetComponent<RectTransform>();
        closeBtn.anchoredPosition = new Vector2(-125.0f, 125.0f);
    }

    /// <summary>
    /// Rotate command
    /// </summary>
    public void CwBtnClicked()
    {
        // StopAllMovement is set before the rotation is triggered, so joystick motion and a second
        // press are ignored while it stays set.
        if (!levelController.StopAllMovement && !lockAllControls)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound3);
            levelController.StopAllMovement = true;
            levelController.RotateCameraTrigger(true);
        }
    }

    /// <summary>
    /// Rotate command
    /// </summary>
    public void CcwBtnClicked()
    {
        if (!levelController.StopAllMovement && !lockAllControls)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound3);
            levelController.StopAllMovement = true;
            levelController.RotateCameraTrigger(false);
        }
    }

    /// <summary>
    /// Toggle the camera mode to perspective
    /// </summary>
    public void CameraBtnClicked()
    {
        //Disable if locked
        if (!levelController.StopAllMovement && !lockAllControls)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound3);

            // Toggles and saves the camera mode, passing 1 for perspective and 0 for orthographic.
            // The icon tilts -35 degrees for perspective and returns to 0 otherwise, and the
            // switch is animated.
            switch (GameValues.CameraMode)
            {
                case CameraModes.Orthographic:
                    SqliteMethods.SetCameraMode(1);

                    //Tilt the icon
                    Transform standartButton = this.PlayPanel.GetChild(1).GetChild(0).GetComponent<Transform>();
                    standartButton.rotation = Quaternion.Euler(0.0f, 0.0f, -35.0f);

                    //Change to "perspective" camera
                    levelController.AdjustForCameraModeTrigger(true, true);
                    break;
                case CameraModes.Perspective:
                    SqliteMethods.SetCameraMode(0);

                    //Reset the icon rotation
                    Transform perspectiveButton = this.PlayPanel.GetChild(1).GetChild(0).GetComponent<Transform>();
                    perspectiveButton.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

                    //Change to "standard" camera
                    levelController.AdjustForCameraModeTrigger(false, true);
                    break;
            }
        }
    }

    /// <summary>
    /// Unlocks the camera mode
    /// </summary>
    /// <param name="unlock">If set to <c>true</c> unlock.</param>
    public void UnlockCameraMode(bool unlock)
    {
        // Enables or disables the camera-mode button and records the result in IsCameraUnlocked.
        // Locking shows PlayPanel child 1 child 1 and leaves perspective without animation;
        // unlocking hides it and re-applies a saved perspective mode.
        this.PlayPanel.GetChild(1).GetChild(0).GetComponent<Button>().interactable = unlock;

        IsCameraUnlocked = unlock;

        if (unlock)
        {
            switch (GameValues.CameraMode)
            {
                case CameraModes.Orthographic:
                    Transform standardButton = this.PlayPanel.GetChild(1).GetChild(0).GetComponent<Transform>();
                    standardButton.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                    break;
                case CameraModes.Perspective:
                    Transform perspectiveButton = this.PlayPanel.GetChild(1).GetChild(0).GetComponent<Transform>();
                    perspectiveButton.rotation = Quaternion.Euler(0.0f, 0.0f, -35.0f);
                    levelController.AdjustForCameraModeTrigger(true, false);
                    break;
            }

            this.PlayPanel.GetChild(1).GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            Transform standardButton = this.PlayPanel.GetChild(1).GetChild(0).GetComponent<Transform>();
            standardButton.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

            this.PlayPanel.GetChild(1).GetChild(1).gameObject.SetActive(true);

            //Change to "standard" camera
            if (GameValues.CameraMode == CameraModes.Perspective)
            {
                levelController.AdjustForCameraModeTrigger(false, false);
            }
        }
    }

    /// <summary>
    /// Toggle between normal and faster speed
    /// </summary>
    public void SpeedBtnClicked()
    {
        // Blocked while a power-up holds lockAllControls.
        if (lockAllControls)
        {
            return;
        }

        GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound3);
        SetFastSpeed();
    }

    /// <summary>
    /// Toggle explore mode
    /// </summary>
    public void ExploreBtnClicked()
    {
        if (lockAllControls)
        {
            return;
        }

        // Leaving explore mode flies the camera back to the pose saved on entry. The current pose
        // is recorded, and a transition time and Bezier path to the target are computed for the
        // controller to follow.
        if (this.ExploreMode)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound1);

            cameraResetPositions.CurrentCameraRotation = this.CameraTransform.transform.rotation;
            cameraResetPositions.CurrentCameraPosition = this.CameraTransform.transform.position;
            cameraResetPositions.CurrentFOV = this.SceneCamera.fieldOfView;

            cameraResetPositions.TransitionTime = levelController.levelMethods.CalculateTransitionTime(cameraResetPositions.CurrentCameraPosition, cameraResetPositions.TargetCameraPosition);
            cameraResetPositions.Points = levelController.levelMethods.PlotBezierPoints(cameraResetPositions.CurrentCameraPosition, cameraResetPositions.TargetCameraPosition);

            // In perspective mode HasPanned is set before the transition.
            if (GameValues.CameraMode == CameraModes.Perspective)
            {
                this.HasPanned = true;
            }

            levelController.TransitionCameraTrigger(cameraResetPositions, true);

            this.ExploreMode = false;
            this.exploreButton.GetComponent<Image>().sprite = GameMethods.GetExploreSprite(false);

            // Any running panel slide is stopped before a new one starts, so two slides do not run
            // against each other.
            if (this.flyOnExploreMode != null)
            {
                StopCoroutine(this.flyOnExploreMode);
            }

            this.flyOnExploreMode = StartCoroutine(FlyOnExploreMode(false));
        }
        else
        {
            // Entering explore mode ends fast speed, saves the current pose as the return target,
            // and starts in spin mode with the icons updated.
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound2);

            //Kill fast speed
            this.KillFastSpeed();

            //Set camera target positions
            cameraResetPositions = new CameraPositions();
            cameraResetPositions.TargetCameraRotation = this.CameraTransform.transform.eulerAngles;
            cameraResetPositions.TargetCameraPosition = this.CameraTransform.transform.position;
            cameraResetPositions.TargetFOV = this.SceneCamera.fieldOfView;

            this.ExploreMode = true;
            this.SpinMode = true;
            this.exploreButton.GetComponent<Image>().sprite = GameMethods.GetExploreSprite(true);
            this.spinButton.GetComponent<Image>().sprite = GameMethods.GetSpinSprite(true);
            this.panButton.GetComponent<Image>().sprite = GameMethods.GetPanSprite(false);

            if (this.flyOnExploreMode != null)
            {
                StopCoroutine(this.flyOnExploreMode);
            }

            this.flyOnExploreMode = StartCoroutine(FlyOnExploreMode(true));
        }
    }

    /// <summary>
    /// Switch to spin controls
    /// </summary>
    public void SpinBtnClicked()
    {
        if (!levelController.StopAllMovement && !lockAllControls)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound3);
            this.SpinMode = true;
            this.spinButton.GetComponent<Image>().sprite = GameMethods.GetSpinSprite(true);
            this.panButton.GetComponent<Image>().sprite = GameMethods.GetPanSprite(false);
        }
    }

    /// <summary>
    /// Switch to pan controls
    /// </summary>
    public void PanBtnClicked()
    {
        if (!levelController.StopAllMovement && !lockAllControls)
        {
            GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound3);
            this.SpinMode = false;
            this.spinButton.GetComponent<Image>().sprite = GameMethods.GetSpinSprite(false);
            this.panButton.GetComponent<Image>().sprite = GameMethods.GetPanSprite(true);
        }
    }

    /// <summary>
    /// Fly controls on explore mode
    /// </summary>
    /// <param name="flyIn">Enabling explore mode flag</param>
    private IEnumerator FlyOnExploreMode(bool flyIn)
    {
        // Slides the play panel away and bumps the explore panel in, or the reverse. The slides
        // run as their own coroutines and keep going after this one ends.
        if (flyIn)
        {
            StartCoroutine(AnimationTools.SlideComponent(this.PlayPanel.anchoredPosition, new Vector2(95.0f, -50.0f), this.PlayPanel, 6.0f));
            StartCoroutine(AnimationTools.BumpSlideComponent(this.ExplorePanel.anchoredPosition, new Vector2(115.0f, -50.0f), new Vector2(95.0f, -50.0f), this.ExplorePanel));
        }
        else
        {
            StartCoroutine(AnimationTools.BumpSlideComponent(this.PlayPanel.anchoredPosition, new Vector2(-115.0f, -50.0f), new Vector2(-95.0f, -50.0f), this.PlayPanel));
            StartCoroutine(AnimationTools.SlideComponent(this.ExplorePanel.anchoredPosition, new Vector2(-95.0f, -50.0f), this.ExplorePanel, 6.0f));
        }

        yield return null;

        // The handle is cleared one frame later, so the stop in ExploreBtnClicked does not halt
        // the slides themselves.
        this.flyOnExploreMode = null;
    }

    /// <summary>
    /// Hide the error panel
    /// </summary>
    public void CloseErrorBtnClicked()
    {
        // As with the hint, play resumes only when the pause menu is not open.
        if (!isPaused)
        {
            paused = false;
        }

        StartCoroutine("FadeErrorOut");
    }

    /// <summary>
    /// Fade the error panel in
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FadeErrorIn()
    {
        //Show the panel
        ErrorPanel.gameObject.SetActive(true);
        // Alpha runs from 0.1 to 1.0 over ten steps, split between buttons with text and plain
        // texts, the same way FadePanels clears them.
        float alpha = 0.1f;

        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);

            //Base panel
            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = a;
            ErrorPanel.GetComponent<Image>().color = errorColor;

            //Get children buttons
            for (int j = 0; j < ErrorPanel.childCount; j++)
            {
                //Get a reference to the button
                Transform button = ErrorPanel.GetChild(j);

                //Check button for text children
                if (button.childCount > 0)
                {
                    Image image = button.GetComponent<Image>();
                    Color imageColor = image.color;
                    imageColor.a = a;
                    image.color = imageColor;

                    Transform child = button.GetChild(0);
                    Text text = child.GetComponent<Text>();
                    Color textColor = text.color;
                    textColor.a = a;
                    text.color = textColor;
                }
                else
                {
                    Text text = button.GetComponent<Text>();
                    Color textColor = text.color;
                    textColor.a = a;
                    text.color = textColor;
                }
            }

            alpha += 0.1f;

            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Fade the error panel out
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FadeErrorOut()
    {
        // Mirrors FadeErrorIn from 0.9 down to about 0, then hides the panel.
        float alpha = 0.9f;

        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);

            //Base panel
            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = a;
            ErrorPanel.GetComponent<Image>().color = errorColor;

            //Get children buttons
            for (int j = 0; j < ErrorPanel.childCount; j++)
            {
                //Get a reference to the button
                Transform button = ErrorPanel.GetChild(j);

                //Check button for text children
                if (button.childCount > 0)
                {
                    Image image = button.GetComponent<Image>();
                    Color imageColor = image.color;
                    imageColor.a = a;
                    image.color = imageColor;

                    Transform child = button.GetChild(0);
                    Text text = child.GetComponent<Text>();
                    Color textColor = text.color;
                    textColor.a = a;
                    text.color = textColor;
                }
                else
                {
                    Text text = button.GetComponent<Text>();
                    Color textColor = text.color;
                    textColor.a = a;
                    text.color = textColor;
                }
            }

            alpha -= 0.1f;

            yield return new WaitForFixedUpdate();
        }

        //Hide the panel
        ErrorPanel.gameObject.SetActive(false);
    }

    #endregion

    #region Speed Controls

    /// <summary>
    /// Run the speed gauge down
    /// </summary>
    /// <returns> The speed count down.</returns>
    private IEnumerator RunSpeedGaugeDown()
    {
        // Drains 0.004 per physics step, so a full gauge empties in 250 steps, about 5 s at 0.02
        // s. Then the flash stops, normal speed and material return, and the bolt icon resets.
        float amount = speedGauge.fillAmount;

        while (true)
        {
            amount -= 0.004f;
            speedGauge.fillAmount = Mathf.Clamp01(amount);

            if (speedGauge.fillAmount == 0.0f)
            {
                break;
            }

            yield return new WaitForFixedUpdate();
        }

        if (flashPlayer)
        {
            levelController.FlashPlayerStopTrigger();
            flashPlayer = false;
        }

        this.fastSpeed = false;
        levelController.PlayerRenderer.material = levelController.PlayerMaterial;
        levelController.CurrentSpeed = levelController.NormalSpeed;
        speedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(false);

        // The refill is started by name and flagged, stopping any earlier refill first.
        if (runSpeedGaugeUp)
        {
            StopCoroutine("RunSpeedGaugeUp");
            runSpeedGaugeUp = false;
        }

        StartCoroutine("RunSpeedGaugeUp");
        runSpeedGaugeUp = true;
    }

    /// <summary>
    /// Run the speed gauge up
    /// </summary>
    /// <returns> The speed count up.</returns>
    private IEnumerator RunSpeedGaugeUp()
    {
        // After a 2 s delay the gauge refills by 0.0015 per unpaused step, empty to full in about
        // 667 steps (about 13.3 s at 0.02 s). Paused steps still loop but add nothing.
        yield return new WaitForSeconds(2.0f);

        float amount = speedGauge.fillAmount;

        while (true)
        {
            if (!paused)
            {
                amount += 0.0015f;
            }

            speedGauge.fillAmount = Mathf.Clamp01(amount);

            if (speedGauge.fillAmount >= 1.0f)
            {
                break;
            }
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Set infinite speed
    /// </summary>
    private void SetInfiniteSpeed()
    {
        // Swaps the gauge group (PlayPanel child 2, child 0) for the infinite button (child 1). If
        // fast speed is already on, both gauge coroutines are stopped so the drain cannot end it,
        // and the icon shows the active state.
        Transform playPanelUI = PlayPanel.GetChild(2);
        playPanelUI.GetChild(0).gameObject.SetActive(false);
        playPanelUI.GetChild(1).gameObject.SetActive(true);

        if (this.fastSpeed)
        {
            if (runSpeedGaugeUp)
            {
                StopCoroutine("RunSpeedGaugeUp");
                runSpeedGaugeUp = false;
            }

            if (runSpeedGaugeDown)
            {
                StopCoroutine("RunSpeedGaugeDown");
                runSpeedGaugeDown = false;
            }

            infiniteSpeedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(true);
        }
        else
        {
            infiniteSpeedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(false);
        }

        this.infiniteSpeed = true;
    }

    /// <summary>
    /// Toggle fast speed
    /// </summary>
    private void SetFastSpeed()
    {
        // With infinite speed the button only toggles speed and the player flash; there is no
        // gauge to drain or refill.
        if (infiniteSpeed)
        {
            if (fastSpeed)
            {
                fastSpeed = false;
                levelController.PlayerRenderer.material = levelController.PlayerMaterial;
                levelController.CurrentSpeed = levelController.NormalSpeed;

                // The flash is always stopped before it is restarted, so only one flash runs.
                if (flashPlayer)
                {
                    levelController.FlashPlayerStopTrigger();
                    flashPlayer = false;
                }

                infiniteSpeedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite (false);
            }
            else
            {
                fastSpeed = true;
                levelController.CurrentSpeed = levelController.FastSpeed;

                if (flashPlayer)
                {
                    levelController.FlashPlayerStopTrigger();
                    flashPlayer = false;
                }

                levelController.FlashPlayerStartTrigger();
                flashPlayer = true;

                infiniteSpeedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(true);
            }
        }
        else
        {
            // Without infinite speed, turning fast speed off stops both gauge loops and starts the
            // refill from the current fill.
            if (fastSpeed)
            {
                fastSpeed = false;
                levelController.PlayerRenderer.material = levelController.PlayerMaterial;
                levelController.CurrentSpeed = levelController.NormalSpeed;

                if (runSpeedGaugeUp)
                {
                    StopCoroutine("RunSpeedGaugeUp");
                    runSpeedGaugeUp = false;
                }

                if (runSpeedGaugeDown)
                {
                    StopCoroutine("RunSpeedGaugeDown");
                    runSpeedGaugeDown = false;
                }

                if (flashPlayer)
                {
                    levelController.FlashPlayerStopTrigger();
                    flashPlayer = false;
                }

                StartCoroutine("RunSpeedGaugeUp");
                runSpeedGaugeUp = true;

                this.speedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(false);
            }
            else if (speedGauge.fillAmount > 0.1f)
            {
                // Turning it on needs more than 0.1 fill, so at 0.05 a press does nothing. It
                // stops any refill, starts the drain and starts the flash.
                fastSpeed = true;
                levelController.CurrentSpeed = levelController.FastSpeed;

                if (runSpeedGaugeUp)
                {
                    StopCoroutine("RunSpeedGaugeUp");
                    runSpeedGaugeUp = false;
                }

                if (runSpeedGaugeDown)
                {
                    StopCoroutine("RunSpeedGaugeDown");
                    runSpeedGaugeDown = false;
                }

                if (flashPlayer)
                {
                    levelController.FlashPlayerStopTrigger();
                    flashPlayer = false;
                }

                StartCoroutine("RunSpeedGaugeDown");
                runSpeedGaugeDown = true;

                levelController.FlashPlayerStartTrigger();
                flashPlayer = true;

                this.speedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(true);
            }
        }
    }

    /// <summary>
    /// Kill fast speed if it was pressed
    /// </summary>
    private void KillFastSpeed()
    {
        // Same as the off half of SetFastSpeed, but it does nothing when fast speed is already
        // off. Pausing and entering explore mode call it.
        if (infiniteSpeed)
        {
            if (fastSpeed)
            {
                fastSpeed = false;
                levelController.PlayerRenderer.material = levelController.PlayerMaterial;
                levelController.CurrentSpeed = levelController.NormalSpeed;

                if (flashPlayer)
                {
                    levelController.FlashPlayerStopTrigger();
                    flashPlayer = false;
                }

                infiniteSpeedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(false);
            }
        }
        else
        {
            if (fastSpeed)
            {
                fastSpeed = false;
                levelController.PlayerRenderer.material = levelController.PlayerMaterial;
                levelController.CurrentSpeed = levelController.NormalSpeed;

                if (runSpeedGaugeUp)
                {
                    StopCoroutine("RunSpeedGaugeUp");
                    runSpeedGaugeUp = false;
                }

                if (runSpeedGaugeDown)
                {
                    StopCoroutine("RunSpeedGaugeDown");
                    runSpeedGaugeDown = false;
                }

                if (flashPlayer)
                {
                    levelController.FlashPlayerStopTrigger ();
                    flashPlayer = false;
                }

                StartCoroutine("RunSpeedGaugeUp");
                runSpeedGaugeUp = true;

                this.speedButton.GetComponent<Image>().sprite = GameMethods.GetBoltSprite(false);
            }
        }
    }

    #endregion

    #region Power-Up Methods

    /// <summary>
    /// Unlocks pause for bolt and triggers the corresponding coroutine
    /// </summary>
    /// <param name="t">The geometry transform</param>
    public void BoltTrigger (Transform t)
    {
        // Freezes the timer, the UI controls and movement for the length of BoltTriggered, which
        // clears all three at its end.
        this.paused = true;
        this.lockAllControls = true;
        levelController.StopAllMovement = true;

        StartCoroutine(BoltTriggered(t));
    }

    /// <summary>
    /// Gets the distance apart that the camera moves towards the bolt
    /// </summary>
    /// <returns>Distance apart</returns>
    private float GetBoltTargetDistance()
    {
        // Returns the fraction of the camera's distance from the origin at which the bolt stops,
        // by geometry and id; unlisted ids and pyramids use 0.855. Cube geometry 6 returns 0.91,
        // so with the camera 10 units out the bolt stops 9.1 units from the origin.
        float dist = 0.855f;

        switch (levelController.LevelGeometry)
        {
            case Geometries.Plane:
                
                switch (levelController.GeometryId)
                {
                    case 26:
                        dist = 0.85f;
                        break;
                    case 28:
                        dist = 0.87f;
                        break;
                    case 30:
                        dist = 0.89f;
                        break;
                    case 32:
                        dist = 0.905f;
                        break;
                }

                break;

            case Geometries.Disc:

                switch (levelController.GeometryId)
                {
                    case 34:
                        dist = 0.88f;
                        break;
                    case 36:
                        dist = 0.89f;
                        break;
                    case 38:
                        dist = 0.9f;
                        break;
                    case 40:
                        dist = 0.91f;
                        break;
                }

                break;

            case Geometries.Cube:

                switch (levelController.GeometryId)
                {
                    case 2:
                        dist = 0.865f;
                        break;
                    case 4:
                        dist = 0.89f;
                        break;
                    case 6:
                        dist = 0.91f;
                        break;
                    case 8:
                        dist = 0.925f;
                        break;
                }

                break;

            case Geometries.Cylinder:

                switch (levelController.GeometryId)
                {
                    case 10:
                        dist = 0.87f;
                        break;
                    case 12:
                        dist = 0.9f;
                        break;
                    case 14:
                        dist = 0.92f;
                        break;
                    case 16:
                        dist = 0.935f;
                        break;
                }

                break;

            case Geometries.Sphere:

                switch (levelController.GeometryId)
                {
                    case 18:
                        dist = 0.835f;
                        break;
                    case 20:
                        dist = 0.885f;
                        break;
                    case 22:
                        dist = 0.915f;
                        break;
                    case 24:
                        dist = 0.935f;
                        break;
                }

                break;

            case Geometries.Pyramid:
                break;
        }

        return dist;
    }

    /// <summary>
    /// Loops and performs smooth movement and final rotation
    /// </summary>
    /// <param name="t">The geometry transform</param>
    /// <returns>Coroutine</returns>
    private IEnumerator BoltTriggered (Transform t)
    {
        Vector3 oldPos = t.position;
        Quaternion oldRot = t.rotation;

        float targetFov = 60.0f;
        float oldFov = SceneCamera.fieldOfView;

        int orientation = 0;
        Vector3 targetPos = Vector3.zero;
        Quaternion targetRot = CameraTransform.rotation;
      
        //Slerp towards the center
        float ratio = 0.05f;

        // The level is marked as having used the bolt and saved before the animation starts.
        levelController.CurrentLevel.BoltUsed = true;
        SqliteMethods.SetLevelValues(levelController.CurrentLevel);

        // In unlocked perspective mode the camera first transitions to the orthographic pose for
        // the player's side in 0.2 s, and the bolt aims at that pose. Otherwise it aims at the
        // current camera position and rotation.
        if (GameValues.CameraMode == CameraModes.Perspective && IsCameraUnlocked)
        {
            this.HasPanned = true;

            CameraPositions positions = levelController.levelMethods.GetCameraPositionsExplicit(this.CameraTransform, levelController.CurrentPlayerSide, CameraModes.Orthographic);
            positions.TransitionTime = 0.2f;

            //Adjust desired position
            targetPos = Vector3.Lerp(Vector3.zero, positions.TargetCameraPosition, GetBoltTargetDistance());
            targetRot = Quaternion.Euler(positions.TargetCameraRotation);

            levelController.TransitionCameraTrigger(positions, false);

            levelController.AdjustForCameraModeTrigger(false, false);
        }
        else
        {
            targetPos = Vector3.Lerp(Vector3.zero, CameraTransform.position, GetBoltTargetDistance());
        }

        // Over 20 steps the bolt moves toward the camera and turns to match it while the field of
        // view eases toward 60; ratio runs 0.05 to 1.0.
        for (int i = 0; i < 20; i++)
        {
            t.position = Vector3.Lerp(oldPos, targetPos, ratio);
            t.rotation = Quaternion.Slerp(oldRot, targetRot, ratio);
            SceneCamera.fieldOfView = Mathf.Lerp(oldFov, targetFov, ratio);

            ratio += 0.05f;

            yield return new WaitForFixedUpdate();
        }

        // After a 2 s hold, the bolt shrinks to 0.2 scale over 20 steps while drifting in a
        // direction chosen from the camera's cubic orientation (0, 90, 180 or 270).
        yield return new WaitForSeconds(2.0f);

        //Slerp to position and scale over z
        ratio = 0.05f;
        Vector3 scale = t.localScale;
        Vector3 targetScale = new Vector3(0.2f, 0.2f, 0.2f);
        Vector3 pos = t.position;

        OrientationValues values = levelController.levelMethods.GetCubicOrientation(this.CameraTransform, levelController.CurrentPlayerSide);
        orientation = values.Orientation;

        for (int i = 0; i < 20; i++)
        {
            float posX = 0f;
            float posY = 0f;

            switch (orientation)
            {
                case 0:
                    // Each step aims at a point offset from the bolt's current position by
                    // ratio/1.5 on one axis and 0.13 on the other, and the bolt moves that ratio
                    // of the way from where this phase began. At ratio 0.5 with orientation 0 the
                    // offset is +0.33 x and -0.13 y.
                    posX = t.position.x + ratio / 1.5f;
                    posY = t.position.y - 0.13f;
                    break;
                case 90:
                    posY = t.position.y - ratio / 1.5f;
                    posX = t.position.x - 0.13f;
                    break;
                case 180:
                    posX = t.position.x - ratio / 1.5f;
                    posY = t.position.y + 0.13f;
                    break;
                case 270:
                    posY = t.position.y + ratio / 1.5f;
                    posX = t.position.x + 0.13f;
                    break;
            }

            Vector3 newPos = new Vector3(posX, posY, t.position.z);
            t.position = Vector3.Lerp(pos, newPos, ratio);
            t.localScale = Vector3.Lerp(scale, targetScale, ratio);

            ratio += 0.05f;

            yield return new WaitForFixedUpdate();
        }

        // Infinite speed is granted before the bolt is destroyed.
        this.SetInfiniteSpeed();

        //Destroy object
        Destroy(t.gameObject);

        //Only switch to perspective if it exists
        if (GameValues.CameraMode == CameraModes.Perspective && IsCameraUnlocked)
        {
            //Change to the perspective mode
            levelController.AdjustForCameraModeTrigger(true, true);
        }

        // The field of view eases back over ten steps only when the original differed from 60 by
        // more than 3 degrees; otherwise it stays at 60.
        float deltaFov = Mathf.Abs(oldFov) - Mathf.Abs(targetFov);

        if (Mathf.Abs(deltaFov) > 3.0f)
        {
            ratio = 0.1f;

            for (int i = 0; i < 10; i++)
            {
                SceneCamera.fieldOfView = Mathf.Lerp(targetFov, oldFov, ratio);

                ratio += 0.1f;

                yield return new WaitForFixedUpdate();
            }
        }

        //Restore movement
        levelController.StopAllMovement = false;
        this.lockAllControls = false;
        this.paused = false;
    }

    /// <summary>
    /// Unlocks pause for warp and triggers the corresponding coroutine
    /// </summary>
    /// <param name="t">The geometry transform</param>
    public void WarpTrigger (Transform t)
    {
        // Like BoltTrigger, but it also removes all of the player's rigidbody constraints before
        // the warp coroutine moves and rotates the player directly.
        this.paused = true;
        this.lockAllControls = true;
        levelController.StopAllMovement = true;
        levelController.PlayerRB.constraints = RigidbodyConstraints.None;

        StartCoroutine(WarpTriggered(t));
    }

    /// <summary>
    /// Shrink out the warp, reorient camera, shrink in warp
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="t">The geometry transform</param>
    private IEnumerator WarpTriggered (Transform t)
    {
        //Shrink the player into the warp
        GameValues.AudioControllerRef.PlayEffect((AudioClip)Resources.Load("Audio/Warp/WarpIn", typeof(AudioClip)));

        //Slerp player to the center
        float time = 0f;

        // Pulls the player into the warp at 0.2 per step until within 0.01 or 0.5 s has passed.
        while (true)
        {
            Vector3 playerPos = levelController.PlayerTransform.position;
            levelController.PlayerTransform.position = Vector3.MoveTowards(playerPos, t.position, 0.2f);

            if (GameMethods.V3Equal(levelController.PlayerTransform.position, t.position, 0.01f))
            {
                break;
            }

            if (time > 0.5f)
            {
                break;
            }

            time += Time.deltaTime;

            yield return new WaitForFixedUpdate();
        }

        float ratio = 0.04f;
        Vector3 originalWarpScale = t.localScale;
        Vector3 originalPlayerScale = levelController.PlayerTransform.localScale;

        // The warp and the player shrink over 25 steps, the player at twice the rate. Lerp clamps
        // its ratio, so the player is gone by the thirteenth step (ratio 0.52 doubled).
        for (int i = 0; i < 25; i++)
        {
            t.localScale = Vector3.Lerp(originalWarpScale, Vector3.zero, ratio);
            levelController.PlayerTransform.localScale = Vector3.Lerp(originalPlayerScale, Vector3.zero, ratio * 2.0f);

            ratio += 0.04f;

            yield return new WaitForFixedUpdate();
        }

        //Make sure the trigger is no longer visable
        t.localScale = Vector3.zero;
        levelController.PlayerTransform.localScale = Vector3.zero;

        //Adjust the camera
        if (levelController.LevelGeometry != Geometries.Pyramid)
        {
            // Non-sphere, non-pyramid levels turn the camera 180 degrees about world up in 15
            // steps of 12. Spheres instead fly the camera to CameraOffset along the rollout
            // position's direction, with the rollout rotation, and pyramids keep the camera where
            // it is.
            if (levelController.LevelGeometry != Geometries.Sphere)
            {
                float angle = 12.0f;

                for (int i = 0; i < 15; i++)
                {
                    CameraTransform.RotateAround(Vector3.zero, Vector3.up, angle);
                    yield return new WaitForFixedUpdate();
                }

                //Flag that we need a new orientation for swipe movements
                levelController.GetNewOrientation = true;
            }
            else
            {
                cameraResetPositions = new CameraPositions();

                //Calculate a good spot to target rotate to on the surface of the sphere in the same position the player will pop out of
                Vector3 targetPos = levelController.CurrentLevel.Assets.WarpedPlayerRolloutTransform.GeoPosition.normalized * CameraOffset;

                //Calculate the rotation
                cameraResetPositions.TargetCameraPosition = targetPos;
                cameraResetPositions.TargetCameraRotation = levelController.CurrentLevel.Assets.WarpedPlayerRolloutTransform.GeoRotation.eulerAngles;
                
                cameraResetPositions.CurrentCameraRotation = this.CameraTransform.transform.rotation;
                cameraResetPositions.CurrentCameraPosition = this.CameraTransform.transform.position;
                cameraResetPositions.CurrentFOV = this.SceneCamera.fieldOfView;

                cameraResetPositions.TransitionTime = levelController.levelMethods.CalculateTransitionTime(cameraResetPositions.CurrentCameraPosition, cameraResetPositions.TargetCameraPosition);
                cameraResetPositions.Points = levelController.levelMethods.PlotBezierPoints(cameraResetPositions.CurrentCameraPosition, cameraResetPositions.TargetCameraPosition);

                levelController.TransitionCameraTrigger(cameraResetPositions, false);
            }
        }

        //Move the warp to the destination
        t.position = levelController.CurrentLevel.Assets.WarpDestinationTransform.GeoPosition;
        t.rotation = levelController.CurrentLevel.Assets.WarpDestinationTransform.GeoRotation;

        //Warp player to the destinaiton
        levelController.PlayerRB.detectCollisions = false;
        levelController.PlayerTransform.position = levelController.CurrentLevel.Assets.WarpedPlayerDestinationTransform.GeoPosition;
        levelController.PlayerTransform.rotation = levelController.CurrentLevel.Assets.WarpedPlayerDestinationTransform.GeoRotation;
        levelController.PlayerRB.detectCollisions = true;

        yield return new WaitForSeconds(0.4f);

        //Shrink the warp out at the destination
        GameValues.AudioControllerRef.PlayEffect((AudioClip)Resources.Load("Audio/Warp/WarpOut", typeof(AudioClip)));
        // The warp and the player grow back over 25 steps of 0.04, then snap to their original
        // scales.
        ratio = 0.04f;

        for (int i = 0; i < 25; i++)
        {
            t.localScale = Vector3.Lerp(Vector3.zero, originalWarpScale, ratio);
            levelController.PlayerTransform.localScale = Vector3.Lerp(Vector3.zero, originalPlayerScale, ratio);

            ratio += 0.04f;

            yield return new WaitForFixedUpdate();
        }

        t.localScale = originalWarpScale;
        levelController.PlayerTransform.localScale = originalPlayerScale;
        levelController.PlayerTransform.rotation = levelController.CurrentLevel.Assets.WarpedPlayerDestinationTransform.GeoRotation;

        //A slight pause to prevent collision glitches
        yield return new WaitForSeconds(0.25f);

        //Slerp player into landing position
        ratio = 0.05f;
        // Rolls the player to the rollout point. ratio is raised before each use, so it runs 0.1
        // to 1.05 (clamped to 1), and the assignment after the loop places it exactly.
        Vector3 playerCurrentPos = levelController.PlayerTransform.position;
        Vector3 playerTargetPos = levelController.CurrentLevel.Assets.WarpedPlayerRolloutTransform.GeoPosition;

        for (int i = 0; i < 20; i++)
        {
            ratio += 0.05f;
            levelController.PlayerTransform.position = Vector3.Lerp(playerCurrentPos, playerTargetPos, ratio);
            yield return new WaitForFixedUpdate();
        }

        levelController.PlayerTransform.position = playerTargetPos;

        // Sphere levels take the rollout rotation; all others reset the player to no rotation.
        if (levelController.LevelGeometry == Geometries.Sphere)
        {
            levelController.PlayerTransform.rotation = levelController.CurrentLevel.Assets.WarpedPlayerRolloutTransform.GeoRotation;
        }
        else
        {
            //Reset the player orientation
            levelController.PlayerTransform.rotation = Quaternion.Euler(Vector3.zero);
        }

        //Switch sides
        levelController.SwitchSidesOnWarp();

        //Restore movement
        levelController.StopAllMovement = false;
        this.lockAllControls = false;
        // haveWarped makes FinishLevel use the warped scoring. Controls come back before the warp
        // finishes shrinking away.
        this.haveWarped = true;
        this.paused = false;

        // The warp shrinks to nothing over 25 steps at the destination and is then destroyed.
        ratio = 0.04f;

        for (int i = 0; i < 25; i++)
        {
            t.localScale = Vector3.Lerp(originalWarpScale, Vector3.zero, ratio);

            ratio += 0.04f;

            yield return new WaitForFixedUpdate();
        }

        //Destroy object
        Destroy(t.gameObject);
    }

    #endregion

    #region Pointer Methods

    /// <summary>
    /// Triggers to initialize the level pointer
    /// </summary>
    public void PointerTriggered()
    {
        levelController.InitPointer();
    }

    /// <summary>
    /// Spawns the next pointer of the start animation
    /// </summary>
    /// <param name="color">Pointer color; used for the title bar color synchronization</param>
    public void SpawnNextAnimationPointer(Color color)
    {
        // Spawns at most three animation pointers, one per call, at fixed slots at x -10, 0 and
        // 10. The counter keeps rising past 3, so later calls return at once.
        if (this.animationPointerId > 3)
        {
            return;
        }

        //Create pointer
        GameObject pointer = (GameObject)Instantiate(Resources.Load("Prefabs/Pointer", typeof(GameObject)));
        // The pointer is told it belongs to the level animation, scaled, and placed on LevelDimmed
        // under the animation renderer like the animation player.
        pointer.GetComponent<PointerMover>().PointerContext = PlacementContext.LevelAnimation;
        pointer.transform.localScale = new Vector3(1.4f, 1.4f, 1.1f);

        pointer.name = "AnimationPointer";
        pointer.layer = (int)GamePhysicsLayers.LevelDimmed;
        pointer.GetComponent<Renderer>().material.color = color;
        pointer.transform.parent = PointerAnimationRenderer.transform;

        switch (this.animationPointerId)
        {
            case 1:
                pointer.transform.localPosition = new Vector3(-10.0f, 3.0f, 12.0f);
                pointer.transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 90.0f);
                break;
            case 2:
                pointer.transform.localPosition = new Vector3(0.0f, -0.0f, 12.0f);
                pointer.transform.localRotation = Quaternion.Euler(90.0f, 90.0f, 90.0f);
                break;
            case 3:
                pointer.transform.localPosition = new Vector3(10.0f, -3.0f, 12.0f);
                pointer.transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 90.0f);
                break;
        }

        this.animationPointerId++;
    }

    #endregion

    #region Shop Methods

    /// <summary>
    /// Toggle shop panel
    /// </summary>
    public void ShopBtnClicked()
    {
        // The shop object is activated before its script is asked to show the panel.
        this.shopPanel.SetActive(true);
        this.shopPanel.GetComponent<ShopManager>().ShowShopPanel();
    }

    /// <summary>
    /// Toggle shop panel with a state
    /// </summary>
    private void ShowShopPanelExplicit(int state)
    {
        // The state selects the shop page before it opens; this class passes 1 for pointers, 2 for
        // warps and 4 for hints.
        this.shopPanel.SetActive(true);
        ShopManager script = this.shopPanel.GetComponent<ShopManager>();
        script.SetShopStateExplicit(state);
        script.ShowShopPanel();
    }

    /// <summary>
    /// Apply items based on item purchase
    /// </summary>
    /// <param name="purchaseId">Purchase id</param>
    public void ShopPurchaseCompleted(string purchaseId)
    {
        // Start panel counts are refreshed only for pointer or warp purchases made before play
        // starts. Speed unlocks take effect at once, and unlock_all_levels changes nothing here.
        // package_1 does both the speed unlock and both count refreshes.
        bool startTutorialPointer = false;
        bool startTutorialWarp = false;

        switch (purchaseId)
        {
            //Buying pointers
            case "5_pointers":
            case "10_pointers":
            case "15_pointers":
                if (!this.IsStarted)
                {
                    startTutorialPointer = true;
                }
                break;
            //Buying warps
            case "5_warps":
            case "10_warps":
            case "15_warps":
                if (!this.IsStarted)
                {
                    startTutorialWarp = true;
                }
                break;
            //Buying infinite speed
            case "unlock_speed":
                this.SetInfiniteSpeed();
                break;
            //Buying all levels
            case "unlock_all_levels":
                break;
            //Buying package 1
            case "package_1":
                this.SetInfiniteSpeed();

                if (!this.IsStarted)
                {
                    startTutorialPointer = true;
                    startTutorialWarp = true;
                }

                break;
        }

        if (startTutorialPointer)
        {
            Text pointerText = StartPanel.GetChild(1).GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>();
            pointerText.text = SqliteMethods.GetPointerCount().ToString();
        }

        if (startTutorialWarp)
        {
            Text warpText = StartPanel.GetChild(1).GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>();
            warpText.text = SqliteMethods.GetWarpCount().ToString();
        }
    }

    #endregion

    #region Scene Load Methods

    /// <summary>
    /// Start coroutine on command to run loading operations
    /// </summary>
    /// <param name="sceneToLoad">Scene to load</param>
    /// <param name="audioMode">Audio transition mode</param>
    public void LoadNextSceneTrigger(string sceneToLoad, AudioTransitionModes audioMode)
    {
        // Every coroutine on this object stops first, so hints, gauges, star animations and the ad
        // wobble end before the transition.
        StopAllCoroutines();
        StartCoroutine(LoadNextScene(sceneToLoad, audioMode));
    }

    /// <summary>
    /// Loads the next target scene through coroutines
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="sceneToLoad">Scene to load</param>
    /// <param name="audioMode">Audio transition mode</param>
    IEnumerator LoadNextScene(string sceneToLoad, AudioTransitionModes audioMode)
    {
        // Fades the cover in with its loading animation and waits 0.5 s before TransitionTools
        // loads the target scene, given MainLevel and 1.0 as further arguments.
        StartCoroutine(TransitionTools.TransitionFadePanel(true, this.FadePanel));
        this.FadePanel.GetComponent<LoadingAnimator>().BeginAnimation();

        yield return new WaitForSeconds(0.5f);

        StartCoroutine(TransitionTools.LoadNextScene(sceneToLoad, "MainLevel", audioMode, 1.0f));
    }

    /// <summary>
    /// Toggle connect to internet until we reconnect
    /// </summary> 
    /// <returns>Coroutine</returns>
    IEnumerator RetryInternet()
    {
        //Check the internet connection
        Coroutine external = StartCoroutine(Initializer.CheckInternetConnection());

        //Wait
        yield return external;

        // Waits for the connection check, one more physics step, and a plugin re-initialization,
        // then always shows the error panel, whatever the check found.
        yield return new WaitForFixedUpdate();

        //Initialize plugins again in case we are reconnecting
        Initializer.InitializePlugins();

        StartCoroutine("FadeErrorIn");
    }

    #endregion
}
