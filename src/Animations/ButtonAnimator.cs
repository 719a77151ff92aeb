/*
 * Animates a UI button's position, opacity, scale and size, and can play a click sound. Start
 * caches the rect's starting position and size, the first child's rect and whether that child
 * holds Text or Image, and adds an AudioSource when AudioOnPress is set. The public slide and fade
 * methods call Start themselves, so they can run before Unity does. Each animation is a coroutine
 * that takes one step per physics update and then snaps to its end value. Pointer down and pointer
 * up switch between shrink and grow coroutines started by name, so each press cancels the one
 * still running.
 */
using UnityEngine;
using System.Collections;
using Brirovex;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Button))]
public class ButtonAnimator : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {
    public bool ShrinkOnPress;
    public bool AudioOnPress;
    public ButtonAudioEffects SoundEffect;

    private RectTransform rectTransform;
    private Vector2 initialPosition;
    private Vector2 initialSize;
    private RectTransform childTransform;
    private Vector2 initialChildSize;
    private bool hasImageChild;
    private bool hasTextChild;
    /// <summary>
    /// Set at the end of Start, so any later call, including Unity's own, returns at once and no
    /// second AudioSource is added.
    /// </summary>
    private bool started;
        
    void Start() {
        if (started) {
            return;
        }
		rectTransform = gameObject.GetComponent<RectTransform>();
        initialPosition = rectTransform.anchoredPosition;
        initialSize = rectTransform.sizeDelta;
        if (transform.childCount > 0) {
			// Only the first child is inspected. If it has a Text, the Image check is skipped, so
			// Text wins when deciding what gets faded.
			childTransform = gameObject.transform.GetChild(0).gameObject.GetComponent<RectTransform>();            
            if (childTransform != null) {                
				Text ct = childTransform.GetComponent<Text>();
                if (ct != null) {
                    hasTextChild = true;  
                    hasImageChild = false;
                } else {
					Image im = childTransform.GetComponent<Image>();
                    if (im != null) {
                        hasImageChild = true;
                        hasTextChild = false;
                    }
                }
                // Kept so ShrinkButton and GrowButton size the child from its original size rather
                // than its current one.
                initialChildSize = childTransform.sizeDelta;
            } else {
                hasTextChild = false;
                hasImageChild = false;
            }
        }
        if (AudioOnPress) {
            AudioClip clip = GetButtonAudio(SoundEffect);
            // Added once here and fetched again by OnPointerDown, which expects it to exist
            // whenever AudioOnPress is true.
            AudioSource source = gameObject.AddComponent<AudioSource>();
            source.clip = clip;
            source.playOnAwake = false;
        }         
		started = true;
	}

	public void SlideButtonIn(Vector2 inPosition, float frames = 10) {
		if (!started) {
			Start();
		}
		// Starts from the anchored position captured in Start, whatever the button's current
		// position is.
		StartCoroutine(SlideButton(initialPosition, inPosition, frames));
	}

	public void SlideButtonOut(float frames = 12) {
		RectTransform currPosition = gameObject.GetComponent<RectTransform>();
		if (currPosition != null) {
			// Returns from wherever the button is now to the position captured in Start.
			StartCoroutine(SlideButton(currPosition.anchoredPosition, initialPosition, frames));
		}
	}

	public void SlideButtonAB(Vector2 a, Vector2 b, float frames = 10) {
		if (!started) {
			Start();
		}
		StartCoroutine(SlideButton(a, b, frames));
	}

	/// <summary>
	/// Moves linearly over frames physics steps. With frames 10 the increment is 0.1 and the ratios
	/// are 0.1, 0.2 up to 1.0; b is then assigned exactly to remove rounding drift.
	/// </summary>
	private IEnumerator SlideButton(Vector2 a, Vector2 b, float frames) {
		float increment = 1f / frames;
		float ratio = increment;
		for (int i = 0; i < frames; i++) {
			rectTransform.anchoredPosition = Vector2.Lerp(a, b, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate();
		}
		rectTransform.anchoredPosition = b;
	}

	public void BumpSlideButtonIn(Vector2 extPosition, Vector2 inPosition) {
		if (!started) {
			Start();
		}
		StartCoroutine(BumpSlideButton(initialPosition, extPosition, inPosition));
	}

	/// <summary>
	/// Overshoot and settle: six steps toward b at ratios 0.1, 0.25, 0.4, 0.55, 0.7 and 0.85, then
	/// a snap to b, then three steps toward c at 0.1, 0.4 and 0.7, then a snap to c.
	/// </summary>
	private IEnumerator BumpSlideButton(Vector2 a, Vector2 b, Vector2 c) {
		float ratio = 0.1f;
		for (int i = 0; i < 6; i++) {
			rectTransform.anchoredPosition = Vector2.Lerp(a, b, ratio);
			ratio += 0.15f;
			yield return new WaitForFixedUpdate();
		}
		rectTransform.anchoredPosition = b;

		ratio = 0.1f;
		for (int i = 0; i < 3; i++) {
			rectTransform.anchoredPosition = Vector2.Lerp(b, c, ratio);
			ratio += 0.3f;
			yield return new WaitForFixedUpdate();
		}
		rectTransform.anchoredPosition = c;
	}

	public void FadeButtonIn(ButtonAnimationEffects extraEffect) {
        if (!started) {
            Start();
        }
		StartCoroutine(FadeButton(extraEffect));
	}

	/// <summary>
	/// Raises the alpha of the button's own Image and of its Text or Image child from 0.1 to 1.0 in
	/// ten steps, clamped to 0..1, keeping each colour's RGB.
	/// </summary>
	private IEnumerator FadeButton(ButtonAnimationEffects extraEffect) {
		Image bg = gameObject.GetComponent<Image>();           
        Color color; Color textColor; Color imageColor;
		float alpha = 0.1f;
		for (int i = 0; i < 10; i++) {			
            float clampAlpha = Mathf.Clamp01(alpha);

            color = bg.color;
            color.a = clampAlpha;
            bg.color = color;
			if (hasTextChild) {
				Text childText = childTransform.GetComponent<Text>();
				textColor = childText.color;
				textColor.a = clampAlpha;
				childText.color = textColor;
			} else if (hasImageChild) {
				Image childImage = childTransform.GetComponent<Image>();
				imageColor = childImage.color;
				imageColor.a = clampAlpha;
				childImage.color = imageColor;
			}
            alpha += 0.1f;
			yield return new WaitForFixedUpdate();						
		}

		// The extra effect starts only after the fade finishes; values other than Pop add nothing.
		switch (extraEffect) {
		case ButtonAnimationEffects.Pop: StartCoroutine(PopButtonIn()); break;
		}
	}

	/// <summary>
	/// The ratio climbs from 0.1 to 0.6 over the first five steps, then falls back to 0.3, so the
	/// scale peaks at Lerp(1, 1.15, 0.6) = 1.09. The original scale, including z, is restored at
	/// the end.
	/// </summary>
	private IEnumerator PopButtonIn() {
		Button button = gameObject.GetComponent<Button>();
		Vector3 scale = button.transform.localScale;
        float increment = 0.1f;
		float ratio = increment;
		float scaleRatio = 1f;
        bool grow = true;
		for (int i = 0; i < 8; i++) {
			scaleRatio = Mathf.Lerp(1f, 1.15f, ratio);
			button.transform.localScale = new Vector3(scaleRatio, scaleRatio, scale.z);
            if (grow) {
                ratio += increment;
            } else {
                ratio -= increment;
            }          
            // After the fifth step (i == 4) the ratio starts shrinking instead of growing.
            if (i == 4) {
                grow = false;
            }
			yield return new WaitForFixedUpdate();
		}
		button.transform.localScale = scale;
	}

	public void OnPointerUp(PointerEventData ped) {
		if (ShrinkOnPress) {
			// StopCoroutine with a string only stops coroutines started by name, which is why
			// ShrinkButton and GrowButton are always started with strings.
			StopCoroutine("ShrinkButton");
			StopCoroutine("GrowButton");
			StartCoroutine("GrowButton");
		}
	}

	public void OnPointerDown(PointerEventData ped) {
		if (ShrinkOnPress) {
			StopCoroutine("ShrinkButton");
			StopCoroutine("GrowButton");
			StartCoroutine("ShrinkButton");
		}
        if (AudioOnPress) {
            AudioSource source = gameObject.GetComponent<AudioSource>();
            // Volume is read from GameValues on every press, so a changed setting applies to the
            // next click.
            source.volume = GameValues.SoundVolume;
            source.Play();
        }
	}

	private IEnumerator ShrinkButton() {
		Vector2 currSize = rectTransform.sizeDelta;
		// The target comes from initialSize, not the current size, so repeated presses cannot
		// shrink the button below 90 percent; the text child goes to 88 percent.
		Vector2 targetSize = new Vector2(initialSize.x * 0.90f, initialSize.y * 0.90f);
		float ratio = 0.25f;
		if (hasTextChild) {
			Vector2 childSize = childTransform.sizeDelta;
			Vector2 childTarget = new Vector2(initialChildSize.x * 0.88f, initialChildSize.y * 0.88f);
			// Three steps at ratios 0.25, 0.5 and 0.75 from the size at the moment of the press,
			// then the targets are assigned.
			for (int i = 0; i < 3; i++) {
				childTransform.sizeDelta = Vector2.Lerp(childSize, childTarget, ratio);
				rectTransform.sizeDelta = Vector2.Lerp(currSize, targetSize, ratio);
				ratio += 0.25f;
				yield return new WaitForFixedUpdate();
			}
			childTransform.sizeDelta = childTarget;
		} else {
			for (int i = 0; i < 3; i++) {
				rectTransform.sizeDelta = Vector2.Lerp(currSize, targetSize, ratio);
				ratio += 0.25f;
				yield return new WaitForFixedUpdate();
			}	
		}
		rectTransform.sizeDelta = targetSize;
	}

	private IEnumerator GrowButton() {
		Vector2 currSize = rectTransform.sizeDelta;
		// Grows from whatever size a cut-short shrink left, back to the sizes recorded in Start.
		Vector2 targetSize = initialSize;
		float ratio = 0.25f;
		if (hasTextChild) {
			Vector2 childSize = childTransform.sizeDelta;
			for (int i = 0; i < 3; i++) {
				childTransform.sizeDelta = Vector2.Lerp(childSize, initialChildSize, ratio);
				rectTransform.sizeDelta = Vector2.Lerp(currSize, targetSize, ratio);
				ratio += 0.25f;
				yield return new WaitForFixedUpdate();
			}
			childTransform.sizeDelta = initialChildSize;
		} else {
			for (int i = 0; i < 3; i++) {
				rectTransform.sizeDelta = Vector2.Lerp(currSize, targetSize, ratio);
				ratio += 0.25f;
				yield return new WaitForFixedUpdate();
			}
		}
		rectTransform.sizeDelta = targetSize;
	}

    /// <summary>
    /// The clip name is the enum member's name under Audio/ButtonPress in a Resources folder.
    /// </summary>
    private AudioClip GetButtonAudio(ButtonAudioEffects soundEffect) {
        string path = "Audio/ButtonPress/" + soundEffect.ToString();
        return (AudioClip)Resources.Load(path, typeof(AudioClip));
    }
}
