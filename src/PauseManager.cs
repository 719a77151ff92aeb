/*
 * Drives a pause overlay built from Unity UI elements. Start caches child elements by fixed
 * sibling index, makes the background and panel buttons transparent, loads saved settings into the
 * buttons and hides the object. ShowPausePanel fades the overlay in, grows and spins the
 * background, then brings the buttons in. HidePausePanel reverses this and resets positions so the
 * next show starts from the same state. Setting buttons write through SqliteMethods, redraw from
 * GameValues and, in a level, forward their effect to the LevelInputManager on CanvasBase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Brirovex;

public class PauseManager : MonoBehaviour {

	/// <summary>
	/// Chooses who gets callbacks: Tutorial notifies TutorialManager after the show, Level forwards
	/// settings, hints, restart and navigation to LevelInputManager, and LevelAnimation gets none.
	/// </summary>
	public PlacementContext PauseContext;

	public GameObject RateGamePanel;
	public GameObject ShopPanel;

	/// <summary>
	/// Full background size read in Start; ShowPause grows the background from zero up to this
	/// size.
	/// </summary>
	private Vector2 pauseBgSize;
	private RectTransform pauseBgTransform;
	private RectTransform playerColorTransform;
	private RectTransform inputModeTransform;
	/// <summary>
	/// Closed positions of the two slide-out panels, captured at the end of Start before any slide
	/// runs; the Out coroutines return the panels here.
	/// </summary>
	private Vector2 inputModePosOut;
	private Vector2 playerColorPosOut;

	private Button shopButton;
	private Button pauseCloseButton;
	private Button inputModeButton;
	private Button playerColorButton;
	private Button musicButton;
	private Button soundButton;
	private Button timerButton;

	/// <summary>
	/// Makes setup run once, whether it is reached through ForceStart or through Unity's own Start
	/// call.
	/// </summary>
	private bool isStarted;

	/// <summary>
	/// Lets another component run the one-time setup on demand, for example before this object has
	/// ever been active, since Unity calls Start only on an active object.
	/// </summary>
	public void ForceStart() {
		Start();
	}

	void Start() {
		if (isStarted) {return;}

		// Activated for setup and deactivated again at its end, so the panel is hidden once setup
		// finishes.
		gameObject.SetActive(true);

		// Children are found by sibling index, so reordering them breaks these lookups: 0
		// background, 1 button panel with music, sound and timer at 1 to 3, 2 player-color panel,
		// 3 input-mode panel, 4 to 7 player-color, close, shop and input-mode buttons.
		pauseBgTransform = transform.GetChild(0).GetComponent<RectTransform>();
		pauseBgSize = pauseBgTransform.sizeDelta;

		playerColorTransform = transform.GetChild(2).GetComponent<RectTransform>();
		inputModeTransform = transform.GetChild(3).GetComponent<RectTransform>();
		shopButton = transform.GetChild(6).GetComponent<Button>();
		pauseCloseButton = transform.GetChild(5).GetComponent<Button>();
		inputModeButton = transform.GetChild(7).GetComponent<Button>();
		playerColorButton = transform.GetChild(4).GetComponent<Button>();
		musicButton = transform.GetChild(1).GetChild(1).GetComponent<Button>();
		soundButton = transform.GetChild(1).GetChild(2).GetComponent<Button>();
		timerButton = transform.GetChild(1).GetChild(3).GetComponent<Button>();

		// The overlay, the background and every button-panel child with its first child start
		// fully transparent so ShowPause can fade them in; other children keep their alpha.
		Color newColor = gameObject.GetComponent<Image>().color;
		newColor.a = 0f;
		gameObject.GetComponent<Image>().color = newColor;
		for (int i = 0; i < transform.childCount; i ++) {
			Transform child = transform.GetChild(i);
			switch(i) {
				case 0:
					newColor = child.GetComponent<Image>().color;
					newColor.a = 0f;
					child.GetComponent<Image>().color = newColor;
					break;
				case 1:
					for (int c = 0; c < child.childCount; c ++) {
						Transform grandchild = child.GetChild(c);
						newColor = grandchild.GetComponent<Image>().color;
						newColor.a = 0f;
						grandchild.GetComponent<Image>().color = newColor;
						// The first child is the off marker that InitAudio and InitLevelTimer
						// toggle; it is faded only on buttons that have one.
						if (grandchild.childCount > 0) {
							newColor = grandchild.GetChild(0).GetComponent<Image>().color;
							newColor.a = 0f;
							grandchild.GetChild(0).GetComponent<Image>().color = newColor;
						}
					}
					break;
			}

		}

		InitInputMode();
		InitPlayerColor();
		InitLevelTimer();
		InitAudio();

		// Read from the scene layout; HidePausePanel treats a positive x for input mode, or a
		// negative x for player colors, as open.
		inputModePosOut = inputModeTransform.anchoredPosition;
		playerColorPosOut = playerColorTransform.anchoredPosition;

		isStarted = true;
		gameObject.SetActive(false);
	}

	//--------------------------------------------

	public void ShowPausePanel() {	
		// Runs as a coroutine; StopAllCoroutines in HidePausePanel cuts it short if pause is
		// closed mid-animation.
		StartCoroutine("ShowPause");
	}

	/// <summary>
	/// Called once the overlay fade ends and before the background animation, so the tutorial or
	/// level reacts while the rest still plays.
	/// </summary>
	void ShowPauseCompleted() {
		switch(PauseContext) {
			case PlacementContext.Tutorial:
				GameObject.Find("TutorialsCanvas").GetComponent<TutorialManager>().AfterPauseShown();
				break;
			case PlacementContext.Level:
				GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().AfterPauseShown();
				break;
			case PlacementContext.LevelAnimation:
				break;
		}
	}

	IEnumerator ShowPause() {
		Image overlayImage = transform.GetComponent<Image>();
		Color overlayColor = overlayImage.color;
		// The background restarts at zero size and full alpha, since HidePause leaves it faded
		// out.
		pauseBgTransform.sizeDelta = Vector2.zero; //to be sure
		Color pauseBgColor = pauseBgTransform.GetComponent<Image>().color;
		pauseBgColor.a = 1;
		pauseBgTransform.GetComponent<Image>().color = pauseBgColor;
		gameObject.SetActive(true);

		// Ten fixed steps set overlay alpha to 0.1, 0.2 … 1.0; Clamp01 keeps float drift from
		// going past 1.
		var alpha = .1f;
		for (int i = 0; i < 10; i ++) {
			var value = Mathf.Clamp01(alpha);
			overlayColor.a = value;
			overlayImage.color = overlayColor;
			alpha += .1f;
			yield return new WaitForFixedUpdate();
		}

		ShowPauseCompleted();

		// increment is 0.3 / 3.6 = 1/12, so over 12 steps the ratio runs 1/12 … 12/12 and the size
		// reaches pauseBgSize on the last step; each step also turns the background by 444/36 ≈
		// 12.33 degrees clockwise, about 148 degrees in all, which HidePause resets.
		var increment = .3f / 3.6f;
		var ratio = increment;
		var rotationStep = 444f / 36f;
		for (int i = 0; i < 12; i ++) {
			Vector2 newSize = Vector2.Lerp(Vector2.zero, pauseBgSize, ratio);
			pauseBgTransform.sizeDelta = newSize;
			pauseBgTransform.Rotate(new Vector3(0f, 0f, -rotationStep));
			ratio += increment;
			yield return new WaitForFixedUpdate();
		}
		// Snaps to the exact size in case the float sum left the ratio just under 1.
		pauseBgTransform.sizeDelta = pauseBgSize; //to be sure

		// Each corner button gets the negation of the position HidePause resets it to; for
		// example, shop sits at (125, -125) and receives (-125, 125).
		playerColorButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(-125f, -125f), 10f);
		pauseCloseButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector3(125f,125f), 10f);
		shopButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector3(-125f,125f), 10f);
		inputModeButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector3(125f,-125f), 10f);

		Transform buttonPanel = transform.GetChild(1);
		// Panel buttons start one per fixed step, so their entrance is staggered.
		for (int i = 0; i < buttonPanel.transform.childCount; i ++) {
			Transform child = buttonPanel.transform.GetChild(i);
			child.GetComponent<ButtonAnimator>().FadeButtonIn(ButtonAnimationEffects.Pop);
			yield return new WaitForFixedUpdate();
		}
	}

	public void HidePausePanel() {
		// Cancels ShowPause and any panel slide so nothing keeps moving while the fade-out runs.
		StopAllCoroutines();
		if (PauseContext == PlacementContext.Level) {
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().BeforePauseClosed();
		}
		// Mathf.Sign returns 1 for zero as well, so an x of 0 counts as open for input mode but
		// not for player colors.
		if (Mathf.Sign(inputModeTransform.anchoredPosition.x) == 1) {
			StartCoroutine("SlideInputModeOut");
		}
		if (Mathf.Sign(playerColorTransform.anchoredPosition.x) == -1) {
			StartCoroutine("SlidePlayerColorsOut");
		}
		StartCoroutine("HidePause");
	}

	IEnumerator HidePause() {
		Color bgColor = pauseBgTransform.GetComponent<Image>().color;
		Color inputModeColor = inputModeButton.GetComponent<Image>().color;
		Color playerColor = playerColorButton.GetComponent<Image>().color;
		Color pauseCloseColor = pauseCloseButton.GetComponent<Image>().color;
		Color shopColor = shopButton.GetComponent<Image>().color;
		// Ten steps lower alpha 0.9 … 0.0 on the background, the corner buttons and the panel
		// buttons with their first child; a second loop then fades the overlay the same way.
		var alpha = .9f;
		Transform buttonPanel = transform.GetChild(1);
		for (int i = 0; i < 10; i ++) {
			var a = Mathf.Clamp01(alpha);
			inputModeColor.a = a;
			playerColor.a = a;
			pauseCloseColor.a = a;
			shopColor.a = a;
			bgColor.a = a;

			pauseBgTransform.gameObject.GetComponent<Image>().color = bgColor;
			playerColorButton.GetComponent<Image>().color = playerColor;
			pauseCloseButton.GetComponent<Image>().color = pauseCloseColor;
			shopButton.GetComponent<Image>().color = shopColor;
			inputModeButton.GetComponent<Image>().color = inputModeColor;

			for (int c = 0; c < buttonPanel.childCount; c ++) {
				Transform child = buttonPanel.GetChild(c);
				Color newColor = child.GetComponent<Image>().color;
				newColor.a = a;
				child.GetComponent<Image>().color = newColor;
				if (child.childCount > 0) {
					Color newColorTwo = child.GetChild(0).GetComponent<Image>().color;
					newColorTwo.a = a;
					child.GetChild(0).GetComponent<Image>().color = newColorTwo;
				}
			}
			alpha -= .1f;

			yield return new WaitForFixedUpdate();
		}

		Image overlayImage = transform.GetComponent<Image>();
		Color overlayColor = overlayImage.color;
		alpha = .9f;
		for (int i = 0; i < 10; i ++) {
			var value = Mathf.Clamp01(alpha);
			overlayColor.a = value;
			overlayImage.color = overlayColor;
			alpha -= .1f;
			yield return new WaitForFixedUpdate();
		}

		// After deactivation, the corner buttons get full alpha and their starting positions back,
		// and the background returns to zero size and no rotation; ShowPause restores the
		// background alpha.
		transform.gameObject.SetActive(false);
		inputModeColor.a = 1;
		playerColor.a = 1;
		pauseCloseColor.a = 1;
		shopColor.a = 1;
		playerColorButton.GetComponent<Image>().color = playerColor;
		pauseCloseButton.GetComponent<Image>().color = pauseCloseColor;
		shopButton.GetComponent<Image>().color = shopColor;
		inputModeButton.GetComponent<Image>().color = inputModeColor;

		shopButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(125f, -125f);
		playerColorButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(125f, 125f);
		pauseCloseButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-125f, 125f);
		inputModeButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-125f, -125f);

		pauseBgTransform.sizeDelta = Vector2.zero;
		pauseBgTransform.rotation = Quaternion.Euler(0,0,0);
	}

	public void ClosePauseBtnClicked() {
		HidePausePanel();
	}

	//--------------------------------------------

	void InitAudio() {
		// The music button's child is shown only while music is off.
		if (GameValues.MusicOn) {
			musicButton.transform.GetChild(0).gameObject.SetActive(false);
		} else {
			musicButton.transform.GetChild(0).gameObject.SetActive(true);
		}

		soundButton.GetComponent<Image>().sprite = GameMethods.GetSoundSprite(GameValues.SoundVolume);
		// The off marker appears only when the sprite chosen for the current volume is named
		// Round_SoundOff.
		if (soundButton.GetComponent<Image>().sprite.name == "Round_SoundOff") {
			soundButton.transform.GetChild(0).gameObject.SetActive(true);
		} else {
			soundButton.transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	public void MusicBtnClicked() {
		// Stores the opposite of the current flag, then reads MusicOn again for the icon and the
		// audio, so both follow the value as it stands after the store call.
		if (GameValues.MusicOn) {
			SqliteMethods.SetMusicPref(0);
		} else {
			SqliteMethods.SetMusicPref(1);
		}
		if (GameValues.MusicOn) {
			musicButton.transform.GetChild(0).gameObject.SetActive(false);
		} else {
			musicButton.transform.GetChild(0).gameObject.SetActive(true);
		}
		if (GameValues.MusicOn) {
			GameValues.AudioControllerRef.TurnAudioOn();
		} else {
			GameValues.AudioControllerRef.TurnAudioOff();
		}
	}

	public void SoundBtnClicked() {
		// The volume changes first, so the effect plays after the change and the sprite is picked
		// from the new volume.
		GameMethods.SetSoundVolume();
		GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound4);
		soundButton.GetComponent<Image>().sprite = GameMethods.GetSoundSprite(GameValues.SoundVolume);
		if (soundButton.GetComponent<Image>().sprite.name == "Round_SoundOff") {
			soundButton.transform.GetChild(0).gameObject.SetActive(true);
		} else {
			soundButton.transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	//INPUT MODE-----------------------------------

	void InitInputMode() {
		// Tutorial always shows the touch sprite whatever is saved; LevelAnimation leaves the
		// sprite as set in the scene.
		switch (PauseContext) {
			case PlacementContext.Tutorial:
				inputModeButton.GetComponent<Image>().sprite = GameMethods.GetInputSprite(InputModes.Touch);
				break;
			case PlacementContext.Level:
				inputModeButton.GetComponent<Image>().sprite = GameMethods.GetInputSprite(GameValues.InputMode);
				break;
		}
	}

	public void ShowInputModeBtnClicked() {
		inputModeButton.GetComponent<ButtonAnimator>().SlideButtonOut(12f);
		// Slides are started by name, which lets StopCoroutine with a name stop them; stopping
		// both keeps two slides from moving the panel at once.
		StopCoroutine("SlideInputModeIn");
		StopCoroutine("SlideInputModeOut");
		StartCoroutine("SlideInputModeIn");
	}

	public void InputModeBtnClicked(int inputId) {
		// inputId goes straight to the store; the sprite is then read back from
		// GameValues.InputMode.
		SqliteMethods.SetInputMode(inputId);

		inputModeButton.GetComponent<Image>().sprite = GameMethods.GetInputSprite(GameValues.InputMode);

		StopCoroutine("SlideInputModeIn");
		StopCoroutine("SlideInputModeOut");

		StartCoroutine("SlideInputModeOut");
		inputModeButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(125f, -125f), 8f);
	}

	IEnumerator SlideInputModeIn() {
		var start = inputModeTransform.anchoredPosition;
		var end = new Vector2(50f,-50f);
		// increment is 0.125, so the 8 steps lerp at ratios 1/8 … 1 from the captured start; an
		// interrupted slide therefore continues from where it stopped, and the last assignment
		// snaps it exactly.
		var increment = .09f/.72f;
		var ratio = increment;
		for (int i = 0; i < 8; i ++) {
			inputModeTransform.anchoredPosition = Vector2.Lerp(start, end, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate();
		}
		inputModeTransform.anchoredPosition = end;
	}

	IEnumerator SlideInputModeOut() {
		var start = inputModeTransform.anchoredPosition;
		var increment = .09f/.72f;
		var ratio = increment;
		for (int i = 0; i < 8; i ++) {
			inputModeTransform.anchoredPosition = Vector2.Lerp(start, inputModePosOut, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate();
		}
		inputModeTransform.anchoredPosition = inputModePosOut;
		yield return null;
	}

	//PLAYER COLOR-----------------------------------

	void InitPlayerColor() {
		playerColorButton.GetComponent<Image>().color = GameMethods.GetGameColor(GameValues.GameColor);
	}

	public void ShowPlayerColorsBtnClicked() {
		playerColorButton.GetComponent<ButtonAnimator>().SlideButtonOut(12f);
		StopCoroutine("SlidePlayerColorsIn");
		StopCoroutine("SlidePlayerColorsOut");
		StartCoroutine("SlidePlayerColorsIn");
	}

	public void PlayerColorBtnClicked(int colorId) {
		GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound4);

		// The button's int is cast directly to GameColors.
		GameColors gameColor = (GameColors)colorId;
		SqliteMethods.SetGameColor(gameColor);
		// The colour shown is read back from GameValues rather than from colorId.
		playerColorButton.GetComponent<Image>().color = GameMethods.GetGameColor(GameValues.GameColor);
		if (PauseContext == PlacementContext.Level) {
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().GameColorChanged();
		}

		StopCoroutine("SlidePlayerColorsIn");
		StopCoroutine("SlidePlayerColorsOut");

		StartCoroutine("SlidePlayerColorsOut");
		playerColorButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(-125f, -125f), 8f);
	}

	IEnumerator SlidePlayerColorsIn() {
		var start = playerColorTransform.anchoredPosition;
		// The open position sits at negative x, which HidePausePanel's sign check relies on.
		var end = new Vector2(-50f,-50f);
		var increment = .09f/.72f;
		var ratio = increment;
		for (int i = 0; i < 8; i ++) {
			playerColorTransform.anchoredPosition = Vector2.Lerp(start, end, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate();
		}
		playerColorTransform.anchoredPosition = end;
	}

	IEnumerator SlidePlayerColorsOut() {
		var start = playerColorTransform.anchoredPosition;
		var increment = .09f/.72f;
		var ratio = increment;
		for (int i = 0; i < 8; i ++) {
			playerColorTransform.anchoredPosition = Vector2.Lerp(start, playerColorPosOut, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate();
		}
		playerColorTransform.anchoredPosition = playerColorPosOut;
	}

	//LEVEL TIMER-----------------------------------

	void InitLevelTimer() {
		if (GameValues.ShowLevelTimer) {
			timerButton.transform.GetChild(0).gameObject.SetActive(false);
		} else {
			timerButton.transform.GetChild(0).gameObject.SetActive(true);
		}
	}

	public void LevelTimerBtnClicked() {
		// Same toggle pattern as music: store the opposite, then redraw from the flag as read
		// afterwards.
		if (GameValues.ShowLevelTimer) {
			SqliteMethods.SetLevelTimer(0);
		} else {
			SqliteMethods.SetLevelTimer(1);
		}

		if (GameValues.ShowLevelTimer) {
			timerButton.transform.GetChild(0).gameObject.SetActive(false);
		} else {
			timerButton.transform.GetChild(0).gameObject.SetActive(true);
		}
		// Only a level has a timer panel to show or hide; other contexts just store the setting.
		if (PauseContext == PlacementContext.Level) {
			LevelInputManager liManager = GameObject.Find("CanvasBase").GetComponent<LevelInputManager>();
			if (GameValues.ShowLevelTimer) {
				liManager.LevelTimerPanel.gameObject.SetActive(true);
			} else {
				liManager.LevelTimerPanel.gameObject.SetActive(false);
			}
		}
	}

	//OTHER BUTTONS-------------------------------

	public void ShopBtnClicked() {
		// The panel is activated before ShowShopPanel is called on it.
		ShopPanel.SetActive(true);
		ShopPanel.GetComponent<ShopManager>().ShowShopPanel();
	}

	public void HintBtnClicked() {
		if (PauseContext == PlacementContext.Level) {
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().ShowHintPanel();
		}
	}

	public void HelpBtnClicked() {
		// The tutorial values are set in every context, but the switch to the Tutorials scene
		// happens only in the Level context.
		GameValues.TutorialMode = TutorialModes.Scene;
		GameValues.TutorialSender = PlacementContext.Level;

		if (PauseContext == PlacementContext.Level) {
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().LoadNextSceneTrigger("Tutorials", AudioTransitionModes.LevelToMenu);
		}
	}

	public void RateBtnClicked() {
		RateGamePanel.SetActive(true);
		RateGamePanel.GetComponent<RateGameManager>().ShowRateGamePanel();
	}

	public void RestartBtnClicked() {
		if (PauseContext == PlacementContext.Level) {
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().ReplayBtnClicked();
		}
	}
	public void LevelsBtnClicked() {
		if (PauseContext == PlacementContext.Level) {
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().LevelsBtnClicked();
		}
	}

	public void InputTouchBtnClicked_Override() {
		// Shows the accelerometer sprite and closes the panel like InputModeBtnClicked, but stores
		// no input mode.
		inputModeButton.GetComponent<Image>().sprite = GameMethods.GetInputSprite(InputModes.Accelerometer);

		StopCoroutine("SlideInputModeIn");
		StopCoroutine("SlideInputModeOut");

		StartCoroutine("SlideInputModeOut");
		inputModeButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(125f, -125f), 8f);
	}
}
