/*
 * Screen and scene transition coroutines that fade the alpha of UI Images in fixed-update steps
 * and, where asked, switch scenes through SceneManager. In the fades, alpha starts one increment
 * from its start value, moves by 1/fadeRate per WaitForFixedUpdate and is clamped with
 * Mathf.Clamp01, so fadeRate = 10 shows 0.1 through 1.0. Fade-outs deactivate their object at the
 * end, while fade-ins leave it active. The panel transitions rely on a fixed child order and fade
 * their layers one after another. LoadNextScene swaps scenes additively and coordinates through
 * GameValues flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Video;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

namespace Brirovex
{
    /// <summary>
    /// Holds no state; callers supply the objects and run the coroutines themselves.
    /// </summary>
    public static class TransitionTools
    {
        // load next scene. make sure scene is added to build settings first
        public static void LoadScene(int SceneIndex)
        {
            // Async loading is used because it won't stop game logic execution
            SceneManager.LoadSceneAsync(SceneIndex);
        }

        // load the next scene to index with a fade to black. make sure scene is added to build settings first
        public static IEnumerator FadeToScene(int index, GameObject fadeImage, float fadeRate = 10f)
        {
            // Only alpha changes and the image keeps its own RGB, so the screen ends black only if
            // the image color is black.
            Image image = fadeImage.GetComponent<Image>();
            Color color = image.color;
            color.a = 0f;
            fadeImage.SetActive(true);

            float increment = 1f / fadeRate;
            float alpha = increment;

            // i is compared to the float fadeRate, so 10.5 runs 11 steps, and Clamp01 caps the
            // overshooting alpha at 1.
            for(var i = 0; i < fadeRate; i++)
            {
                float value = Mathf.Clamp01(alpha);
                color.a = value;
                image.color = color;
                alpha += increment;
                yield return new WaitForFixedUpdate();
            }

            // Called only after the last step, so the switch happens behind a fully opaque image;
            // Single mode unloads the currently loaded scenes.
            SceneManager.LoadScene(index);
        }

        // load the next scene to index with a fade to black. make sure scene is added to build settings first
        public static IEnumerator FadeToScene(string sceneName, GameObject fadeImage, float fadeRate = 10f)
        {
            // Same sequence as the index overload; only the way the scene is identified differs.
            Image image = fadeImage.GetComponent<Image>();
            Color color = image.color;
            color.a = 0f;
            fadeImage.SetActive(true);

            float increment = 1f / fadeRate;
            float alpha = increment;

            for(var i = 0; i < fadeRate; i++)
            {
                float value = Mathf.Clamp01(alpha);
                color.a = value;
                image.color = color;
                alpha += increment;
                yield return new WaitForFixedUpdate();
            }

            SceneManager.LoadScene(sceneName);
        }

        /// <summary>
        /// Same fade without a scene change, so the image stays active at full alpha until
        /// something like FadeToTransparent clears it.
        /// </summary>
        public static IEnumerator FadeToBlack(GameObject fadeImage, float fadeRate = 10f)
        {
            Image image = fadeImage.GetComponent<Image>();
            Color color = image.color;
            color.a = 0f;
            fadeImage.SetActive(true);

            float increment = 1f / fadeRate;
            float alpha = increment;

            for(var i = 0; i < fadeRate; i++)
            {
                float value = Mathf.Clamp01(alpha);
                color.a = value;
                image.color = color;
                alpha += increment;
                yield return new WaitForFixedUpdate();
            }
        }

        // fade out image to the point of being transparent, then turn it off
        public static IEnumerator FadeToTransparent(GameObject fadeImage, float fadeRate = 10f)
        {
            // Alpha starts at 1 - increment, so fadeRate = 10 shows 0.9, 0.8, ... 0.0 over ten
            // updates, and Clamp01 turns a tiny negative from float drift into 0.
            Image image = fadeImage.GetComponent<Image>();
            Color color = image.color;
            color.a = 1f;
            fadeImage.SetActive(true);

            float increment = 1f / fadeRate;
            float alpha = 1f - increment;

            for(int i = 0; i < fadeRate; i++)
            {
                float value = Mathf.Clamp01(alpha);
                color.a = value;
                image.color = color;
                alpha -= increment;
                yield return new WaitForFixedUpdate();
            }

            // Deactivated once fully transparent; the fade routines here reactivate it when they
            // start.
            fadeImage.SetActive(false);
        }

        /// <summary>
        /// fadeIn chooses both the start alpha (0 or 1) and the sign of each step, covering the
        /// fade-in and fade-out paths in one routine.
        /// </summary>
        public static IEnumerator FadeComponent(bool fadeIn, GameObject component, float fadeRate = 10f)
        {
            float increment = 1f / fadeRate;
            float alpha = 0f;
            Image image = component.GetComponent<Image>();
            Color color = image.color;
            color.a = 1f;

            if(fadeIn)
            {
                color.a = 0f;
                alpha = increment;
            }
            else
            {
                color.a = 1f;
                alpha = 1f - increment;
            }

            image.color = color;
            component.SetActive(true);

            for (int i = 0; i < fadeRate; i++)
            {
                float value = Mathf.Clamp01(alpha);
                color.a = value;
                image.color = color;

                if(fadeIn)
                {
                    alpha += increment;
                }
                else
                {
                    alpha -= increment;
                }

                yield return new WaitForFixedUpdate();
            }
            // Only a fade-out deactivates; a fade-in leaves the component active at full alpha.
            if(!fadeIn)
            {
                component.SetActive(false);
            }
        }

        /// <summary>
        /// Child 0 of fadePanel must carry the loading Image and child 1 the overlay Image. With
        /// fadeRate fixed at 8, each stage shows 0.125 to 1.0, or 0.875 to 0.0, over eight fixed
        /// updates, sixteen updates for the two stages.
        /// </summary>
        public static IEnumerator TransitionFadePanel(bool fadeIn, GameObject fadePanel)
        {
            float fadeRate = 8;
            float increment = 1f / fadeRate;
            float alpha = 0f;

            Image panelImg = fadePanel.GetComponent<Image>();
            Image loadingImg = fadePanel.transform.GetChild(0).GetComponent<Image>();
            Image overlayImg = fadePanel.transform.GetChild(1).GetComponent<Image>();

            Color panelColor = panelImg.color;
            Color loadingColor = loadingImg.color;
            Color overlayColor = overlayImg.color;

            // difference from tools transition: set loading image color to blue
            loadingColor = GameMethods.GetBlueThemeColor();

            // Every layer starts at the far end of the fade, and the colors are written before
            // activation so the children appear at that alpha.
            if(fadeIn)
            {
                panelColor.a = 0f;
                loadingColor.a = 0f;
                overlayColor.a = 0f;
                alpha = increment;
            }
            else
            {
                panelColor.a = 1f;
                loadingColor.a = 1f;
                overlayColor.a = 1f;
                alpha = 1f - increment;
            }

            panelImg.color = panelColor;
            loadingImg.color = loadingColor;
            overlayImg.color = overlayColor;

            fadePanel.SetActive(true);

            // Children are turned on one by one because activating the panel does not reactivate
            // children that are themselves inactive.
            panelImg.gameObject.SetActive(true);
            loadingImg.gameObject.SetActive(true);
            overlayImg.gameObject.SetActive(true);

            // Fade-in runs the background up, snaps the overlay opaque, then brings the loading
            // image up. Fade-out reverses this: the loading image goes down, the overlay is
            // cleared, the background goes down, and then the panel is deactivated.
            if(fadeIn)
            {
                for (int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);
                    panelColor.a = value;
                    panelImg.color = panelColor;
                    alpha += increment;
                    yield return new WaitForFixedUpdate();
                }

                overlayColor.a = 1f;
                overlayImg.color = overlayColor;
                // Reset because the first stage left alpha one increment past 1.
                alpha = increment;
                
                for(int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);
                    loadingColor.a = value;
                    loadingImg.color = loadingColor;
                    alpha += increment;
                    yield return new WaitForFixedUpdate();
                }
            }
            else
            {
                for(int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);
                    loadingColor.a = value;
                    loadingImg.color = loadingColor;
                    alpha -= increment;
                    yield return new WaitForFixedUpdate();
                }

                overlayColor.a = 0f;
                overlayImg.color = overlayColor;
                // Reset because the loading fade left alpha one increment below 0.
                alpha = 1f - increment;

                for(int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);
                    panelColor.a = value;
                    panelImg.color = panelColor;
                    alpha -= increment;
                    yield return new WaitForFixedUpdate();
                }
            }

            if(!fadeIn)
            {
                fadePanel.SetActive(false);
            }
        }

        // transition panel that stops or plays the intro video, showing either the loading image or the logo
        public static IEnumerator TransitionIntroPanel(bool fadeIn, GameObject fadePanel, VideoPlayer videoPlayer, bool useLoadingImg)
        {
            // Adds child 2, a logo Image, to the layout TransitionFadePanel uses. useLoadingImg
            // picks either the loading image with its overlay or the logo alone, and only the
            // chosen image fades in the second stage.
            float fadeRate = 8;
            float increment = 1f / fadeRate;
            float alpha = 0f;

            Image panelImg = fadePanel.GetComponent<Image>();
            Image loadingImg = fadePanel.transform.GetChild(0).GetComponent<Image>();
            Image overlayImg = fadePanel.transform.GetChild(1).GetComponent<Image>();
            Image logoImg = fadePanel.transform.GetChild(2).GetComponent<Image>();

            Color panelColor = panelImg.color;
            Color loadingColor = loadingImg.color;
            Color overlayColor = overlayImg.color;
            Color logoColor = logoImg.color;

            // difference from tools transition: set loading image color to blue
            loadingColor = GameMethods.GetBlueThemeColor();

            if(fadeIn)
            {
                panelColor.a = 0f;
                loadingColor.a = 0f;
                overlayColor.a = 0f;
                logoColor.a = 0f;
                alpha = increment;
            }
            else
            {
                panelColor.a = 1f;
                loadingColor.a = 1f;
                overlayColor.a = 1f;
                logoColor.a = 1f;
                alpha = 1f - increment;
            }

            panelImg.color = panelColor;
            loadingImg.color = loadingColor;
            overlayImg.color = overlayColor;
            logoImg.color = logoColor;            

            // enable and disable images
            if(useLoadingImg)
            {
                // The layer not chosen is deactivated, so it stays hidden whatever its alpha.
                loadingImg.gameObject.SetActive(true);
                overlayImg.gameObject.SetActive(true);
                logoImg.gameObject.SetActive(false);
            }
            else
            {
                loadingImg.gameObject.SetActive(false);
                overlayImg.gameObject.SetActive(false);
                logoImg.gameObject.SetActive(true);
            }

            fadePanel.SetActive(true);

            // Fade-in runs the background up, snaps the overlay opaque in loading mode, stops the
            // video, then brings the chosen image up. Fade-out brings the image down, clears the
            // overlay, plays the video, fades the background and deactivates the panel. Each stage
            // is eight fixed updates.
            if(fadeIn)
            {
                // fade background
                for (int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);
                    panelColor.a = value;
                    panelImg.color = panelColor;
                    alpha += increment;
                    yield return new WaitForFixedUpdate();
                }

                // fade overlay
                if(useLoadingImg)
                {
                    overlayColor.a = 1f;
                    overlayImg.color = overlayColor;
                }

                alpha = increment;

                // check for video player component (introvid scene passes the game object containing this, testlevelrunner doesn't)
                if(videoPlayer != null)
                {
                    // Stopped only after the background is fully opaque, so the halt happens
                    // behind the panel.
                    videoPlayer.Stop();
                }
                // fade loading image
                for(int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);

                    if(useLoadingImg)
                    {
                        loadingColor.a = value;
                        loadingImg.color = loadingColor;
                    }
                    else
                    {
                        logoColor.a = value;
                        logoImg.color = logoColor;
                    }
                    alpha += increment;
                    yield return new WaitForFixedUpdate();
                }
            }
            else // fade to transparent
            {
                for(int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);

                    if(useLoadingImg)
                    {
                        loadingColor.a = value;
                        loadingImg.color = loadingColor;
                    }
                    else
                    {
                        logoColor.a = value;
                        logoImg.color = logoColor;
                    }

                    alpha -= increment;
                    yield return new WaitForFixedUpdate();
                }

                if(useLoadingImg)
                {
                    overlayColor.a = 0f;
                    overlayImg.color = overlayColor;
                }

                alpha = 1f - increment;

                // check for video player component (introvid scene passes the game object containing this, testlevelrunner doesn't)
                // play the intro video
                if(videoPlayer != null)
                {
                    // Started before the background fades, so the video is already running as the
                    // panel clears.
                    videoPlayer.Play();

                }

                for(int i = 0; i < fadeRate; i++)
                {
                    float value = Mathf.Clamp01(alpha);
                    panelColor.a = value;
                    panelImg.color = panelColor;
                    alpha -= increment;
                    yield return new WaitForFixedUpdate();
                }
            }

            if(!fadeIn)
            {
                fadePanel.SetActive(false);
            }
        }

        // Use async to load any level and unload any other level. level ref passed from GameValues.sceneToLoad
        // use async, load first one, then wait to check if all audio refs are loaded in before loading the next scene
        public static IEnumerator LoadNextScene(string sceneToLoad, string sceneToUnload, AudioTransitionModes audioMode, float loadAwait = 1f)
        {
            // get scenes to unload
            Scene oldScene = SceneManager.GetSceneByName(sceneToUnload);

            // count caps the polling below at 121 fixed updates, about 2.4 s at Unity's default
            // 0.02 s timestep, after which loading proceeds even if the flag never turned true.
            int count = 0;

            // This method never sets IsSceneLoadedCheck to true, so the early exit depends on
            // other code setting it once the new scene is ready. IsSceneLoaded is raised here only
            // after the new scene is active.
            GameValues.IsSceneLoaded = false;
            GameValues.IsSceneLoadedCheck = false;

        	// load additively
            AsyncOperation async = SceneManager.LoadSceneAsync(sceneToLoad, LoadSceneMode.Additive);
            // Yielding the AsyncOperation resumes this coroutine only when the additive load has
            // completed.
            yield return async;

            // The total wait is loadAwait seconds of scaled time plus at most 121 fixed updates of
            // polling.
            yield return new WaitForSeconds(loadAwait);
            while(true)
            {
                if(GameValues.IsSceneLoadedCheck || count > 120)
                {
                    break;
                }
                else
                {
                    count++;
                    yield return new WaitForFixedUpdate();
                }
            }

            // after loading, chang audio mode
            if(audioMode != AudioTransitionModes.None)
            {
                GameValues.AudioControllerRef.PlayAudio(audioMode);
            }

            // set load level to active level
            SceneManager.SetActiveScene(SceneManager.GetSceneByName(sceneToLoad));
            // Raised after SetActiveScene, so code watching this flag finds the new scene already
            // active.
            GameValues.IsSceneLoaded = true;
            
            // unload the last level (wait a little longer to give it a smoother transition)
            yield return new WaitForSeconds(0.3f);
            // Unloads through the handle captured before the additive load, and yielding waits for
            // the unload to finish before the active scene is set again.
            AsyncOperation unload = SceneManager.UnloadSceneAsync(oldScene);
            yield return unload;

            // set load level to active level (need to do this again after unloading the other scene, or else the camera will dip into negative space)
            SceneManager.SetActiveScene(SceneManager.GetSceneByName(sceneToLoad));
        }
    }
}
