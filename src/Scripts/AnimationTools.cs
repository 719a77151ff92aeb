/*
 * Coroutine helpers that animate UI buttons and rect transforms by moving a lerp ratio one step
 * per yield. Almost every yield is WaitForFixedUpdate, so the pace follows the physics timestep
 * rather than the frame rate. Each routine has to be run through a MonoBehaviour's StartCoroutine,
 * and ShowButtonWithWiggle chains into WiggleButton through a MainMenuManager. The bounded
 * routines end by snapping to their exact target or to the scale they captured. The Infinite
 * variants never return and leave the button at whatever scale it had when stopped.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


namespace Brirovex
{
    /// <summary>
    /// All progress lives in locals, so one routine can run on several objects at the same time.
    /// </summary>
    public static class AnimationTools
    {
        // move component from transform a to b, linear ease over given number of frames
        public static IEnumerator SlideComponent(Vector2 a, Vector2 b, RectTransform transform, float frames = 12)
        {
            // The ratio starts one step in rather than at zero, so the first yield already shows
            // movement; with frames = 12 the positions are at t = 1/12, 2/12, ... 12/12.
            float increment = 1f / frames;
            float ratio = increment;

            // i is compared to a float, so frames = 12.5 runs 13 steps, and Vector2.Lerp clamps t
            // to 1, so the extra step only repeats b; frames = 0 skips the loop and jumps straight
            // to b.
            for(int i = 0; i < frames; i++)
            {
                transform.anchoredPosition = Vector2.Lerp(a, b, ratio);
                ratio += increment;
                yield return new WaitForFixedUpdate();
            }

            // Snapping to b discards any rounding left in the accumulated ratio.
            transform.anchoredPosition = b;
        }

        // bump ease slide to c. increment is adjusted to be much faster than linear ease
        public static IEnumerator BumpSlideComponent(Vector2 a, Vector2 b, Vector2 c, RectTransform transform)
        {
            // Fixed ratios: the first leg shows t = 0.1, 0.25, 0.4, 0.55, 0.7, 0.85 and then snaps
            // to b, and the second shows 0.1, 0.4, 0.7 and then snaps to c, nine fixed updates in
            // all.
            float ratio = 0.1f;

            for(int i = 0; i < 6; i++)
            {
                transform.anchoredPosition = Vector2.Lerp(a, b, ratio);
                ratio += 0.15f;
                yield return new WaitForFixedUpdate();
            }

            transform.anchoredPosition = b;
            // The b-to-c leg steps by 0.3, twice the first leg's 0.15, so it finishes in three
            // updates.
            ratio = 0.1f;

            for(int i = 0; i < 3; i++)
            {
                transform.anchoredPosition = Vector2.Lerp(b, c, ratio);
                ratio += 0.3f;
                yield return new WaitForFixedUpdate();
            }

            transform.anchoredPosition = c;
        }

        /// <summary>
        /// Each cycle runs 3 × (int)phaseRate fixed updates: X stretches toward maxScale, then X
        /// shrinks while Y stretches, then Y shrinks. After that the scale captured at the start is
        /// restored. maxScale is an absolute scale, not a multiple of the captured one. At least
        /// one cycle always runs, even when cycles is 0 or negative.
        /// </summary>
        public static IEnumerator WiggleButton(Button button, float maxScale, int cycles, float phaseRate)
        {
            Vector3 scale = button.transform.localScale;
            float increment = 1f / phaseRate;
            int duration = ((int)phaseRate) * 3;
            int cycleCount = 0;

            while(true)
            {
                float scaleX = scale.x;
                float scaleY = scale.y;
                float ratioX = increment;
                float ratioY = increment;
                int phase = 0;

                for(int i = 0; i < duration; i++)
                {
                    // phase is updated after this switch, so each phase change takes effect one
                    // step after the ratio change that triggers it. With phaseRate = 4, X uses
                    // ratios 0.25, 0.5, 0.75, 1.0 and 1.25, and Mathf.Lerp clamps 1.25 to
                    // maxScale. The X-and-Y phase then starts at i = 5.
                    switch(phase)
                    {
                        case 0:
                            scaleX = Mathf.Lerp(scale.x, maxScale, ratioX);
                            break;
                        case 1:
                            scaleX = Mathf.Lerp(scale.x, maxScale, ratioX);
                            scaleY = Mathf.Lerp(scale.y, maxScale, ratioY);
                            break;
                        case 2:
                            scaleY = Mathf.Lerp(scale.y, maxScale, ratioY);
                            break;
                    }

                    button.transform.localScale = new Vector3(scaleX, scaleY, scale.z);

                    if(i < phaseRate)
                    {
                        ratioX += increment;
                    }
                    else if (i < (phaseRate * 2))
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

                    yield return new WaitForFixedUpdate();
                }

                // The captured scale is restored because the last steps leave X and Y partway
                // between base and maxScale.
                button.transform.localScale = scale;

                cycleCount++;

                if(cycleCount >= cycles)
                {
                    break;
                }
            }
        }

        // active by random, used to make them wiggle randomly
        public static IEnumerator InfiniteWiggleButton(Button button, float maxScale, float phaseRate)
        {
            // Nothing here restores the captured scale, so stopping this routine leaves the button
            // stretched unless the caller resets localScale. The opening X stretch is paced by
            // WaitForSeconds(0.02f) in scaled time, while the endless loop uses fixed updates.
            Vector3 scale = button.transform.localScale;
            float increment = 1f / phaseRate;
            int phaseCount = 0;

            float scaleX = scale.x;
            float scaleY = scale.y;
            float ratioX = increment;
            float ratioY = increment;
            bool isPhaseY = true;

            for(int i = 0; i < phaseRate; i++)
            {
                scaleX = Mathf.Lerp(scale.x, maxScale, ratioX);
                button.transform.localScale = new Vector3(scaleX, scaleY, scale.z);
                ratioX += increment;

				yield return new WaitForSeconds(0.02f);
            }

            // With phaseRate = 4, the opening stretch leaves ratioX = 1.25 and ratioY = 0.25. Each
            // block of phaseRate steps moves one ratio down by 1 and the other up by 1, and then
            // isPhaseY flips, so X and Y trade the stretch back and forth. Ratios above 1 are
            // clamped to maxScale.
            while(true)
            {
                scaleX = Mathf.Lerp(scale.x, maxScale, ratioX);
                scaleY = Mathf.Lerp(scale.y, maxScale, ratioY);

                button.transform.localScale = new Vector3(scaleX, scaleY, scale.z);

                if(isPhaseY)
                {
                    ratioX -= increment;
                    ratioY += increment;
                }
                else
                {
                    ratioX += increment;
                    ratioY -= increment;
                }

                phaseCount++;

                if(phaseCount == phaseRate)
                {
                    phaseCount = 0;

                    if(isPhaseY)
                    {
                        isPhaseY = false;
                    }
                    else
                    {
                        isPhaseY = true;
                    }
                }

                yield return new WaitForFixedUpdate();
            }
        }

        // show custom buttons individually, then start wiggling with a random cycle count and phase rate
        public static IEnumerator ShowButtonWithWiggle(object reference, Button button, float maxScale, int cycles, float phaseRate)
        {
            // show with flash
            float ratio = 0.1f;
            // Uniform scale goes 0.1 to 0.9 over nine fixed updates and then snaps to exactly one,
            // which also becomes the base scale that WiggleButton captures.
            for(int i = 0; i < 9; i++)
            {
                float scale = Mathf.Lerp(0f, 1f, ratio);
                button.transform.localScale = new Vector3(scale, scale, scale);
                ratio += 0.1f;
                yield return new WaitForFixedUpdate();
            }

            button.transform.localScale = Vector3.one;

            // wiggle cycles
            if(reference.GetType() == typeof(MainMenuManager))
            {
                // The type comparison is exact, so a subclass or any other reference gets the
                // pop-in but no wiggle. The wiggle runs as a separate coroutine on the menu, so
                // this routine finishes right after the pop-in.
                MainMenuManager menu = (MainMenuManager)reference;
                menu.StartCoroutine(WiggleButton(button, maxScale, cycles, phaseRate));
            }
        }

        // linear ease pop animation effect on Button
        public static IEnumerator PopButton(Button button, Axis axis, float maxScale, int cycles, float phaseRate)
        {
            // Each cycle lasts 2 × (int)phaseRate fixed updates and lerps from 1, not from the
            // captured scale. Axis.X scales only X, Axis.Y only Y, and Axis.Z both X and Y. The
            // untouched axis is forced to 1, Z keeps its captured value, and the captured scale
            // returns after every cycle.
            Vector3 scale = button.transform.localScale;
            float increment = 1f / phaseRate;
            int duration = ((int)phaseRate) * 2;
            int cycleCount = 0;

            while(true)
            {
                float scaleRatio = 1f;
                float ratio = increment;
                bool grow = true;

                for(int i = 0; i < duration; i++)
                {
                    scaleRatio = Mathf.Lerp(1f, maxScale, ratio);

                    switch(axis)
                    {
                        case Axis.X:
                            button.transform.localScale = new Vector3(scaleRatio, 1, scale.z);
                            break;
                        case Axis.Y:
                            button.transform.localScale = new Vector3(1, scaleRatio, scale.z);
                            break;
                        case Axis.Z:
                            button.transform.localScale = new Vector3(scaleRatio, scaleRatio, scale.z);
                            break;
                    }

                    // grow turns false only after the step where i equals phaseRate has already
                    // added its increment, and ratio falls from then on. Mathf.Lerp holds any
                    // ratio above 1 at maxScale.
                    if(grow)
                    {
                        ratio += increment;
                    }
                    else
                    {
                        ratio -= increment;
                    }

                    if(i == phaseRate)
                    {
                        grow = false;
                    }

                    yield return new WaitForFixedUpdate();
                }

                button.transform.localScale = scale;

                cycleCount++;

                if(cycleCount >= cycles)
                {
                    break;
                }
            }
        }

        // constant pop animation with linear ease
        public static IEnumerator InfinitePopButton(Button button, Axis axis, float maxScale, float phaseRate)
        {
            // With phaseRate = 4 the shown ratios are 0.25, 0.5, 0.75, 1.0, then 1.25 (clamped to
            // maxScale), 1.0, 0.75, 0.5, and then they rise again from 0.25. This repeats until
            // the coroutine is stopped, and the scale is never restored.
            Vector3 scale = button.transform.localScale;
            float increment = 1f / phaseRate;
            int phaseCount = 0;

            float scaleXY = 1f;
            float ratio = increment;
            bool grow = true;

            while(true)
            {
                scaleXY = Mathf.Lerp(1f, maxScale, ratio);

                switch(axis)
                {
                    case Axis.X:
                        button.transform.localScale = new Vector3(scaleXY, 1, scale.z);
                        break;
                    case Axis.Y:
                        button.transform.localScale = new Vector3(1, scaleXY, scale.z);
                        break;
                    case Axis.Z:
                        button.transform.localScale = new Vector3(scaleXY, scaleXY, scale.z);
                        break;
                }

                if(grow)
                {
                    ratio += increment;
                }
                else
                {
                    ratio -= increment;
                }

                phaseCount++;

                if(phaseCount == phaseRate)
                {
                    phaseCount = 0;

                    if(grow)
                    {
                        grow = false;
                    }
                    else
                    {
                        grow = true;
                    }
                }

                yield return new WaitForFixedUpdate();
            }
        }

        // animation for fading in and flickering buttons auto-generated in mainmenumanager
        public static IEnumerator FadeInAndFlickerButton(Button button, float flickerOpacity = 0.3f, float targetOpacity = 0.8f)
        {
            // The four colors differ only in alpha, so Color.Lerp changes opacity alone. The
            // routine runs a nine-step fade from 0 to 1, then four three-step legs at ratios 0.25,
            // 0.5 and 0.75, each snapped to its end: opaque to flicker, back to opaque, to flicker
            // again, and to targetOpacity. That is 21 fixed updates, and the image is left at
            // targetOpacity.
            Image image = button.GetComponent<Image>();

            Color trensparentColor = image.color;
            Color opaqueColor = image.color;
            Color flickerColor = image.color;
            Color finalColor = image.color;

            trensparentColor.a = 0f;
            opaqueColor.a = 1f;
            flickerColor.a = flickerOpacity;
            finalColor.a = targetOpacity;

            // fade to opaque            
            float ratio = 0.1f;
            for(int i = 0; i < 9; i++)
            {
                Color lerpedColor = Color.Lerp(trensparentColor, opaqueColor, ratio);
                image.color = lerpedColor;
                ratio += 0.1f;
                yield return new WaitForFixedUpdate();
            }

            image.color = opaqueColor;

            // flicker 3 times
            ratio = 0.25f;
            for(int i = 0; i < 3; i++)
            {
                Color lerpedColor = Color.Lerp(opaqueColor, flickerColor, ratio);
                image.color = lerpedColor;
                ratio += 0.25f;
                yield return new WaitForFixedUpdate();
            }

            image.color = flickerColor;
            ratio = 0.25f;
            for (int i = 0; i < 3; i++)
            {
                Color lerpedColor = Color.Lerp(flickerColor, opaqueColor, ratio);
                image.color = lerpedColor;
                ratio += 0.25f;
                yield return new WaitForFixedUpdate();
            }

            image.color = opaqueColor;
            ratio = 0.25f;
            for(int i = 0; i < 3; i++)
            {
                Color lerpedColor = Color.Lerp(opaqueColor, flickerColor, ratio);
                image.color = lerpedColor;
                ratio += 0.25f;
                yield return new WaitForFixedUpdate();
            }

            image.color = flickerColor;
            ratio = 0.25f;
            for(int i = 0; i < 3; i++)
            {
                Color lerpedColor = Color.Lerp(flickerColor, finalColor, ratio);
                image.color = lerpedColor;
                ratio += 0.25f;
                yield return new WaitForFixedUpdate();
            }

            image.color = finalColor;
        }

        // looping version of the last animation, but only the flickering part
        public static IEnumerator FlickerButton(Button button, float flickerCount = 2f)
        {
            // The image's alpha at call time is the faded end. Each pass takes eight fixed
            // updates, rising at ratios 0.25 to 1.0 and then falling back, so the image finishes
            // at its starting color. At least one pass runs.
            Image image = button.GetComponent<Image>();
            Color fadedColor = image.color;
            Color fullColor = image.color;
            fullColor.a = 1f;

            float count = 0;

            while(true)
            {
                float fadeTime = 0.25f;

                for(int i = 0; i < 4; i++)
                {
                    Color lerpedColor = Color.Lerp(fadedColor, fullColor, fadeTime);
                    image.color = lerpedColor;
                    fadeTime += 0.25f;
                    yield return new WaitForFixedUpdate();
                }

                fadeTime = 0.25f;

                for(int i = 0; i < 4; i++)
                {
                    Color lerpedColor = Color.Lerp(fullColor, fadedColor, fadeTime);
                    image.color = lerpedColor;
                    fadeTime += 0.25f;
                    yield return new WaitForFixedUpdate();
                }

                count++;

                if(count >= flickerCount)
                {
                    break;
                }
            }
        }
    }
}
