/*
 * Fades a rating prompt and its error panel in and out, and sends the player to a rate or feedback
 * page. Start caches the panel transform and zeroes the alpha of every faded element, then
 * deactivates both panels. Show and Hide coroutines step the alpha over fixed-update frames.
 * TryWebsite fetches the target page first: on failure it fades the error panel in, and on success
 * it records the rating, hides the panel and opens the page. Later and the hide's completion act
 * differently when RateGameContext is LevelSelection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using Brirovex;

public class RateGameManager : MonoBehaviour {

    /// <summary>
    /// Expected layout matches the main panel: an Image of its own, and children that are either an
    /// Image whose first child holds a Text, or a bare Text.
    /// </summary>
    public RectTransform ErrorPanel;
    /// <summary>
    /// Start normalizes this value, so it is either LevelSelection or Level. Only LevelSelection
    /// changes what Later and hide completion do.
    /// </summary>
    public PlacementContext RateGameContext;

    /// <summary>
    /// Cached only in Start. The show, hide and localization methods dereference it, so Start or
    /// ForceStart must run before them.
    /// </summary>
    private RectTransform rateGameTransform;
    /// <summary>
    /// Makes setup run once, whether it was reached through Unity's Start or through ForceStart.
    /// </summary>
    private bool isStarted;

    /// <summary>
    /// Lets a caller run setup before Unity calls Start; the later automatic call then returns at
    /// the guard.
    /// </summary>
    public void ForceStart() {
        Start();
    }

    void Start() {
        if(isStarted) {
            return;
        }
        gameObject.SetActive(true);
        rateGameTransform = gameObject.GetComponent<RectTransform>();
        // Child 0 is handled as a plain background Image. Every other child is either an Image
        // with a Text as its first child, or a bare Text. Index 6 is skipped and keeps its
        // authored alpha.
        for(int i = 0; i < rateGameTransform.childCount; i++) {
            if(i == 6) {
                continue;
            }
            if(i == 0) {
                Color tempColor = rateGameTransform.GetChild(i).GetComponent<Image>().color;
                tempColor.a = 0f;
                rateGameTransform.GetChild(i).GetComponent<Image>().color = tempColor;
            }
            else {
                Transform childElement = rateGameTransform.GetChild(i);
                if (childElement.childCount > 0) {
                    Color tempColor = childElement.GetComponent<Image>().color;
                    tempColor.a = 0f;
                    childElement.GetComponent<Image>().color = tempColor;

                    tempColor = childElement.GetChild(0).GetComponent<Text>().color;
                    tempColor.a = 0f;
                    childElement.GetChild(0).GetComponent<Text>().color = tempColor;
                }
                else {
                    Color tempColor = childElement.GetComponent<Text>().color;
                    tempColor.a = 0f;
                    childElement.GetComponent<Text>().color = tempColor;
                }
            }
        }

        // The overlay is this object's own Image, separate from the child-0 background.
        Image overlayImage = rateGameTransform.GetComponent<Image>();
        Color overlayColor = overlayImage.color;
        overlayColor.a = 0f;
        overlayImage.color = overlayColor;

        Color errorColor = ErrorPanel.GetComponent<Image>().color;
        errorColor.a = 0f;
        ErrorPanel.GetComponent<Image>().color = errorColor;
        for (int i = 0; i < ErrorPanel.childCount; i++) {
            Transform child = ErrorPanel.GetChild(i);
            if(child.childCount > 0) {
                Image childImage = child.GetComponent<Image>();
                Color tempColor = childImage.color;
                tempColor.a = 0f;
                childImage.color = tempColor;

                Transform textObject = child.GetChild(0);
                Text childText = textObject.GetComponent<Text>();
                tempColor = childText.color;
                tempColor.a = 0f;
                childText.color = tempColor;
            } else {
                Text childText = child.GetComponent<Text>();
                Color tempColor = childText.color;
                tempColor.a = 0f;
                childText.color = tempColor;
            }
        }
        
        // Any value other than LevelSelection becomes Level, so later checks only ever see these
        // two.
        if (RateGameContext != PlacementContext.LevelSelection) {
            RateGameContext = PlacementContext.Level;
        }

        isStarted = true;
        // Both panels end inactive; showing them again needs this object active first.
        ErrorPanel.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// StartCoroutine needs this object to be active, and this method does not activate it, so the
    /// caller must.
    /// </summary>
    public void ShowRateGamePanel() {
        StartCoroutine("ShowRatePanel");
    }

    /// <summary>
    /// Runs in two phases of 10 fixed updates each: first the overlay and the child-0 background
    /// fade in together, then every other child.
    /// </summary>
    IEnumerator ShowRatePanel() {
        Image overlayImage = rateGameTransform.GetComponent<Image>();
        Color overlayColor = overlayImage.color;
        Image background = rateGameTransform.GetChild(0).GetComponent<Image>();
        Color bgColor = background.color;
        // Alpha goes 0.1, 0.2 … 1.0 across the 10 steps. Clamp01 keeps any float overshoot in the
        // last step at 1.
        float alpha = 0.1f;
        for(int i = 0; i < 10; i++) {
            float tempAlpha = Mathf.Clamp01(alpha);
            overlayColor.a = tempAlpha;
            bgColor.a = tempAlpha;
            overlayImage.color = overlayColor;
            background.color = bgColor;
            alpha += 0.1f;
            yield return new WaitForFixedUpdate();
        }
        alpha = 0.1f;
        // This phase starts from 0.1 again and reaches all children from index 1, including index
        // 6, which Start left untouched.
        for (int i = 0; i < 10; i++) {
            float tempAlpha = Mathf.Clamp01(alpha);
            for (int iter = 0; iter < rateGameTransform.childCount; iter++) {
                if (iter == 0) {
                    continue;
                }
                Transform childElement = rateGameTransform.GetChild(iter);
                if (childElement.childCount > 0) {
                    Color tempColor = childElement.GetComponent<Image>().color;
                    tempColor.a = tempAlpha;
                    childElement.GetComponent<Image>().color = tempColor;

                    tempColor = childElement.GetChild(0).GetComponent<Text>().color;
                    tempColor.a = tempAlpha;
                    childElement.GetChild(0).GetComponent<Text>().color = tempColor;
                }
                else {
                    Color tempColor = childElement.GetComponent<Text>().color;
                    tempColor.a = tempAlpha;
                    childElement.GetComponent<Text>().color = tempColor;
                }
            }
            alpha += 0.1f;
            yield return new WaitForFixedUpdate();
        }
    }
    
    public void HideRateGamePanel() {
        StartCoroutine("HideRatePanel");
    }

    /// <summary>
    /// Only the LevelSelection context reports back; in the Level context nothing more happens.
    /// </summary>
    void HideRateGamePanelCompleted() {
        if(RateGameContext == PlacementContext.LevelSelection) {
            // GameObject.Find returns null when no active object has this name, and the chained
            // call would then throw.
            GameObject.Find("LevelSelectionCanvas").GetComponent<LevelSelectionManager>().AfterTryRateGame();
        }
    }

    /// <summary>
    /// Reverses the show: the foreground children fade out first, then the overlay and background.
    /// Each phase takes 10 fixed updates.
    /// </summary>
    IEnumerator HideRatePanel() {
        // Alpha goes 0.9, 0.8 … about 0.0, so the last applied step leaves each element nearly or
        // fully transparent.
        float alpha = 0.9f;
        for (int i = 0; i < 10; i++) {
            float tempAlpha = Mathf.Clamp01(alpha);
            for (int iter = 0; iter < rateGameTransform.childCount; iter++) {
                if (iter == 0) {
                    continue;
                }

                Transform childElement = rateGameTransform.GetChild(iter);
                if (childElement.childCount > 0) {
                    Color tempColor = childElement.GetComponent<Image>().color;
                    tempColor.a = tempAlpha;
                    childElement.GetComponent<Image>().color = tempColor;

                    tempColor = childElement.GetChild(0).GetComponent<Text>().color;
                    tempColor.a = tempAlpha;
                    childElement.GetChild(0).GetComponent<Text>().color = tempColor;
                }
                else {
                    Color tempColor = childElement.GetComponent<Text>().color;
                    tempColor.a = tempAlpha;
                    childElement.GetComponent<Text>().color = tempColor;
                }
            }
            alpha -= 0.1f;
            yield return new WaitForFixedUpdate();
        }

        Image overlayImage = rateGameTransform.GetComponent<Image>();
        Color overlayColor = overlayImage.color;
        Image background = rateGameTransform.GetChild(0).GetComponent<Image>();
        Color bgColor = background.color;
        alpha = 0.9f;
        for(int i = 0; i < 10; i++) {
            float tempAlpha = Mathf.Clamp01(alpha);
            overlayColor.a = tempAlpha;
            bgColor.a = tempAlpha;
            overlayImage.color = overlayColor;
            background.color = bgColor;
            alpha -= 0.1f;
            yield return new WaitForFixedUpdate();
        }

        // The callback runs while the object is still active, before the deactivation below.
        HideRateGamePanelCompleted();

        // Deactivating this object stops every coroutine still running on it, such as a pending
        // TryWebsite.
        rateGameTransform.gameObject.SetActive(false);
    }

    // Button methods
    public void RateBtnClicked() {
        StartCoroutine("ShowRatingsPanel");
    }

    public void RateGameBtnClicked() {
        // GameMethods supplies the store page; TryWebsite checks it is reachable before opening
        // it.
        string url = GameMethods.GetRateGameUrl();
        StartCoroutine(TryWebsite(url));
    }

    public void FeedbackBtnClicked() {
        StartCoroutine(TryWebsite("http://studio.example/contact/"));
    }

    /// <summary>
    /// Declining is recorded with SetHasUserRatedId only in the LevelSelection context; in both
    /// contexts the panel then fades out.
    /// </summary>
    public void LaterBtnClicked() {
        if(RateGameContext == PlacementContext.LevelSelection) {
            SqliteMethods.SetHasUserRatedId();
        }
        HideRateGamePanel();
    }

    /// <summary>
    /// Requests the page first and opens it only if that request reports no error. Opening is
    /// delayed 0.2 seconds after the hide starts.
    /// </summary>
    IEnumerator TryWebsite(string url) {
        WWW www = new WWW(url);
        yield return www;
        // On failure the rating panel stays visible under the error panel, and the rated flag is
        // not set.
        if (www.error != null) {
            StartCoroutine("FadeErrorIn");
        }
        else {
            // The rated flag is set only after a successful request, before the page is opened.
            SqliteMethods.SetHasUserRatedGame();
            StartCoroutine("HideRatePanel");
            // within the hide, which ends by deactivating this object and so this coroutine
            yield return new WaitForSeconds(0.2f);
            Application.OpenURL(url);
        }
        // Reached after either branch, unless deactivation during the hide has already stopped
        // this coroutine.
        www.Dispose();
    }

    /// <summary>
    /// Both coroutines run at the same time. The error fade takes 10 fixed updates and the panel
    /// hide takes 20, so the error panel is gone before the overlay.
    /// </summary>
    public void OkButtonClicked() {
        StartCoroutine("FadeErrorOut");
        StartCoroutine("HideRatePanel");
    }

    /// <summary>
    /// The panel is activated before fading so its elements render. Alpha then climbs from 0.1 to
    /// 1.0, as in ShowRatePanel.
    /// </summary>
    IEnumerator FadeErrorIn() {
        ErrorPanel.gameObject.SetActive(true);
        float alpha = 0.1f;
        for (int i = 0; i < 10; i++) {
            float tempAlpha = Mathf.Clamp01(alpha);
            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = tempAlpha;
            ErrorPanel.GetComponent<Image>().color = errorColor;
            for (int iter = 0; iter < ErrorPanel.childCount; iter++) {
                Transform child = ErrorPanel.GetChild(iter);
                if (child.childCount > 0) {
                    Image childImage = child.GetComponent<Image>();
                    Color tempColor = childImage.color;
                    tempColor.a = tempAlpha;
                    childImage.color = tempColor;

                    Transform textObject = child.GetChild(0);
                    Text childText = textObject.GetComponent<Text>();
                    tempColor = childText.color;
                    tempColor.a = tempAlpha;
                    childText.color = tempColor;
                }
                else {
                    Text childText = child.GetComponent<Text>();
                    Color tempColor = childText.color;
                    tempColor.a = tempAlpha;
                    childText.color = tempColor;
                }
            }
            alpha += 0.1f;
            yield return new WaitForFixedUpdate();
        }
    }

    IEnumerator FadeErrorOut() {
        // Alpha goes 0.9 down to about 0.0, the same trace as HideRatePanel.
        float alpha = 0.9f;
        for (int i = 0; i < 10; i++) {
            float tempAlpha = Mathf.Clamp01(alpha);
            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = tempAlpha;
            ErrorPanel.GetComponent<Image>().color = errorColor;
            for (int iter = 0; iter < ErrorPanel.childCount; iter++) {
                
                Transform child = ErrorPanel.GetChild(iter);
                if (child.childCount > 0) {
                    Image childImage = child.GetComponent<Image>();
                    Color tempColor = childImage.color;
                    tempColor.a = tempAlpha;
                    childImage.color = tempColor;

                    Transform textObject = child.GetChild(0);
                    Text childText = textObject.GetComponent<Text>();
                    tempColor = childText.color;
                    tempColor.a = tempAlpha;
                    childText.color = tempColor;
                }
                else {
                    Text childText = child.GetComponent<Text>();
                    Color tempColor = childText.color;
                    tempColor.a = tempAlpha;
                    childText.color = tempColor;
                }
            }
            alpha -= 0.1f;
            yield return new WaitForFixedUpdate();
        }
        // Deactivated once faded out, matching the state Start leaves it in.
        ErrorPanel.gameObject.SetActive(false);
    }

    // End of button methods

    public void ResetLocalizedText() {
        // Children that have their own children refresh the LocalizedText on their first child.
        // Bare children refresh only when they carry a Text, so image-only elements are skipped.
        for (int i = 0; i < rateGameTransform.childCount; i++) {
            Transform child = rateGameTransform.GetChild(i);
            if (child.childCount > 0) {
                child.GetChild(0).GetComponent<Text>().GetComponent<LocalizedText>().SetLocalization();
            }
            else {
                Text rateText = child.GetComponent<Text>();
                if (rateText != null) {
                    rateText.GetComponent<LocalizedText>().SetLocalization();
                }
            }
        }
    }
}
