/*
 * Runs an in-game shop overlay: five pages sit side by side on a sliding panel and are browsed by
 * horizontal swipes or arrow buttons, each with a page indicator and, for four of them, a 3D
 * renderer, plus a purchase message panel and an error panel. Start caches children by fixed
 * index, makes everything transparent and deactivates the object. ShowShopPanel then fades
 * everything in, notifies the hosting screen chosen by ShopContext and enables dragging, and
 * HideShopPanel reverses these steps. Page changes go through TransitionShopState, which shares
 * shopState and shopStateChanging with Update and the arrow buttons, so a swipe or button cannot
 * start a second change while one runs. Buy buttons call the purchaser held in GameValues, and its
 * result comes back through BuyCompletedCallback, which shows a message and switches bought
 * features to owned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Experimental.Rendering;
using Brirovex;

public class ShopManager : MonoBehaviour
{
    // public vars
    public PlacementContext ShopContext;

    /// <summary>
    /// Fades in from zero alpha when a purchase cannot start or reports failure, and fades out
    /// through its close button. Its children follow a fixed layout: a child with children has an
    /// Image background and a Text on its first child, and a childless child has only a Text.
    /// </summary>
    public RectTransform ErrorPanel;

    /// <summary>
    /// Slides horizontally to x 30 to show a purchase confirmation and to x -755 to hide it;
    /// HideShopPanel treats a positive x sign as shown.
    /// </summary>
    public RectTransform MessagePanel;


    // private vars
    GameObject pointerRenderer;

    /// <summary>
    /// The pointer, warp, bolt and lock renderers are children 6 to 9 of this object, and
    /// SetShopRenderers keeps at most one of them active, chosen by the current page.
    /// </summary>
    GameObject warpRenderer;

    GameObject boltRenderer;

    GameObject lockRenderer;

    Image shopBg;

    /// <summary>
    /// Holds the shop pages side by side, and changing its anchored x scrolls between them.
    /// FastSpeedPurchased and UnlockLevelsPurchased also address its page children by fixed index.
    /// </summary>
    RectTransform shopSubPanel;

    Button shopCloseButton;

    Button leftButton;

    Button rightButton;

    /// <summary>
    /// Current page, 1 to 5 at rest; during a wrapping transition it briefly holds 0 or 6 before
    /// being reset to 5 or 1.
    /// </summary>
    int shopState;

    /// <summary>
    /// True while TransitionShopState animates; while it is set, drags, arrow buttons and buy
    /// buttons are ignored.
    /// </summary>
    bool shopStateChanging;

    /// <summary>
    /// Resting x positions, 1920 apart, computed once in SetShopStates using the panel's y at that
    /// moment: page 1 is at 3840, stepping down to page 5 at -3840. The two extra positions serve
    /// wrapping: state_5d at 5760 lies before page 1 and state_1d at -5760 lies after page 5, so a
    /// wrap animates one page further and then snaps to the real page.
    /// </summary>
    Vector2 state_5d;

    Vector2 state_1;

    Vector2 state_2;

    Vector2 state_3;

    Vector2 state_4;

    Vector2 state_5;

    Vector2 state_1d;

    /// <summary>
    /// Set when a purchase unlocks all levels during this session, so that HideShopPanel tells the
    /// level selection screen to refresh instead of only ending shop mode.
    /// </summary>
    bool unlockAllLevelsPurchased;


    /// <summary>
    /// Guards Start so the one-time setup runs once whether it is reached through ForceStart or
    /// through Unity.
    /// </summary>
    bool isStarted;

    /// <summary>
    /// Enables touch dragging in Update; it is set only after ShowShop finishes fading in and is
    /// cleared as soon as the shop starts hiding.
    /// </summary>
    bool shopMode;

    /// <summary>
    /// Vector2.zero doubles as the marker for no recorded touch, so every reset writes zero here.
    /// </summary>
    Vector2 touchStartPos;

    /// <summary>
    /// Velocity state carried between frames by Vector3.SmoothDamp in Update, reset after each
    /// gesture.
    /// </summary>
    Vector3 dragVelocity;

    /// <summary>
    /// Start position minus current touch position, so a finger moving left gives a positive x and
    /// the panel moves left by the same amount; on release it also decides the swipe direction.
    /// </summary>
    Vector2 deltaDrag;

    /// <summary>
    /// Set once the horizontal drag exceeds GameValues.HorizontalDragThreshold; below that
    /// threshold a touch moves nothing.
    /// </summary>
    bool dragging;


    // methods
    public void ForceStart()
    {
        // Lets a caller run the one-time setup before Unity would call Start; the isStarted guard
        // then makes the automatic Start return at once.
        Start();
    }
    /// <summary>
    /// One-time setup. It caches children by fixed index (0 background, 1 page panel, 2 indicators,
    /// 5 close button, 6 to 9 renderers), makes every shop element fully transparent so ShowShop
    /// can fade them in, and finishes by deactivating this object.
    /// </summary>
    void Start ()
    {
        if (isStarted)
        {
            return;
        }

        shopBg = transform.GetChild(0).GetComponent<Image>();


        shopSubPanel = transform.GetChild(1).GetComponent<RectTransform>();


        shopCloseButton = transform.GetChild(5).GetComponent<Button>();


        pointerRenderer = transform.GetChild(6).gameObject;


        warpRenderer = transform.GetChild(7).gameObject;


        boltRenderer = transform.GetChild(8).gameObject;


        lockRenderer = transform.GetChild(9).gameObject;


        // hide all shop elements for animation purposes
        // shop subpanel
        for (int i = 0; i < shopSubPanel.transform.childCount; i++)
        {
            Transform panel = shopSubPanel.GetChild(i);
            // panel background
            Color spStateColor = panel.GetComponent<Image>().color;
            spStateColor.a = 0;
            panel.GetComponent<Image>().color = spStateColor;
            for (int j = 0; j < panel.transform.childCount; j++)
            {
                // element e.g. buy button
                Transform element = panel.GetChild(j);
                // Elements with children are either input fields, which are toggled inactive
                // instead of faded, or buttons with an Image background and a Text on their first
                // child. Every fade loop in this class relies on this layout and would throw on a
                // missing component.
                if (element.childCount > 0)
                {
                    // explicitly set input fields to invisible
                    InputField input = element.GetComponent<InputField>();
                    if (input != null)
                    {
                        input.gameObject.SetActive(false);
                    }
                    else
                    {
                        Image elementBg = element.GetComponent<Image>();
                        Color elementBgColor = elementBg.color;
                        elementBgColor.a = 0;
                        elementBg.color = elementBgColor;
                        Text elementText = element.transform.GetChild(0).GetComponent<Text>();
                        Color elementTextColor = elementText.color;
                        elementTextColor.a = 0;
                        elementText.color = elementTextColor;
                    }
                }
                else
                {
                    // Childless elements are tried as Text, then RawImage, then Image, and the
                    // first component found is made transparent.
                    Text elementText = element.GetComponent<Text>();
                    if (elementText == null)
                    {
                        RawImage elementImage = element.GetComponent<RawImage>();
                        if (elementImage == null)
                        {
                            Image elementBg = element.GetComponent<Image>();
                            Color elementBgColor = elementBg.color;
                            elementBgColor.a = 0;
                            elementBg.color = elementBgColor;
                        }
                        else
                        {
                            Color elementImageColor = elementImage.color;
                            elementImageColor.a = 0;
                            elementImage.color = elementImageColor;
                        }
                    }
                    else
                    {
                        Color elementTextColor = elementText.color;
                        elementTextColor.a = 0;
                        elementText.color = elementTextColor;
                    }
                }
            }
        }
        // icons
        Color pointersIconColor = GameMethods.GetGameColor(GameColors.Gold);
        Transform pointersProps = pointerRenderer.transform.GetChild(1);
        pointersProps.GetComponent<Renderer>().material.color = pointersIconColor;
        Transform warpsProps = warpRenderer.transform.GetChild(1);
        Color warpsIconColor = new Color(0.75f, 0.392f, 0f, 0.75f);
        var warpsFog = warpsProps.transform.GetChild(1).GetComponent<ParticleSystem>().main;
        warpsFog.startColor = warpsIconColor;
        var warpsOrb = warpsProps.transform.GetChild(2).GetComponent<ParticleSystem>().main;
        warpsOrb.startColor = warpsIconColor;
        // shop indicators
        Transform shopIndicators = gameObject.transform.GetChild(2);
        for (int i = 0; i < shopIndicators.transform.childCount; i++)
        {
            Transform indicatorRow = shopIndicators.transform.GetChild(i);
            for (int j = 0; j < indicatorRow.transform.childCount; j++)
            {
                Image indicator = indicatorRow.transform.GetChild(j).GetComponent<Image>();
                Color indicatorColor = indicator.color;
                indicatorColor.a = 0;
                indicator.color = indicatorColor;
            }
        }
        // overlay
        Color overlayColor = gameObject.GetComponent<Image>().color;
        overlayColor.a = 0;
        gameObject.GetComponent<Image>().color = overlayColor;
        // shop background
        Color shopColor = shopBg.color;
        shopColor.a = 0;
        shopBg.color = shopColor;
        // error panel
        Color epColor = ErrorPanel.GetComponent<Image>().color;
        epColor.a = 0;
        ErrorPanel.GetComponent<Image>().color = epColor;
        for (int i = 0; i < ErrorPanel.childCount; i++)
        {
            Transform element = ErrorPanel.GetChild(i);
            if (element.childCount > 0)
            {
                Image elementBg = element.GetComponent<Image>();
                Color elementBgColor = elementBg.color;
                elementBgColor.a = 0;
                elementBg.color = elementBgColor;
                Transform elementText = element.GetChild(0);
                Text elementTextComp = elementText.GetComponent<Text>();
                Color elementTextColor = elementTextComp.color;
                elementTextColor.a = 0;
                elementTextComp.color = elementTextColor;
            }
            else
            {
                Text elementText = element.GetComponent<Text>();
                Color elementTextColor = elementText.color;
                elementTextColor.a = 0;
                elementText.color = elementTextColor;
            }
        }

        // initialize member vars
        shopMode = false;
        touchStartPos = Vector2.zero;
        dragVelocity = Vector3.one;
        deltaDrag = Vector2.zero;
        dragging = false;
        shopStateChanging = false;
        shopState = 1;
        // make sure correct vertical position is used
        SetShopStates();

        // set remaining elements to inactive
        ErrorPanel.gameObject.SetActive(false);
        // These run after SetShopStates, so the renderer it just activated stays hidden until the
        // shop is shown.
        pointerRenderer.SetActive(false);
        warpRenderer.SetActive(false);
        boltRenderer.SetActive(false);
        lockRenderer.SetActive(false);

        // reflect any purchased features
        if (GameValues.InfiniteSpeed)
        {
            // Purchases already recorded in GameValues switch their buy controls to the owned
            // state at startup, using the same methods as a fresh purchase.
            FastSpeedPurchased();
        }
        if (GameValues.UnlockAllLevels)
        {
            UnlockLevelsPurchased();
        }

        // scale pointers renderer props for screen size
        Transform pointersPropsScale = pointerRenderer.transform.GetChild(1);// 4.9, 4.9, 3.5 - 0-500
        // Picks the pointer icon scale by screen width in 500-pixel bands, smaller for wider
        // screens; from 3000 pixels up the scale set in the scene is kept. Example: a width of
        // 1080 falls in the under-1500 band and gets 2.1, 2.1, 1.5.
        int screenWidth = Screen.width;
        if (screenWidth < 500)
        {
            pointersPropsScale.localScale = new Vector3(4.9f, 4.9f, 3.5f);
        }
        else if (screenWidth < 1000)
        {
            pointersPropsScale.localScale = new Vector3(2.8f, 2.8f, 2f);
        }
        else if (screenWidth < 1500)
        {
            pointersPropsScale.localScale = new Vector3(2.1f, 2.1f, 1.5f);
        }
        else if (screenWidth < 2000)
        {
            pointersPropsScale.localScale = new Vector3(1.4f, 1.4f, 1f);
        }
        else if (screenWidth < 2500)
        {
            pointersPropsScale.localScale = new Vector3(1.26f, 1.26f, 0.9f);
        }
        else if (screenWidth < 3000)
        {
            pointersPropsScale.localScale = new Vector3(0.98f, 0.98f, 0.7f);
        }

        // in truncated mode the lock renderer is at a slightly different distance 
        if (GameValues.ScreenMode == ScreenModes.Truncated)
        {
            // Only truncated screen mode adjusts the lock camera's field of view and the lock
            // model's position, by aspect ratio band. Example: a ratio of 1.5 falls under 1.55 and
            // gets 42 degrees and z 1.5. From 1.72 up, the scene values stay.
            Camera lockCamera = lockRenderer.transform.GetChild(0).GetComponent<Camera>();
            Transform lockPropsPosition = lockRenderer.transform.GetChild(1);
            if (GameValues.AspectRatio < 1.35)
            {
                lockCamera.fieldOfView = 28f;
                lockPropsPosition.localPosition = new Vector3(0f, -0.175f, 2.2f);
            }
            else if (GameValues.AspectRatio < 1.45)
            {
                lockCamera.fieldOfView = 35f;
                lockPropsPosition.localPosition = new Vector3(0f, -0.17f, 1.9f);
            }
            else if (GameValues.AspectRatio < 1.55)
            {
                lockCamera.fieldOfView = 42f;
                lockPropsPosition.localPosition = new Vector3(0f, -0.16f, 1.5f);
            }
            else if (GameValues.AspectRatio < 1.62)
            {
                lockCamera.fieldOfView = 47f;
                lockPropsPosition.localPosition = new Vector3(0f, -0.16f, 1.28f);
            }
            else if (GameValues.AspectRatio < 1.72)
            {
                lockCamera.fieldOfView = 55f;
                lockPropsPosition.localPosition = new Vector3(0f, -0.16f, 1.1f);
            }
        }


        // set values for actions/purchases
        unlockAllLevelsPurchased = false;

        // boilerplate complete
        ErrorPanel.gameObject.SetActive(false);
        // Marked as started before this object is deactivated, so any later ForceStart or Start
        // call returns at once.
        isStarted = true;

        // finally, deactivate shop
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Drag handling runs only while shopMode is set and exactly one finger is down. Lifting the
    /// finger or adding a second one ends the gesture.
    /// </summary>
    void Update ()
    {
        if (shopMode)
        {
            if (Input.touchCount == 1)
            {
                Touch touch = Input.GetTouch(0);
                // The first frame of a touch records where it began.
                if (touchStartPos == Vector2.zero)
                {
                    touchStartPos = Input.GetTouch(0).position;
                }
                // Nothing moves until the horizontal offset passes the threshold, so small taps on
                // buttons do not scroll the pages.
                if (!dragging)
                {
                    deltaDrag = (touchStartPos - touch.position);
                    if (Mathf.Abs(deltaDrag.x) > GameValues.HorizontalDragThreshold)
                    {
                        dragging = true;
                    }
                }
                else if (!shopStateChanging)
                {
                    deltaDrag = (touchStartPos - touch.position);
                    // The panel follows the finger from the current page's resting position, eased
                    // by SmoothDamp over 0.1 seconds. Cases 0 and 6 match the transient values of
                    // shopState, but they are not reached, because this branch skips while a
                    // transition runs.
                    Vector2 restingState = Vector2.zero;
                    switch (shopState)
                    {
                        case 0:
                            restingState = state_5d;
                            break;
                        case 1:
                            restingState = state_1;
                            break;
                        case 2:
                            restingState = state_2;
                            break;
                        case 3:
                            restingState = state_3;
                            break;
                        case 4:
                            restingState = state_4;
                            break;
                        case 5:
                            restingState = state_5;
                            break;
                        case 6:
                            restingState = state_1d;
                            break;
                    }
                    shopSubPanel.anchoredPosition = Vector3.SmoothDamp(shopSubPanel.anchoredPosition, new Vector2(restingState.x - deltaDrag.x, restingState.y), ref dragVelocity, 0.1f);
                }
            }
            else
            {
                // On release after a drag, the swipe direction taken from deltaDrag drives one
                // page transition and the gesture state is cleared.
                if (dragging && !shopStateChanging)
                {
                    dragging = false;
                    StartCoroutine(TransitionShopState(GameMethods.GetSwipeDirection(deltaDrag, true)));
                    touchStartPos = Vector2.zero;
                    dragVelocity = Vector3.one;
                    deltaDrag = Vector2.zero;
                }
                // A touch that ended without becoming a drag still has its start position cleared,
                // so the next touch records a fresh one.
                if (touchStartPos != Vector2.zero)
                {
                    touchStartPos = Vector2.zero;
                    dragVelocity = Vector3.one;
                    deltaDrag = Vector2.zero;
                    dragging = false;
                }
            }
        }
    }

    // public functions
    public void ShowShopPanel()
    {
        // Started by name, so the string must match the coroutine's method name; StopAllCoroutines
        // in HideShopPanel also stops it.
        StartCoroutine("ShowShop");
    }

    /// <summary>
    /// Called when the fade-in ends, it hides or pauses whatever the hosting screen shows behind
    /// the shop, chosen by ShopContext; HideShopPanel undoes each step. Inside a level that has not
    /// started, the pointer, warp, main light and level root are hidden; in a started level, the
    /// start light is turned on instead.
    /// </summary>
    void ShowShopCompleted()
    {
        switch (ShopContext)
        {
            case PlacementContext.MainMenu:
                GameObject.Find("MainMenuCanvas").GetComponent<MainMenuManager>().RotationPlayer.Pause();
                break;
            case PlacementContext.LevelSelection:
                GameObject.Find("LevelSelectionCanvas").GetComponent<LevelSelectionManager>().LockRenderer.SetActive(false);
                break;
            case PlacementContext.Level:
                LevelInputManager levelInput = GameObject.Find("CanvasBase").GetComponent<LevelInputManager>();
                if (!levelInput.IsStarted)
                {
                    levelInput.PointerRenderer.SetActive(false);
                    levelInput.WarpRenderer.SetActive(false);
                    levelInput.MainLight.SetActive(false);
                    levelInput.LevelRoot.SetActive(false);
                }
                else
                {
                    levelInput.StartLight.SetActive(true);
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Runs two fades of ten fixed-update steps each: the overlay and background go from alpha 0.1
    /// to 1.0, then the page panels, elements and indicators do the same, with the close button
    /// sliding in between. Only after both fades does it show the current page's renderer, notify
    /// the host screen and enable dragging.
    /// </summary>
    IEnumerator ShowShop()
    {
        Image overlayImage = gameObject.GetComponent<Image>();
        Color overlayColor = overlayImage.color;
        Color shopColor = shopBg.color;
        float alpha = 0.1f;
        for (int i = 0; i < 10; i++)
        {
            float clampedAlpha = Mathf.Clamp01(alpha);
            overlayColor.a = clampedAlpha;
            shopColor.a = clampedAlpha;
            overlayImage.color = overlayColor;
            shopBg.color = shopColor;
            alpha += 0.1f;
            // WaitForFixedUpdate ties the fade speed to the physics step, not to the frame rate.
            yield return new WaitForFixedUpdate();
        }

        // translate close btn
        shopCloseButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(125, 125), 8f);

        // Alpha restarts at 0.1 for the second fade; Clamp01 keeps the last step at or below 1
        // despite float accumulation.
        alpha = 0.1f;
        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);
            // show shop elements
            for (int j = 0; j < shopSubPanel.transform.childCount; j++)
            {
                Transform panel = shopSubPanel.GetChild(j);
                // panel background
                Color spStateColor = panel.GetComponent<Image>().color;
                spStateColor.a = a;
                panel.GetComponent<Image>().color = spStateColor;
                for (int k = 0; k < panel.transform.childCount; k++)
                {
                    // element e.g. buy button
                    Transform element = panel.GetChild(k);
                    if (element.childCount > 0)
                    {
                        InputField input = element.GetComponent<InputField>();
                        if (input != null)
                        {
                            // Input fields appear on the first step instead of fading.
                            input.gameObject.SetActive(true);
                        }
                        else
                        {
                            // element container/background
                            Color elementBgColor = element.GetComponent<Image>().color;
                            elementBgColor.a = a;
                            element.GetComponent<Image>().color = elementBgColor;
                            // element text actual
                            Color elementTextColor = element.GetChild(0).GetComponent<Text>().color;
                            elementTextColor.a = a;
                            element.GetChild(0).GetComponent<Text>().color = elementTextColor;
                        }
                    }
                    else
                    {
                        Text elementText = element.GetComponent<Text>();
                        if (elementText == null)
                        {
                            RawImage elementImage = element.GetComponent<RawImage>();
                            if (elementImage == null)
                            {
                                Image elementBg = element.GetComponent<Image>();
                                Color elementBgColor = elementBg.color;
                                elementBgColor.a = a;
                                element.GetComponent<Image>().color = elementBgColor;
                            }
                            else
                            {
                                Color elementImageColor = elementImage.color;
                                elementImageColor.a = a;
                                elementImage.color = elementImageColor;
                            }
                        }
                        else
                        {
                            Color elementTextColor = elementText.color;
                            elementTextColor.a = a;
                            elementText.color = elementTextColor;
                        }
                    }
                }
            }
            // show indicators
            Transform shopIndicators = gameObject.transform.GetChild(2);
            for (int j = 0; j < shopIndicators.transform.childCount; j++)
            {
                Transform indicatorRow = shopIndicators.transform.GetChild(j);
                for (int k = 0; k < indicatorRow.transform.childCount; k++)
                {
                    Image indicator = indicatorRow.transform.GetChild(k).GetComponent<Image>();
                    Color indicatorColor = indicator.color;
                    indicatorColor.a = a;
                    indicator.color = indicatorColor;
                }
            }

            alpha += 0.1f;
            yield return new WaitForFixedUpdate();
        }
        
        // renderers
        SetShopRenderers();

        ShowShopCompleted();
        
        // Setting shopMode last keeps Update from scrolling pages while the shop is still fading
        // in.
        shopMode = true;
    }

    /// <summary>
    /// Ends shop mode first, so Update stops reacting, then stops every coroutine on this
    /// component. That cancels an unfinished ShowShop, page transition, message slide or error fade
    /// before the hide animations start.
    /// </summary>
    public void HideShopPanel()
    {
        shopMode = false;
        StopAllCoroutines();

        // disable renderers
        pointerRenderer.SetActive(false);
        warpRenderer.SetActive(false);
        boltRenderer.SetActive(false);
        lockRenderer.SetActive(false);

        // call completion events depending on where the shop was accessed
        switch (ShopContext)
        {
            // Reverses ShowShopCompleted for each context. On level selection, an all-levels
            // purchase made in this session calls UnlockAllLevelsPurchased instead of
            // ShopModeEnded.
            case PlacementContext.MainMenu:
                GameObject.Find("MainMenuCanvas").GetComponent<MainMenuManager>().RotationPlayer.Play();
                break;
            case PlacementContext.LevelSelection:
                if (unlockAllLevelsPurchased)
                {
                    GameObject.Find("LevelSelectionCanvas").GetComponent<LevelSelectionManager>().UnlockAllLevelsPurchased();
                }
                else
                {
                    GameObject.Find("LevelSelectionCanvas").GetComponent<LevelSelectionManager>().ShopModeEnded();
                }
                break;
            case PlacementContext.Level:
                LevelInputManager levelInput = GameObject.Find("CanvasBase").GetComponent<LevelInputManager>();
                if (!levelInput.IsStarted)
                {
                    levelInput.PointerRenderer.SetActive(true);
                    levelInput.WarpRenderer.SetActive(true);
                    levelInput.MainLight.SetActive(true);
                    levelInput.LevelRoot.SetActive(true);
                }
                else
                {
                    levelInput.StartLight.SetActive(false);
                }
                break;
            default:
                break;
        }

        // hide purchase panel
        if (Mathf.Sign(MessagePanel.anchoredPosition.x) == 1)
        {
            // A positive x means the message panel is shown or sliding toward x 30, so it is slid
            // back to -755; a panel already at -755 is left alone.
            StartCoroutine("HidePurchaseMessage");
        }

        // HideShop keeps running after this method returns, so the shop stays visible while it
        // fades.
        StartCoroutine("HideShop");
    }
    /// <summary>
    /// Mirrors ShowShop in reverse. Elements, indicators and the close button fade from 0.9 to
    /// about 0 over ten fixed updates, then the overlay and background do the same.
    /// </summary>
    IEnumerator HideShop()
    {
        Color shopCloseColor = shopCloseButton.GetComponent<Image>().color;
        float alpha = 0.9f;
        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);
            // hide shop elements
            for (int j = 0; j < shopSubPanel.transform.childCount; j++)
            {
                Transform panel = shopSubPanel.GetChild(j);
                // panel background
                Color spStateColor = panel.GetComponent<Image>().color;
                spStateColor.a = a;
                panel.GetComponent<Image>().color = spStateColor;
                for (int k = 0; k < panel.transform.childCount; k++)
                {
                    // element e.g. buy button
                    Transform element = panel.GetChild(k);
                    if (element.childCount > 0)
                    {
                        InputField input = element.GetComponent<InputField>();
                        if (input != null)
                        {
                            // Input fields are hidden on the first step instead of fading.
                            input.gameObject.SetActive(false);
                        }
                        else
                        {
                            // element container/background
                            Color elementBgColor = element.GetComponent<Image>().color;
                            elementBgColor.a = a;
                            element.GetComponent<Image>().color = elementBgColor;
                            // element text actual
                            Color elementTextColor = element.GetChild(0).GetComponent<Text>().color;
                            elementTextColor.a = a;
                            element.GetChild(0).GetComponent<Text>().color = elementTextColor;

                        }
                    }
                    else
                    {
                        Text elementText = element.GetComponent<Text>();
                        if (elementText == null)
                        {
                            RawImage elementImage = element.GetComponent<RawImage>();
                            if (elementImage == null)
                            {
                                Image elementBg = element.GetComponent<Image>();
                                Color elementBgColor = elementBg.color;
                                elementBgColor.a = a;
                                element.GetComponent<Image>().color = elementBgColor;
                            }
                            else
                            {
                                Color elementImageColor = elementImage.color;
                                elementImageColor.a = a;
                                elementImage.color = elementImageColor;
                            }
                        }
                        else
                        {
                            Color elementTextColor = elementText.color;
                            elementTextColor.a = a;
                            elementText.color = elementTextColor;
                        }
                    }
                }
            }
            // hide indicators
            Transform shopIndicators = gameObject.transform.GetChild(2);
            for (int j = 0; j < shopIndicators.transform.childCount; j++)
            {
                Transform indicatorRow = shopIndicators.transform.GetChild(j);
                for (int k = 0; k < indicatorRow.transform.childCount; k++)
                {
                    Image indicator = indicatorRow.transform.GetChild(k).GetComponent<Image>();
                    Color indicatorColor = indicator.color;
                    indicatorColor.a = a;
                    indicator.color = indicatorColor;
                }
            }
            shopCloseColor.a = a;
            shopCloseButton.GetComponent<Image>().color = shopCloseColor;
            alpha -= 0.1f;
            yield return new WaitForFixedUpdate();
        }

        Image overlayImage = gameObject.GetComponent<Image>();
        Color overlayColor = overlayImage.color;
        Color shopColor = shopBg.color;
        alpha = 0.9f;
        for (int i = 0; i < 10; i++)
        {
            float clampedAlpha = Mathf.Clamp01(alpha);
            overlayColor.a = clampedAlpha;
            shopColor.a = clampedAlpha;
            overlayImage.color = overlayColor;
            shopBg.color = shopColor;
            alpha -= 0.1f;
            yield return new WaitForFixedUpdate();
        }

        // deactivate shop and reset close btn position
        gameObject.SetActive(false);
        // Deactivating this object ends the coroutine only at its next yield, so these last lines
        // still run. They restore the close button's full alpha, which the first loop faded out,
        // and set its anchored position to -125, 125 for the next showing.
        shopCloseColor.a = 1;
        shopCloseButton.GetComponent<Image>().color = shopCloseColor;
        shopCloseButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-125, 125);
    }

    /// <summary>
    /// Arrow buttons are ignored while a drag or transition is in progress; otherwise Left goes to
    /// the previous page and Right to the next, wrapping at both ends.
    /// </summary>
    public void ShopLeftBtnClicked()
    {
        if (!dragging && !shopStateChanging)
        {
            StartCoroutine(TransitionShopState(MoveDirections.Left));
        }
    }

    public void ShopRightBtnClicked()
    {
        if (!dragging && !shopStateChanging)
        {
            StartCoroutine(TransitionShopState(MoveDirections.Right));
        }
    }

    public void CloseShopBtnClicked()
    {
        HideShopPanel();
    }

    /// <summary>
    /// Jumps straight to a page without animation and refreshes the indicators and renderers; any
    /// value outside 1 to 5 only logs a warning and changes nothing.
    /// </summary>
    public void SetShopStateExplicit(int state)
    {
        if (state < 1 || state > 5)
        {
            Debug.LogWarning("Shop state must be between 1 and 5");
            return;
        }
        shopState = state;
        switch (state)
        {
            case 1:
                shopSubPanel.anchoredPosition = state_1;
                break;
            case 2:
                shopSubPanel.anchoredPosition = state_2;
                break;
            case 3:
                shopSubPanel.anchoredPosition = state_3;
                break;
            case 4:
                shopSubPanel.anchoredPosition = state_4;
                break;
            case 5:
                shopSubPanel.anchoredPosition = state_5;
                break;
        }
        SetShopIndicators();
    }

    /// <summary>
    /// Computes the seven resting positions from the panel's current y, so it must run while the
    /// panel sits at its intended height. Page 3 is at x 0, and each following page is 1920 lower.
    /// </summary>
    void SetShopStates()
    {
        state_5d = new Vector2(3 * 1920, shopSubPanel.anchoredPosition.y);
        state_1 = new Vector2(2 * 1920, shopSubPanel.anchoredPosition.y);
        state_2 = new Vector2(1920, shopSubPanel.anchoredPosition.y);
        state_3 = new Vector2(0, shopSubPanel.anchoredPosition.y);
        state_4 = new Vector2(-1920, shopSubPanel.anchoredPosition.y);
        state_5 = new Vector2(-2 * 1920, shopSubPanel.anchoredPosition.y);
        state_1d = new Vector2(-3 * 1920, shopSubPanel.anchoredPosition.y);
        SetShopIndicators();
    }

    /// <summary>
    /// Deactivates child 1 of every indicator row, then activates child 1 of the row for the
    /// current page and refreshes the renderers to match.
    /// </summary>
    void SetShopIndicators()
    {
        // reset all indicators
        Transform shopIndicators = gameObject.transform.GetChild(2);
        for (int i = 0; i < shopIndicators.transform.childCount; i++)
        {
            Transform indicatorRow = shopIndicators.transform.GetChild(i);
            for (int j = 0; j < indicatorRow.transform.childCount; j++)
            {
                if (j == 1)
                {
                    indicatorRow.GetChild(j).gameObject.SetActive(false);
                }
            }
        }

        // shopState becomes a zero-based row index clamped to 0..4, so the transient values 0 and
        // 6 would select the first and last rows.
        int state = shopState - 1;
        if (state < 0)
        {
            state = 0;
        }
        else if (state > 4)
        {
            state = 4;
        }

        // make active based on current state
        Transform indicatorActive = shopIndicators.transform.GetChild(state);
        indicatorActive.GetChild(1).gameObject.SetActive(true);
        SetShopRenderers();
    }

    /// <summary>
    /// Pages 1 to 4 each show one renderer (pointer, warp, bolt, lock); page 5 and any other value
    /// show none.
    /// </summary>
    void SetShopRenderers()
    {
        switch (shopState)
        {
            case 1:
                pointerRenderer.SetActive(true);
                warpRenderer.SetActive(false);
                boltRenderer.SetActive(false);
                lockRenderer.SetActive(false);
                break;
            case 2:
                pointerRenderer.SetActive(false);
                warpRenderer.SetActive(true);
                boltRenderer.SetActive(false);
                lockRenderer.SetActive(false);
                break;
            case 3:
                pointerRenderer.SetActive(false);
                warpRenderer.SetActive(false);
                boltRenderer.SetActive(true);
                lockRenderer.SetActive(false);
                break;
            case 4:
                pointerRenderer.SetActive(false);
                warpRenderer.SetActive(false);
                boltRenderer.SetActive(false);
                lockRenderer.SetActive(true);
                break;
            default:
                pointerRenderer.SetActive(false);
                warpRenderer.SetActive(false);
                boltRenderer.SetActive(false);
                lockRenderer.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Animates one page step in the given direction and updates shopState. Moving Right raises
    /// shopState and moves the panel toward lower x; moving Left does the reverse. At either end it
    /// animates to the extra position past the last page and then snaps to the real end page.
    /// Example: from page 5 moving Right, the panel travels to state_1d, then is placed at state_1
    /// with shopState 1.
    /// </summary>
    IEnumerator TransitionShopState(MoveDirections direction)
    {
        // A swipe with no direction does nothing and leaves shopStateChanging untouched.
        if (direction == MoveDirections.None)
        {
            yield return null;
            yield break;
        }

        shopStateChanging = true;
        Vector2 currPos = shopSubPanel.anchoredPosition;
        // state_1 is the fallback target for any shopState value the switches below do not cover.
        Vector2 targetState = state_1;
        bool repeatStates = false;
        if (shopState == 5 && direction == MoveDirections.Right)
        {
            repeatStates = true;
        }
        else if (shopState == 1 && direction == MoveDirections.Left)
        {
            repeatStates = true;
        }
        if (direction == MoveDirections.Left)
        {
            switch (shopState)
            {
                case 1:
                    targetState = state_5d;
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
                default:
                    break;
            }
            shopState--;
        }
        else if (direction == MoveDirections.Right)
        {
            switch (shopState)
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
                    targetState = state_1d;
                    break;
                default:
                    break;
            }
            shopState++;
        }

        // determine movement rate based on distance
        float distanceRatio = (targetState - currPos).magnitude / 1920;
        int steps = (int)(distanceRatio * 10);
        float increment = 1f / steps;
        float ratio = increment;
        steps--;

        // play click audio
        AudioSource audio = shopSubPanel.GetComponent<AudioSource>();
        audio.volume = GameValues.SoundVolume;
        audio.Play();

        for (int i = 0; i < steps; i++)
        {
            shopSubPanel.anchoredPosition = Vector2.Lerp(currPos, targetState, ratio);
            ratio += increment;
            yield return new WaitForFixedUpdate();
        }
        shopSubPanel.anchoredPosition = targetState;

        // set to end/beginning of states if necessary
        if (repeatStates)
        {
            // For a wrap, the panel moves from the extra position to the real first or last page
            // and shopState is set to match.
            if (direction == MoveDirections.Right)
            {
                shopState = 1;
                shopSubPanel.anchoredPosition = state_1;
            }
            else if (direction == MoveDirections.Left)
            {
                shopState = 5;
                shopSubPanel.anchoredPosition = state_5;
            }
        }

        // Indicators and renderers refresh only once the final state is known, and clearing the
        // flag afterwards lets input through again.
        SetShopIndicators();
        shopStateChanging = false;

        yield return null;
    }

    /// <summary>
    /// Ignored during a drag or transition. If the purchaser is not initialized, the error panel
    /// fades in instead; otherwise the result arrives later through BuyCompletedCallback.
    /// </summary>
    public void BuyBtnClicked(string purchaseId)
    {
        if (dragging || shopStateChanging)
        {
            return;
        }

        if (GameValues.PurchaserRef.IsInitialized())
        {
            GameValues.PurchaserRef.TryPurchase(purchaseId);
        }
        else
        {
            StartCoroutine("FadeErrorIn");
        }
    }

    // called by Purchaser
    public void BuyCompletedCallback (string purchaseId)
    {
        // The purchaser reports failure with the id "ERROR", which shows the error panel and
        // nothing else.
        if (purchaseId == "ERROR")
        {
            StartCoroutine("FadeErrorIn");
            return;
        }

        // Each known id selects a confirmation text, and the 5 and 10 variants are built from the
        // 15 text by editing digits. For "15 pointer sets", removing every "1" gives "5 pointer
        // sets" and replacing every "5" with "0" gives "10 pointer sets". An unknown id leaves the
        // message empty, but the panel still slides in.
        string message = string.Empty;
        switch (purchaseId)
        {
            case "5_pointers":
                string str = LocalizationTools.GetLocalizedText("15 pointer sets");
                message = str.Replace("1", string.Empty);
                break;
            case "10_pointers":
                str = LocalizationTools.GetLocalizedText("15 pointer sets");
                message = str.Replace("5", "0");
                break;
            case "15_pointers":
                message = LocalizationTools.GetLocalizedText("15 pointer sets");
                break;
            case "5_warps":
                str = LocalizationTools.GetLocalizedText("15 warps");
                message = str.Replace("1", string.Empty);
                break;
            case "10_warps":
                str = LocalizationTools.GetLocalizedText("15 warps");
                message = str.Replace("5", "0");
                break;
            case "15_warps":
                message = LocalizationTools.GetLocalizedText("15 warps");
                break;
            case "unlock_speed":
                // Feature purchases also switch the matching buy controls to owned. The package
                // does both, and both unlock paths set unlockAllLevelsPurchased for HideShopPanel.
                FastSpeedPurchased();
                message = LocalizationTools.GetLocalizedText("unlock fast speed");
                break;
            case "unlock_all_levels":
                unlockAllLevelsPurchased = true;
                UnlockLevelsPurchased();
                message = LocalizationTools.GetLocalizedText("unlock all levels");
                break;
            case "package_1":
                unlockAllLevelsPurchased = true;
                FastSpeedPurchased();
                UnlockLevelsPurchased();
                message = LocalizationTools.GetLocalizedText("package deal");
                break;
            default:
                break;
        }
        // The message Text takes the current localization font before its text is set, then the
        // panel slides in.
        MessagePanel.GetChild(1).GetComponent<Text>().font = LocalizationTools.CurrentFont;
        MessagePanel.GetChild(1).GetComponent<Text>().text = message;
        StartCoroutine("ShowPurchaseMessage");

        // alert level manager
        if (ShopContext == PlacementContext.Level)
        {
            // Inside a level, the level input manager is told which id was bought.
            GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().ShopPurchaseCompleted(purchaseId);
        }
    }

    /// <summary>
    /// Switches the fast speed offer to owned by toggling fixed child indices on page children 3, 5
    /// and 0; pages 5 and 0 use the same slots. These indices depend on the scene hierarchy and
    /// must stay in step with it.
    /// </summary>
    void FastSpeedPurchased()
    {
        // main menu buy speed
        Transform mainMenuBuySpeed = shopSubPanel.GetChild(3);
        mainMenuBuySpeed.GetChild(3).gameObject.SetActive(false);
        mainMenuBuySpeed.GetChild(4).gameObject.SetActive(false);
        mainMenuBuySpeed.GetChild(5).gameObject.SetActive(true);// owned

        // level select buy speed
        Transform levelSelectionBuySpeed = shopSubPanel.GetChild(5);
        levelSelectionBuySpeed.GetChild(1).gameObject.SetActive(false);
        levelSelectionBuySpeed.GetChild(2).gameObject.SetActive(false);
        levelSelectionBuySpeed.GetChild(6).gameObject.SetActive(false);
        levelSelectionBuySpeed.GetChild(7).gameObject.SetActive(true);
        levelSelectionBuySpeed.GetChild(16).gameObject.SetActive(false);
        levelSelectionBuySpeed.GetChild(17).gameObject.SetActive(false);

        // also set package deal pieces
        // package deal buy speed
        Transform packageDealBuySpeed = shopSubPanel.GetChild(0);
        packageDealBuySpeed.GetChild(1).gameObject.SetActive(false);
        packageDealBuySpeed.GetChild(2).gameObject.SetActive(false);
        packageDealBuySpeed.GetChild(6).gameObject.SetActive(false);
        packageDealBuySpeed.GetChild(7).gameObject.SetActive(true);// owned
        packageDealBuySpeed.GetChild(16).gameObject.SetActive(false);
        packageDealBuySpeed.GetChild(17).gameObject.SetActive(false);
    }

    /// <summary>
    /// Applies the same pattern to the all-levels offer on page children 4, 5 and 0. On pages 5 and
    /// 0 it shares slots 16 and 17 with FastSpeedPurchased, and either purchase hides them.
    /// </summary>
    void UnlockLevelsPurchased()
    {
        // main menu buy levels
        Transform mainMenuBuyLevels = shopSubPanel.GetChild(4);
        mainMenuBuyLevels.GetChild(4).gameObject.SetActive(false);
        mainMenuBuyLevels.GetChild(5).gameObject.SetActive(false);
        mainMenuBuyLevels.GetChild(6).gameObject.SetActive(true);// owned

        // level select buy levels
        Transform levelSelectionBuyLevels = shopSubPanel.GetChild(5);
        levelSelectionBuyLevels.GetChild(1).gameObject.SetActive(false);
        levelSelectionBuyLevels.GetChild(2).gameObject.SetActive(false);
        levelSelectionBuyLevels.GetChild(3).gameObject.SetActive(false);
        levelSelectionBuyLevels.GetChild(4).gameObject.SetActive(true);// owned
        levelSelectionBuyLevels.GetChild(13).gameObject.SetActive(false);
        levelSelectionBuyLevels.GetChild(14).gameObject.SetActive(true);
        levelSelectionBuyLevels.GetChild(16).gameObject.SetActive(false);
        levelSelectionBuyLevels.GetChild(17).gameObject.SetActive(false);

        // also set package deal pieces
        // package deal buy levels
        Transform packageDealBuyLevels = shopSubPanel.GetChild(0);
        packageDealBuyLevels.GetChild(1).gameObject.SetActive(false);
        packageDealBuyLevels.GetChild(2).gameObject.SetActive(false);
        packageDealBuyLevels.GetChild(3).gameObject.SetActive(false);
        packageDealBuyLevels.GetChild(4).gameObject.SetActive(true);// owned
        packageDealBuyLevels.GetChild(13).gameObject.SetActive(false);
        packageDealBuyLevels.GetChild(14).gameObject.SetActive(true);
        packageDealBuyLevels.GetChild(16).gameObject.SetActive(false);
        packageDealBuyLevels.GetChild(17).gameObject.SetActive(false);
    }

    /// <summary>
    /// Slides the message panel from wherever it is to x 30 in ten fixed updates, holds it for five
    /// seconds, then starts HidePurchaseMessage. The loop reaches ratio 1.0 on its last step, and
    /// the final assignment pins the exact target.
    /// </summary>
    IEnumerator ShowPurchaseMessage()
    {
        Vector2 currPos = MessagePanel.anchoredPosition;
        Vector2 targetPos = new Vector2(30, MessagePanel.anchoredPosition.y);

        float increment = 0.1f;
        float ratio = increment;
        for (int i = 0; i < 10; i++)
        {
            MessagePanel.anchoredPosition = Vector2.Lerp(currPos, targetPos, ratio);
            ratio += increment;
            yield return new WaitForFixedUpdate();
        }
        MessagePanel.anchoredPosition = targetPos;
        yield return new WaitForSeconds(5);
        StartCoroutine("HidePurchaseMessage");
    }

    /// <summary>
    /// Slides the panel to x -755 the same way, starting from its current position, so it also
    /// works on a panel that is only partly shown.
    /// </summary>
    IEnumerator HidePurchaseMessage()
    {
        Vector2 currPos = MessagePanel.anchoredPosition;
        Vector2 targetPos = new Vector2(-755, MessagePanel.anchoredPosition.y);

        float increment = 0.1f;
        float ratio = increment;
        for (int i = 0; i < 10; i++)
        {
            MessagePanel.anchoredPosition = Vector2.Lerp(currPos, targetPos, ratio);
            ratio += increment;
            yield return new WaitForFixedUpdate();
        }
        MessagePanel.anchoredPosition = targetPos;
    }

    public void CloseErrorBtnClicked()
    {
        StartCoroutine("FadeErrorOut");
    }

    /// <summary>
    /// Activates the error panel, then raises the alpha of its background and children from 0.1 to
    /// 1.0 over ten fixed updates, using the same child layout that Start assumes.
    /// </summary>
    IEnumerator FadeErrorIn()
    {
        ErrorPanel.gameObject.SetActive(true);

        float alpha = 0.1f;
        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);
            // error background
            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = a;
            ErrorPanel.GetComponent<Image>().color = errorColor;
            // children
            for (int j = 0; j < ErrorPanel.childCount; j++)
            {
                Transform element = ErrorPanel.GetChild(j);
                if(element.childCount > 0)
                {
                    Image elementBg = element.GetComponent<Image>();
                    Color elementBgColor = elementBg.color;
                    elementBgColor.a = a;
                    elementBg.color = elementBgColor;
                    Transform textChild = element.GetChild(0);
                    Text elementText = textChild.GetComponent<Text>();
                    Color elementTextColor = elementText.color;
                    elementTextColor.a = a;
                    elementText.color = elementTextColor;
                }
                else
                {
                    Text elementText = element.GetComponent<Text>();
                    Color elementTextColor = elementText.color;
                    elementTextColor.a = a;
                    elementText.color = elementTextColor;
                }
            }
            alpha += 0.1f;
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Lowers the same alphas from 0.9 to about 0 and deactivates the panel at the end, leaving it
    /// transparent for the next FadeErrorIn.
    /// </summary>
    IEnumerator FadeErrorOut()
    {
        float alpha = 0.9f;
        for (int i = 0; i < 10; i++)
        {
            float a = Mathf.Clamp01(alpha);
            // error background
            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = a;
            ErrorPanel.GetComponent<Image>().color = errorColor;
            // children
            for (int j = 0; j < ErrorPanel.childCount; j++)
            {
                Transform element = ErrorPanel.GetChild(j);
                if (element.childCount > 0)
                {
                    Image elementBg = element.GetComponent<Image>();
                    Color elementBgColor = elementBg.color;
                    elementBgColor.a = a;
                    elementBg.color = elementBgColor;
                    Transform textChild = element.GetChild(0);
                    Text elementText = textChild.GetComponent<Text>();
                    Color elementTextColor = elementText.color;
                    elementTextColor.a = a;
                    elementText.color = elementTextColor;
                }
                else
                {
                    Text elementText = element.GetComponent<Text>();
                    Color elementTextColor = elementText.color;
                    elementTextColor.a = a;
                    elementText.color = elementTextColor;
                }
            }
            alpha -= 0.1f;
            yield return new WaitForFixedUpdate();
        }
        ErrorPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reapplies localization to every text in the shop pages: for an element with children, the
    /// Text on its first child; otherwise the element's own Text. Texts without a LocalizedText
    /// component are left as they are.
    /// </summary>
    public void ResetLocalizedText()
    {
        for (int i = 0; i < shopSubPanel.transform.childCount; i++)
        {
            Transform panel = shopSubPanel.GetChild(i);
            for (int j = 0; j < panel.transform.childCount; j++)
            {
                Transform element = panel.GetChild(j);
                if(element.childCount > 0)
                {
                    Text textComp = element.GetChild(0).GetComponent<Text>();
                    if(textComp != null)
                    {
                        LocalizedText lText = textComp.GetComponent<LocalizedText>();
                        if (lText != null)
                        {
                            lText.SetLocalization();
                        }
                    }
                }
                else
                {
                    Text textComp = element.GetComponent<Text>();
                    if (textComp != null)
                    {
                        LocalizedText lText = textComp.GetComponent<LocalizedText>();
                        if (lText != null)
                        {
                            lText.SetLocalization();
                        }
                    }
                }
            }
        }
    }

    #region helper functions
    /// <summary>
    /// Waits for Initializer.CheckInternetConnection to finish, then for one fixed update, then
    /// initializes plugins and fades the error panel in.
    /// </summary>
    IEnumerator RetryInternet()
    {
        Coroutine internetChecck = StartCoroutine(Initializer.CheckInternetConnection());
        yield return internetChecck;

        yield return new WaitForFixedUpdate();
        Initializer.InitializePlugins();

        StartCoroutine("FadeErrorIn");
    }
    #endregion
}
