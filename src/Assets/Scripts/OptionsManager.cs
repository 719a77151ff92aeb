/*
 * Drives an options overlay built from a fixed child hierarchy. Start caches children by index,
 * records the hidden positions and the full background size, fades every part to zero alpha, and
 * then deactivates the object. ShowOptions fades in the overlay, grows and spins the background,
 * and slides in the corner buttons. HideOptionsPanel stops all coroutines and reverses this.
 * Smaller popups (languages, sub menu, quit, leaderboard, credits, error) each have their own
 * slide or ten-step fade coroutine, and most are started by string name so they can be stopped by
 * name. OptionContext selects which host canvas is notified when the panel opens, closes, changes
 * language or opens help.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Brirovex;

public class OptionsManager : MonoBehaviour
{
	/// <summary>
	/// Selects the host canvas looked up by name in ShowOptionsCompleted, HideOptionsPanel,
	/// SelectedLangBtnClicked and HelpBtnClicked; any value other than MainMenu or LevelSelection
	/// makes those switches do nothing.
	/// </summary>
	public PlacementContext OptionContext;
    public GameObject RateGamePanel;
    public RectTransform ErrorPanel;
    public RectTransform CreditsPanel;

	/// <summary>
	/// Full background size recorded in Start; ShowOptions lerps sizeDelta from zero up to this
	/// value and snaps to it at the end.
	/// </summary>
	private Vector2 optionsBgSize;

	private RectTransform optionsBgTransform, languagesTransform, subMenuTransform, leaderTransform, quitTransform;
	/// <summary>
	/// Anchored positions the languages and sub menu panels have at Start, treated as their hidden
	/// positions; the slide-out coroutines always return to these.
	/// </summary>
	private Vector2 subMenuPosOut, languagesPosOut;

	private Button optionsCloseButton, SubMenuButton, languageButton, quitButton, musicButton, soundButton;

	/// <summary>
	/// Guards Start so that a call through ForceStart followed by Unity's own Start, or the
	/// reverse, runs the setup only once.
	/// </summary>
	private bool isStarted = false;

    /// <summary>
    /// Lets other code run the one-time setup on demand, so the cached references and zero alphas
    /// exist before the panel is first shown.
    /// </summary>
    public void ForceStart()
    {
        Start();
    }

	/// <summary>
	/// Every GetChild index below assumes a fixed sibling order under this object: 0 background, 2
	/// button panel, 3 languages, 4 sub menu, 5 to 8 corner buttons, 9 quit dialog, 10 leaderboard
	/// dialog. Reordering the hierarchy changes which object each field refers to.
	/// </summary>
	void Start()
	{
		if (isStarted)
			return;

		// Activated first so the setup runs on an active object; the last line deactivates it
		// again, so the panel ends hidden whichever path called this.
		gameObject.SetActive(true);

		optionsBgTransform = transform.GetChild(0).GetComponent<RectTransform>();
		// Captured before any code resizes the background, so it holds the laid-out size that
		// ShowOptions grows toward.
		optionsBgSize = optionsBgTransform.sizeDelta;
		languagesTransform = transform.GetChild(3).GetComponent<RectTransform>();
		subMenuTransform = transform.GetChild(4).GetComponent<RectTransform>();

		quitTransform = transform.GetChild(9).GetComponent<RectTransform>();
		leaderTransform = transform.GetChild(10).GetComponent<RectTransform>();

		SubMenuButton = transform.GetChild(5).GetComponent<Button>();
		quitButton = transform.GetChild(6).GetComponent<Button>();
		languageButton = transform.GetChild(7).GetComponent<Button>();
		optionsCloseButton = transform.GetChild(8).GetComponent<Button>();
		musicButton = transform.GetChild(2).GetChild(1).GetComponent<Button>();
		soundButton = transform.GetChild(2).GetChild(2).GetComponent<Button>();

		// These must be read before any slide coroutine moves the panels, because the slide-out
		// coroutines treat them as the closed positions.
		subMenuPosOut = subMenuTransform.anchoredPosition;
		languagesPosOut = languagesTransform.anchoredPosition;

		// InitFullIntro reads subMenuTransform, so it must run after the cached fields above are
		// assigned.
		InitFullIntro();
		InitAudio();
		
		// Zeroes the alpha of every visible part so each show coroutine can fade from transparent;
		// only alpha changes and the RGB set in the editor is kept.
		Color gameObjColor = gameObject.GetComponent<Image>().color;
		gameObjColor.a = 0;
		gameObject.GetComponent<Image>().color = gameObjColor;
		
		Image bgImg = optionsBgTransform.GetComponent<Image>();
		Color bgColor = bgImg.color;
		bgColor.a = 0;
		bgImg.color = bgColor;

		Transform btnPanel = transform.GetChild(2);
		// Each child of the button panel has an Image, and a child that has children of its own
		// also has an Image on its first child; both are cleared.
		for (int x = 0; x < btnPanel.childCount; x++)
		{
			Image btnImg = btnPanel.GetChild(x).GetComponent<Image>();
			Color btnColor = btnImg.color;
			btnColor.a = 0;
			btnImg.color = btnColor;

			if (btnPanel.GetChild(x).childCount > 0)
			{
				Color chkColor = btnPanel.GetChild(x).GetChild(0).GetComponent<Image>().color;
				chkColor.a = 0;
				btnPanel.GetChild(x).GetChild(0).GetComponent<Image>().color = chkColor;
			}
		}
		
		Color quitColor = quitTransform.GetComponent<Image>().color;
		quitColor.a = 0;
		quitTransform.GetComponent<Image>().color = quitColor;
		
		Color quitText = quitTransform.GetChild(0).GetComponent<Text>().color;
		quitText.a = 0;
		quitTransform.GetChild(0).GetComponent<Text>().color = quitText;
		
		Color yesBtnColor = quitTransform.GetChild(1).GetComponent<Image>().color;
		yesBtnColor.a = 0;
		quitTransform.GetChild(1).GetComponent<Image>().color = yesBtnColor;

		Color yesBtnText = quitTransform.GetChild(1).transform.GetChild(0).GetComponent<Text>().color;
		yesBtnText.a = 0;
		quitTransform.GetChild(1).transform.GetChild(0).GetComponent<Text>().color = yesBtnText;

		Color noBtnColor = quitTransform.GetChild(2).GetComponent<Image>().color;
		noBtnColor.a = 0;
		quitTransform.GetChild(2).GetComponent<Image>().color = noBtnColor;

		Color noBtnText = quitTransform.GetChild(2).transform.GetChild(0).GetComponent<Text>().color;
		noBtnText.a = 0;
		quitTransform.GetChild(2).transform.GetChild(0).GetComponent<Text>().color = noBtnText;
		
		Color leaderColor = leaderTransform.GetComponent<Image>().color;
		leaderColor.a = 0;
		leaderTransform.GetComponent<Image>().color = leaderColor;
		
		Color leaderText = leaderTransform.GetChild(0).GetComponent<Text>().color;
		leaderText.a = 0;
		leaderTransform.GetChild(0).GetComponent<Text>().color = leaderText;

		Color leaderBtnColor = leaderTransform.GetChild(1).GetComponent<Image>().color;
		leaderBtnColor.a = 0;
		leaderTransform.GetChild(1).GetComponent<Image>().color = leaderBtnColor;

		Color leaderBtnText = leaderTransform.GetChild(1).transform.GetChild(0).GetComponent<Text>().color;
		leaderBtnText.a = 0;
		leaderTransform.GetChild(1).transform.GetChild(0).GetComponent<Text>().color = leaderBtnText;

        Color creditsColor = CreditsPanel.GetComponent<Image>().color;
        creditsColor.a = 0;
        CreditsPanel.GetComponent<Image>().color = creditsColor;
        // A credits child with its own children is treated as an Image holding a Text in its first
        // child, while a childless child must carry a Text; ShowCredits and HideCredits walk the
        // children with the same rule.
        for(int x = 0; x < CreditsPanel.childCount; x++)
        {
            Transform child = CreditsPanel.GetChild(x);

            if(child.childCount > 0)
            {
                Image panelColor = child.GetComponent<Image>();
                Color trueShow = panelColor.color;
                trueShow.a = 0;
                panelColor.color = trueShow;

                Transform textObj = child.GetChild(0);
                Text theText = textObj.GetComponent<Text>();
                Color textShow = theText.color;
                textShow.a = 0;
                theText.color = textShow;
            }
            else
            {
                Text theText = child.GetComponent<Text>();
                Color textShow = theText.color;
                textShow.a = 0;
                theText.color = textShow;
            }
        }

        Color errorColor = ErrorPanel.GetComponent<Image>().color;
        errorColor.a = 0;
        ErrorPanel.GetComponent<Image>().color = errorColor;
        // Follows the same Image-plus-Text or Text-only rule as the credits loop, and ShowError
        // and HideError depend on it.
        for (int x = 0; x < ErrorPanel.childCount; x++)
        {
            Transform child = ErrorPanel.GetChild(x);

            if (child.childCount > 0)
            {
                Image panelColor = child.GetComponent<Image>();
                Color trueShow = panelColor.color;
                trueShow.a = 0;
                panelColor.color = trueShow;

                Transform textObj = child.GetChild(0);
                Text theText = textObj.GetComponent<Text>();
                Color textShow = theText.color;
                textShow.a = 0;
                theText.color = textShow;
            }
            else
            {
                Text theText = child.GetComponent<Text>();
                Color textShow = theText.color;
                textShow.a = 0;
                theText.color = textShow;
            }
        }

        ErrorPanel.gameObject.SetActive(false);
        CreditsPanel.gameObject.SetActive(false);
		quitTransform.gameObject.SetActive(false);
		leaderTransform.gameObject.SetActive(false);

		// Set before the final deactivation, so a later ForceStart returns at once instead of
		// repeating the setup.
		isStarted = true;

		gameObject.SetActive(false);
	}

	public void ShowOptionsPanel()
	{
		StartCoroutine(ShowOptions(false));
	}

	/// <summary>
	/// Opens the panel without sliding in the language button and slides the language list in at
	/// the same time, so the panel opens with the list already showing.
	/// </summary>
	public void ShowOptionsPanel_LanguageOverride()
	{
		StartCoroutine(ShowOptions(languageOverride: true));
		// Started by name, unlike ShowOptions, so LanguageBtnClicked and SelectedLangBtnClicked
		// can stop this slide with StopCoroutine("SlideLanguagesIn").
		StartCoroutine("SlideLanguagesIn");
	}

	/// <summary>
	/// Runs only at the end of ShowOptions. It pauses the main menu rotation or hides the level
	/// selection lock renderer, and HideOptionsPanel undoes each of these on close.
	/// </summary>
	void ShowOptionsCompleted()
	{
		switch (OptionContext)
		{
			case PlacementContext.MainMenu:
				GameObject.Find("MainMenuCanvas").GetComponent<MainMenuManager>().RotationPlayer.Pause ();
				break;
			case PlacementContext.LevelSelection:
				GameObject.Find("LevelSelectionCanvas").GetComponent<LevelSelectionManager>().LockRenderer.SetActive(false);
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Because it is started from an IEnumerator rather than by name, only StopAllCoroutines in
	/// HideOptionsPanel can cut it short, which can leave the background part-grown until
	/// HideOptions resets it.
	/// </summary>
	IEnumerator ShowOptions(bool languageOverride = false)
	{
		Image optionsOverlay = gameObject.GetComponent<Image>();
		Color optColor = optionsOverlay.color;
		optColor.a = 0;
		optionsOverlay.color = optColor;

		optionsBgTransform.sizeDelta = Vector2.zero;
		Color bgColor = optionsBgTransform.GetComponent<Image>().color;
		// The background alpha is restored to 1 here because HideOptions fades it to zero and does
		// not restore it.
		bgColor.a = 1;
		optionsBgTransform.GetComponent<Image>().color = bgColor;

		// Ten steps from 0.1 rise by 0.1 each, giving 0.1, 0.2, up to about 1.0; Clamp01 catches
		// float drift slightly above 1.
		float alpha = 0.1f;
		for(int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);
			optColor.a = clampA;
			optionsOverlay.color = optColor;

			alpha += 0.1f;

			yield return new WaitForFixedUpdate();
		}

        // Twelve steps of 0.25/3 ≈ 0.0833 take the lerp ratio from 0.0833 to about 1.0. Each step
        // also turns the background by 37/3 ≈ 12.33 degrees, about 148 degrees in total, and
        // HideOptions sets the rotation back to zero.
        float increment = 0.25f / 3f;
        float ratio = increment;
        float rotationStep = 37f / 3f;
        for (int x = 0; x < 12; x++)
		{
			Vector2 newSize = Vector2.Lerp(Vector2.zero, optionsBgSize, ratio);
			optionsBgTransform.sizeDelta = newSize;
			
			optionsBgTransform.Rotate(new Vector3(0, 0, -rotationStep));
			ratio += increment;
			
			yield return new WaitForFixedUpdate();
		}
		
		// Snaps to the exact size in case accumulated float error left the last lerp just short of
		// the full size.
		optionsBgTransform.sizeDelta = optionsBgSize;

		optionsCloseButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(125f, 125f), 8);
		SubMenuButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(125f, -125f), 8);

		quitButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(-125f, -125f), 8);
		
		// Skipped in the language-override case so the language button stays out of view while the
		// language list is open.
		if(languageOverride == false)
			languageButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(-125f, 125f), 8);

		Transform buttonPanel = gameObject.transform.GetChild(2);
		// Each button in the panel pops in one after another, 0.05 seconds apart, so the last one
		// starts about 0.05 times the child count after the first.
		for (int x = 0; x < buttonPanel.transform.childCount; x++)
		{
			Transform btn = buttonPanel.transform.GetChild(x);
			btn.GetComponent<ButtonAnimator>().FadeButtonIn(ButtonAnimationEffects.Pop);
            yield return new WaitForSeconds(0.05f);
		}

        ShowOptionsCompleted();
	}

	public void HideOptionsPanel()
	{
		// Stops every running coroutine on this component, including a ShowOptions still growing
		// the background, so no earlier animation runs against the hide.
		StopAllCoroutines();

		switch (OptionContext)
		{
			case PlacementContext.MainMenu:
				GameObject.Find("MainMenuCanvas").GetComponent<MainMenuManager>().RotationPlayer.Play ();
				break;
			case PlacementContext.LevelSelection:
				GameObject.Find("LevelSelectionCanvas").GetComponent<LevelSelectionManager>().OptionsEnded();
				break;
			default:
				break;
		}

		// The languages panel is open at x = -50, so a negative x means it is showing. Unity's
		// Mathf.Sign returns 1 for zero, so x = 0 counts as closed.
		if(Mathf.Sign(languagesTransform.anchoredPosition.x) == -1)
		{
			StartCoroutine("SlideLanguagesOut");
		}

		// The sub menu is open at x = 50; a positive x, and also zero since Mathf.Sign(0) is 1,
		// starts the slide back to its hidden position.
		if(Mathf.Sign(subMenuTransform.anchoredPosition.x) == 1)
		{
			StartCoroutine("HideSubMenu");
		}

		StartCoroutine("HideOptions");
	}

	/// <summary>
	/// Fades the background, the four corner buttons and the button panel together, then the
	/// overlay, and afterwards resets layout for the next ShowOptions.
	/// </summary>
	IEnumerator HideOptions()
	{
		// The colors are copied once here and only their alpha is rewritten each step, so the RGB
		// used throughout is the one present when the fade began.
		Color bgColor = optionsBgTransform.GetComponent<Image>().color;
		Color subMenuColor = SubMenuButton.GetComponent<Image>().color;
		Color languageColor = languageButton.GetComponent<Image>().color;
		Color optionsCloseColor = optionsCloseButton.GetComponent<Image>().color;
		Color quitColor = quitButton.GetComponent<Image>().color;
		
		// Starts at 0.9 because the panel is assumed fully opaque. Ten steps go 0.9, 0.8, down to
		// about 0.0, and Clamp01 turns a slightly negative float result into 0.
		float alpha = 0.9f;
		Transform buttonPanel = gameObject.transform.GetChild(2);

		for (int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);
			bgColor.a = clampA;
			subMenuColor.a = clampA;
			languageColor.a = clampA;
			optionsCloseColor.a = clampA;
			quitColor.a = clampA;

			optionsBgTransform.GetComponent<Image>().color = bgColor;
			SubMenuButton.GetComponent<Image>().color = subMenuColor;
			languageButton.GetComponent<Image>().color = languageColor;
			optionsCloseButton.GetComponent<Image>().color = optionsCloseColor;
			quitButton.GetComponent<Image>().color = quitColor;
			
			for (int y = 0; y < buttonPanel.childCount; y++)
			{
				Transform child = buttonPanel.GetChild(y);
				Color childColor = child.GetComponent<Image>().color;
				childColor.a = clampA;
				child.GetComponent<Image>().color = childColor;
				
				if (child.childCount > 0)
				{
					Color childsChildColor = child.GetChild(0).GetComponent<Image>().color;
					childsChildColor.a = clampA;
					child.GetChild(0).GetComponent<Image>().color = childsChildColor;
				}
			}

			alpha -= 0.1f;

			yield return new WaitForFixedUpdate();
		}

		Image overlayImage = gameObject.GetComponent<Image>();
		Color overlayColor = overlayImage.color;
		alpha = 0.9f;

		for (int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);
			overlayColor.a = clampA;
			overlayImage.color = overlayColor;

			alpha -= 0.1f;

			yield return new WaitForFixedUpdate();
		}

		gameObject.SetActive(false);

		// Corner buttons get alpha 1 back and fixed starting positions, and the background gets
		// zero size and no rotation. ShowOptions then starts from a known state each time.
		subMenuColor.a = 1;
		languageColor.a = 1f;
		optionsCloseColor.a = 1f;
		quitColor.a = 1;
		
		optionsCloseButton.GetComponent<Image>().color = optionsCloseColor;
		SubMenuButton.GetComponent<Image>().color = subMenuColor;
		languageButton.GetComponent<Image>().color = languageColor;
		quitButton.GetComponent<Image>().color = quitColor;

		optionsCloseButton.GetComponent<RectTransform>().anchoredPosition =
			new Vector2(-125f, 125f);
		
		SubMenuButton.GetComponent<RectTransform>().anchoredPosition =
			new Vector2(-125f, -125f);
		
		languageButton.GetComponent<RectTransform>().anchoredPosition =
			new Vector2(125f, 125f);
		
		quitButton.GetComponent<RectTransform>().anchoredPosition =
			new Vector2(125f, -125f);
		
		
		optionsBgTransform.sizeDelta = Vector2.zero;
		optionsBgTransform.rotation = Quaternion.Euler(0,0,0);
	}

	public void CloseOptionsBtnClicked()
	{
		HideOptionsPanel();
	}

	/// <summary>
	/// Applies the chosen language, refreshes localized text on the host canvas and on this panel,
	/// closes the language list, and slides the language button from wherever it is back to (-125,
	/// 125), the target ShowOptions uses for it.
	/// </summary>
	public void SelectedLangBtnClicked(int id)
	{
		GameValues.AudioControllerRef.PlayEffect (ButtonAudioEffects.Sound4);

		LocalizationTools.SetGameLanguage (id);

		switch (OptionContext) {
		case PlacementContext.MainMenu:
			GameObject menuCanvas = GameObject.Find ("MainMenuCanvas");
			menuCanvas.GetComponent<MainMenuManager>().ResetLocalizedText ();
			break;
		case PlacementContext.LevelSelection:
			GameObject lvlCanvas = GameObject.Find ("LevelSelectionCanvas");
			lvlCanvas.GetComponent<LevelSelectionManager>().ResetLocalizedText ();
			break;
		}

		ResetLocalizedText ();

		// Both slides are stopped first so a slide already in progress cannot keep moving the
		// panel against the new one.
		StopCoroutine("SlideLanguagesOut");
		StopCoroutine("SlideLanguagesIn");
		
		StartCoroutine("SlideLanguagesOut");
		languageButton.GetComponent<ButtonAnimator>().SlideButtonAB (languageButton.GetComponent<RectTransform> ().anchoredPosition, new Vector2(-125f, 125f), 8);
	}

	/// <summary>
	/// Toggles the language list. A non-negative x means closed, so the list slides in; otherwise
	/// it slides out. The language button slides away in both cases.
	/// </summary>
	public void LanguageBtnClicked()
	{	
		if(Mathf.Sign(languagesTransform.anchoredPosition.x) == 1)
		{
			StopCoroutine("SlideLanguagesOut");
			StopCoroutine("SlideLanguagesIn");

			StartCoroutine("SlideLanguagesIn");
		}
		else
		{
			StopCoroutine("SlideLanguagesOut");
			StopCoroutine("SlideLanguagesIn");

			StartCoroutine("SlideLanguagesOut");
		}

		languageButton.GetComponent<ButtonAnimator>().SlideButtonOut(12);
	}

	/// <summary>
	/// Eight steps of 0.125 take the lerp ratio from 0.125 to 1.0, moving the panel from its
	/// current position to (-50, 50). Because the start is read at call time, a slide interrupted
	/// halfway resumes from where it stopped.
	/// </summary>
	IEnumerator SlideLanguagesIn()
	{
		Vector2 bgA = languagesTransform.anchoredPosition;
		Vector2 bgB = new Vector2(-50f, 50f);
		float increment = 0.5f/4f;
		float ratio = increment;
		
		for(int x = 0; x < 8; x++)
		{
			languagesTransform.anchoredPosition = Vector2.Lerp(bgA, bgB, ratio);
			
			ratio += increment;
			
			yield return new WaitForFixedUpdate();
		}
		
		languagesTransform.anchoredPosition = bgB;
	}

	/// <summary>
	/// Mirrors SlideLanguagesIn over eight steps but ends at the position recorded in Start, so the
	/// closed position comes from the scene layout and not from a constant.
	/// </summary>
	IEnumerator SlideLanguagesOut()
	{
		Vector2 bgA = languagesTransform.anchoredPosition;
		float increment = 0.5f/4f;
		float ratio = increment;
		
		for(int x = 0; x < 8; x++)
		{
			languagesTransform.anchoredPosition = Vector2.Lerp(bgA, languagesPosOut, ratio);
			
			ratio += increment;
			
			yield return new WaitForFixedUpdate();
		}
		
		languagesTransform.anchoredPosition = languagesPosOut;
	}

	/// <summary>
	/// The music button's first child is shown when music is off and hidden when it is on. For
	/// sound, the first child is shown only when the sprite chosen for the current volume is named
	/// "Round_SoundOff".
	/// </summary>
	void InitAudio()
	{	
		if(GameValues.MusicOn)
		{
			musicButton.transform.GetChild(0).gameObject.SetActive(false);
		}
		else
		{
			musicButton.transform.GetChild(0).gameObject.SetActive(true);
		}

		soundButton.GetComponent<Image>().sprite = 
			GameMethods.GetSoundSprite(GameValues.SoundVolume);

		if(soundButton.GetComponent<Image>().sprite.name == "Round_SoundOff")
		{
			soundButton.transform.GetChild(0).gameObject.SetActive(true);
		}
		else
		{
			soundButton.transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Writes the opposite of GameValues.MusicOn as the stored preference. The two blocks below
	/// read GameValues.MusicOn again, so the marker and the audio state follow whatever value that
	/// flag holds after the write.
	/// </summary>
	public void MusicBtnClicked()
	{
		if(GameValues.MusicOn)
		{
			SqliteMethods.SetMusicPref(0);
		}
		else
		{
			SqliteMethods.SetMusicPref(1);
		}


		if(GameValues.MusicOn)
		{
			musicButton.transform.GetChild(0).gameObject.SetActive(false);
		}
		else
		{
			musicButton.transform.GetChild(0).gameObject.SetActive(true);
		}

		if(GameValues.MusicOn)
		{
			GameValues.AudioControllerRef.TurnAudioOn();
		}
		else
		{
			GameValues.AudioControllerRef.TurnAudioOff();
		}
	}

	/// <summary>
	/// The sprite is looked up again after SetSoundVolume, so the icon and its marker reflect
	/// GameValues.SoundVolume as it stands after that call.
	/// </summary>
	public void SoundBtnClicked()
	{
		GameMethods.SetSoundVolume();
		GameValues.AudioControllerRef.PlayEffect(ButtonAudioEffects.Sound4);
		
		soundButton.GetComponent<Image>().sprite = 
			GameMethods.GetSoundSprite(GameValues.SoundVolume);

		if(soundButton.GetComponent<Image>().sprite.name == "Round_SoundOff")
		{
			soundButton.transform.GetChild(0).gameObject.SetActive(true);
		}
		else
		{
			soundButton.transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The sub menu button slides away as the sub menu slides in; any running show or hide slide is
	/// stopped first so two slides never move the panel together.
	/// </summary>
	public void ShowSubMenuBtnClicked()
	{
		SubMenuButton.GetComponent<ButtonAnimator>().SlideButtonOut(12);

		StopCoroutine("ShowSubMenu");
		StopCoroutine("HideSubMenu");

		StartCoroutine("ShowSubMenu");
	}

	/// <summary>
	/// Same eight-step lerp as the language slides, moving from the current position to the open
	/// position (50, -50).
	/// </summary>
	IEnumerator ShowSubMenu()
	{
		Vector2 bgA = subMenuTransform.anchoredPosition;
		Vector2 bgB = new Vector2(50f, -50f);
		float increment = 0.5f/4f;
		float ratio = increment;
		
		for(int x = 0; x < 8; x++)
		{
			subMenuTransform.anchoredPosition = Vector2.Lerp(bgA, bgB, ratio);
			
			ratio += increment;
			
			yield return new WaitForFixedUpdate();
		}
		
		subMenuTransform.anchoredPosition = bgB;
	}

	IEnumerator HideSubMenu()
	{
		Vector2 bgA = subMenuTransform.anchoredPosition;
		float increment = 0.5f/4f;
		float ratio = increment;
		
		for(int x = 0; x < 8; x++)
		{
			subMenuTransform.anchoredPosition = Vector2.Lerp(bgA, subMenuPosOut, ratio);
			
			ratio += increment;
			
			yield return new WaitForFixedUpdate();
		}
		
		subMenuTransform.anchoredPosition = subMenuPosOut;
		yield return null;
	}

	/// <summary>
	/// The nested panel at sub menu child 0, child 0 has two children, and only one is active at a
	/// time: child 0 when the full intro is enabled, child 1 when it is not.
	/// </summary>
	void InitFullIntro()
	{
		bool showIntro = SqliteMethods.GetShowFullIntro();
		Transform optionsPanel = subMenuTransform.GetChild(0).GetChild(0);

		if(showIntro)
		{
			optionsPanel.GetChild(0).gameObject.SetActive(true);
			optionsPanel.GetChild(1).gameObject.SetActive(false);
		}
		else
		{
			optionsPanel.GetChild(0).gameObject.SetActive(false);
			optionsPanel.GetChild(1).gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Reads the stored setting again rather than checking which child is active, then writes the
	/// opposite value and swaps the two children to match.
	/// </summary>
	public void FullIntroBtnClicked(int inputId)
	{
		Transform optionsPanel = subMenuTransform.GetChild(0).GetChild(0);

		if(SqliteMethods.GetShowFullIntro())
		{
			SqliteMethods.SetShowFullIntro(0);
			
			optionsPanel.GetChild(0).gameObject.SetActive(false);
			optionsPanel.GetChild(1).gameObject.SetActive(true);
		}
		else
		{
			SqliteMethods.SetShowFullIntro(1);

			optionsPanel.GetChild(0).gameObject.SetActive(true);
			optionsPanel.GetChild(1).gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// Both legal links go through TryWebsite, which opens the page only if a request to it
    /// succeeds and shows the error popup otherwise.
    /// </summary>
    public void PrivacyBtnClicked(int inputId)
    {
        StartCoroutine(TryWebsite("http://gamestudio.example/privacypolicy/"));
    }

    public void TermsBtnClicked(int inputId)
    {
        StartCoroutine(TryWebsite("http://gamestudio.example/termsandconditions/"));
    }

    public void CreditsBtnClicked(int inputId)
    {
        StartCoroutine("ShowCredits");
    }

    public void CreditsOkBtnClicked()
    {
        StartCoroutine("HideCredits");
    }

    public void LinktoPlayOnLoop()
    {
        StartCoroutine(TryWebsite("https://www.playonloop.com/"));
    }

    public void LinktoFreeSound()
    {
        StartCoroutine(TryWebsite("https://freesound.org/"));
    }

    /// <summary>
    /// Activates the credits panel and then fades it in over ten steps, using the same children
    /// rule as Start, so Start must already have zeroed the alphas or the panel appears at once.
    /// </summary>
    IEnumerator ShowCredits()
	{
        CreditsPanel.gameObject.SetActive(true);

        float alpha = 0.1f;
		for(int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);

            Color creditsColor = CreditsPanel.GetComponent<Image>().color;
            creditsColor.a = clampA;
            CreditsPanel.GetComponent<Image>().color = creditsColor;

            for (int h = 0; h < CreditsPanel.childCount; h++)
            {
                Transform child = CreditsPanel.GetChild(h);
                
                if (child.childCount > 0)
                {
                    Image panelColor = child.GetComponent<Image>();
                    Color trueShow = panelColor.color;
                    trueShow.a = clampA;
                    panelColor.color = trueShow;

                    Transform textObj = child.GetChild(0);
                    Text theText = textObj.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
                else
                {
                    Text theText = child.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
            }

            alpha += 0.1f;

			yield return new WaitForFixedUpdate();
		}
	}

    /// <summary>
    /// Fades from 0.9 to about 0.0 over ten steps and only then deactivates the panel, so the OK
    /// button keeps the panel on screen until the fade completes.
    /// </summary>
    IEnumerator HideCredits()
    {
        float alpha = 0.9f;
        for (int x = 0; x < 10; x++)
        {
            float clampA = Mathf.Clamp01(alpha);
            Color creditsColor = CreditsPanel.GetComponent<Image>().color;
            creditsColor.a = clampA;
            CreditsPanel.GetComponent<Image>().color = creditsColor;

            for (int h = 0; h < CreditsPanel.childCount; h++)
            {
                Transform child = CreditsPanel.GetChild(h);

                if (child.childCount > 0)
                {
                    Image panelColor = child.GetComponent<Image>();
                    Color trueShow = panelColor.color;
                    trueShow.a = clampA;
                    panelColor.color = trueShow;

                    Transform textObj = child.GetChild(0);
                    Text theText = textObj.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
                else
                {
                    Text theText = child.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
            }

            alpha -= 0.1f;

            yield return new WaitForFixedUpdate();
        }

        CreditsPanel.gameObject.SetActive(false);
    }

    public void AchievementsBtnClicked()
	{
		StartCoroutine("ShowLeader");
	}

	public void AchievementOkBtnClicked()
	{
		StartCoroutine("HideLeader");
	}

	/// <summary>
	/// The background color is copied once, but the text and button colors are read again each
	/// step; in every case only the alpha changes.
	/// </summary>
	IEnumerator ShowLeader()
	{
		Image bg = leaderTransform.GetComponent<Image>();
		Text leaderText = leaderTransform.GetChild(0).GetComponent<Text>();
		Image okBtn = leaderTransform.GetChild(1).GetComponent<Image>();
		Text oktext = okBtn.transform.GetChild(0).GetComponent<Text>();
		
		Color bgColor = bg.color;
		
		float alpha = 0.1f;
		leaderTransform.gameObject.SetActive(true);
		for(int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);
			bgColor.a = clampA;
			bg.color = bgColor;
			
			Color txtColor = leaderText.color;
			txtColor.a = clampA;
			leaderText.color = txtColor;
			
			Color okBtnColor = okBtn.color;
			okBtnColor.a = clampA;
			okBtn.color = okBtnColor;
			
			Color okTxtColor = oktext.color;
			okTxtColor.a = clampA;
			oktext.color = okTxtColor;
			
			alpha += 0.1f;
			
			yield return new WaitForFixedUpdate();
		}
	}

	IEnumerator HideLeader()
	{
		Image bg = leaderTransform.GetComponent<Image>();
		Text leaderText = leaderTransform.GetChild(0).GetComponent<Text>();
		Image okBtn = leaderTransform.GetChild(1).GetComponent<Image>();
		Text oktext = okBtn.transform.GetChild(0).GetComponent<Text>();
		
		Color bgColor = bg.color;
		
		float alpha = 0.9f;
		for(int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);
			bgColor.a = clampA;
			bg.color = bgColor;
			
			Color txtColor = leaderText.color;
			txtColor.a = clampA;
			leaderText.color = txtColor;
			
			Color okBtnColor = okBtn.color;
			okBtnColor.a = clampA;
			okBtn.color = okBtnColor;
			
			Color okTxtColor = oktext.color;
			okTxtColor.a = clampA;
			oktext.color = okTxtColor;
			
			alpha -= 0.1f;
			
			yield return new WaitForFixedUpdate();
		}
		
		leaderTransform.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens the quit confirmation. Yes quits the application, and No fades the dialog out through
	/// HideQuit.
	/// </summary>
	public void QuitBtnClicked()
	{
		StartCoroutine("ShowQuit");
	}

	public void YesBtnClicked()
	{
		// Application.Quit has no effect when running inside the Unity editor.
		Application.Quit();
	}

	public void NoBtnClicked()
	{
		StartCoroutine("HideQuit");
	}

	/// <summary>
	/// Fades six parts at once (the dialog background, its text, and the yes and no buttons with
	/// their labels) from 0.1 to about 1.0 over ten steps.
	/// </summary>
	IEnumerator ShowQuit()
	{
		Image bg = quitTransform.GetComponent<Image>();
		Text quitText = quitTransform.GetChild(0).GetComponent<Text>();
		Image yesBtn = quitTransform.GetChild(1).GetComponent<Image>();
		Text yestext = yesBtn.transform.GetChild(0).GetComponent<Text>();
		Image noBtn = quitTransform.GetChild(2).GetComponent<Image>();
		Text notext = noBtn.transform.GetChild(0).GetComponent<Text>();
		
		Color bgColor = bg.color;
		
		float alpha = 0.1f;
		quitTransform.gameObject.SetActive(true);
		for(int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);
			bgColor.a = clampA;
			bg.color = bgColor;
			
			Color txtColor = quitText.color;
			txtColor.a = clampA;
			quitText.color = txtColor;
			
			Color yesBtnColor = yesBtn.color;
			yesBtnColor.a = clampA;
			yesBtn.color = yesBtnColor;
			
			Color yesTxtColor = yestext.color;
			yesTxtColor.a = clampA;
			yestext.color = yesTxtColor;
			
			Color noBtnColor = noBtn.color;
			noBtnColor.a = clampA;
			noBtn.color = noBtnColor;
			
			Color noTxtColor = notext.color;
			noTxtColor.a = clampA;
			notext.color = noTxtColor;
			
			alpha += 0.1f;
			
			yield return new WaitForFixedUpdate();
		}
	}

	/// <summary>
	/// The same six parts fade from 0.9 to about 0 before the dialog is deactivated, so the next
	/// ShowQuit starts from zero alpha.
	/// </summary>
	IEnumerator HideQuit()
	{
		Image bg = quitTransform.GetComponent<Image>();
		Text quitText = quitTransform.GetChild(0).GetComponent<Text>();
		Image yesBtn = quitTransform.GetChild(1).GetComponent<Image>();
		Text yestext = yesBtn.transform.GetChild(0).GetComponent<Text>();
		Image noBtn = quitTransform.GetChild(2).GetComponent<Image>();
		Text notext = noBtn.transform.GetChild(0).GetComponent<Text>();
		
		Color bgColor = bg.color;
		
		float alpha = 0.9f;
		for(int x = 0; x < 10; x++)
		{
			float clampA = Mathf.Clamp01(alpha);
			bgColor.a = clampA;
			bg.color = bgColor;
			
			Color txtColor = quitText.color;
			txtColor.a = clampA;
			quitText.color = txtColor;
			
			Color yesBtnColor = yesBtn.color;
			yesBtnColor.a = clampA;
			yesBtn.color = yesBtnColor;
			
			Color yesTxtColor = yestext.color;
			yesTxtColor.a = clampA;
			yestext.color = yesTxtColor;
			
			Color noBtnColor = noBtn.color;
			noBtnColor.a = clampA;
			noBtn.color = noBtnColor;
			
			Color noTxtColor = notext.color;
			noTxtColor.a = clampA;
			notext.color = noTxtColor;
			
			alpha -= 0.1f;
			
			yield return new WaitForFixedUpdate();
		}
		
		quitTransform.gameObject.SetActive(false);
	}

    public void ErrorOkButtonClicked()
    {
        StartCoroutine("HideError");
    }

    /// <summary>
    /// Started by name from TryWebsite when a request fails; it activates the error panel before
    /// fading so the fade is visible.
    /// </summary>
    IEnumerator ShowError()
    {
        ErrorPanel.gameObject.SetActive(true);

        float alpha = 0.1f;
        for (int x = 0; x < 10; x++)
        {
            float clampA = Mathf.Clamp01(alpha);

            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = clampA;
            ErrorPanel.GetComponent<Image>().color = errorColor;

            for (int h = 0; h < ErrorPanel.childCount; h++)
            {
                Transform child = ErrorPanel.GetChild(h);

                if (child.childCount > 0)
                {
                    Image panelColor = child.GetComponent<Image>();
                    Color trueShow = panelColor.color;
                    trueShow.a = clampA;
                    panelColor.color = trueShow;

                    Transform textObj = child.GetChild(0);
                    Text theText = textObj.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
                else
                {
                    Text theText = child.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
            }

            alpha += 0.1f;

            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Deactivates the error panel only after the last step, leaving every part at alpha 0 as
    /// ShowError expects.
    /// </summary>
    IEnumerator HideError()
    {
        float alpha = 0.9f;
        for (int x = 0; x < 10; x++)
        {
            float clampA = Mathf.Clamp01(alpha);
            Color errorColor = ErrorPanel.GetComponent<Image>().color;
            errorColor.a = clampA;
            ErrorPanel.GetComponent<Image>().color = errorColor;

            for(int h = 0; h < ErrorPanel.childCount; h++)
            {
                Transform child = ErrorPanel.GetChild(h);

                if(child.childCount > 0)
                {
                    Image panelColor = child.GetComponent<Image>();
                    Color trueShow = panelColor.color;
                    trueShow.a = clampA;
                    panelColor.color = trueShow;

                    Transform textObj = child.GetChild(0);
                    Text theText = textObj.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
                else
                {
                    Text theText = child.GetComponent<Text>();
                    Color textShow = theText.color;
                    textShow.a = clampA;
                    theText.color = textShow;
                }
            }

            alpha -= 0.1f;

            yield return new WaitForFixedUpdate();
        }

        ErrorPanel.gameObject.SetActive(false);
    }

    public void BrirarioBtnClicked()
	{
        StartCoroutine(TryWebsite ("http://gamestudio.example/"));
	}

    /// <summary>
    /// Requests the URL and waits for the request to finish. A non-null error fades in the error
    /// popup instead of opening the page; on success the same URL is opened with
    /// Application.OpenURL. The request is disposed in both cases.
    /// </summary>
    IEnumerator TryWebsite(string url)
    {
        WWW www = new WWW(url);
        yield return www;

        if (www.error != null)
        {
            StartCoroutine("ShowError");
        }
        else
        {
            Application.OpenURL(url);
        }
        www.Dispose();
    }

    /// <summary>
    /// Records the tutorial mode and which screen sent the player there, then asks the host canvas
    /// to load the "Tutorials" scene; with any other context only the two values are set.
    /// </summary>
    public void HelpBtnClicked()
    {
        GameValues.TutorialMode = TutorialModes.Scene;
        GameValues.TutorialSender = OptionContext;

        switch (OptionContext)
        {
            case PlacementContext.MainMenu:
                GameObject menuCanvas = GameObject.Find("MainMenuCanvas");
                menuCanvas.GetComponent<MainMenuManager>().LoadNextSceneTrigger("Tutorials", AudioTransitionModes.None);
                break;
            case PlacementContext.LevelSelection:
                GameObject lvlCanvas = GameObject.Find("LevelSelectionCanvas");
                lvlCanvas.GetComponent<LevelSelectionManager>().LoadNextSceneTrigger("Tutorials", AudioTransitionModes.None);
                break;
        }
    }

    public void RateBtnClicked()
    {
        // The rate panel is activated before its manager's show method is called, so that method
        // runs on an active object.
        RateGamePanel.SetActive(true);
        RateGamePanel.GetComponent<RateGameManager>().ShowRateGamePanel();
    }

	/// <summary>
	/// Asks each localized label to refresh: the quit dialog text and its two button labels, the
	/// credits text under child 3, and every sub menu entry. Sub menu child 0 keeps its label one
	/// level deeper, under child 1 then child 0, while the other entries have it on child 0.
	/// </summary>
	public void ResetLocalizedText()
	{
		Transform quitPanel = quitTransform.GetChild (0);
		quitPanel.GetComponent<LocalizedText> ().SetLocalization ();

		Transform yesBtn = quitTransform.GetChild (1);
		yesBtn.GetChild (0).GetComponent<LocalizedText> ().SetLocalization ();

		Transform noBtn = quitTransform.GetChild (2);
		noBtn.GetChild (0).GetComponent<LocalizedText> ().SetLocalization ();

        Transform creditsText = CreditsPanel.GetChild(3);
        creditsText.GetChild(0).GetComponent<LocalizedText>().SetLocalization();

        Transform options = subMenuTransform;

		for(int x = 0; x < options.childCount; x++)
		{
			Transform subChild = options.GetChild (x);

			if(x == 0)
			{
				subChild.GetChild (1).GetChild(0).GetComponent<LocalizedText>().SetLocalization ();
			}
			else
			{
				subChild.GetChild (0).GetComponent<LocalizedText> ().SetLocalization ();
			}
		}
	}

	/// <summary>
	/// Only calls SqliteMethods.ResetFirstStart; nothing on this panel is changed here.
	/// </summary>
	public void ResetBtnClicked()
	{
		SqliteMethods.ResetFirstStart ();
	}

}
