/*
 * Runs the startup screen: it fades in a logo, waits for a connection check and game
 * initialization, and loads the audio scene additively. It then either goes straight to the main
 * menu or slides in an agreement panel that the player must accept. Start hides every element,
 * finding each one by a fixed child index under this object. Most coroutines are started by string
 * name and animate by a fixed number of physics steps. UI buttons call the handlers: accepting
 * stores the agreement and slides the panel away before loading the menu, and the link buttons
 * probe a page first, showing a fading error panel if the request fails.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Brirovex;
using UnityEngine.SceneManagement;

public class LoadingScreenManager : MonoBehaviour {

	/// <summary>
	/// Set once in Start by child index; every coroutine and handler below reads these, so none of
	/// them may run before Start.
	/// </summary>
	private Transform logo;
	private RectTransform agreementPanel;
	private RectTransform languagePanel;
	private RectTransform languageButton;
	private RectTransform errorPanel;

	//-------------------------------------------------------------
	// Use this for initialization
	private void Start()
	{
		// Ensures the device will not go to sleep.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		// Child 0's first child is the logo; children 1, 2 and 3 are the agreement, language and
		// error panels; the language button is child 5 of the agreement panel. Reordering the
		// hierarchy breaks these lookups.
		logo = transform.GetChild(0).GetChild (0);
		agreementPanel = transform.GetChild(1).GetComponent<RectTransform>();
		languagePanel = transform.GetChild (2).GetComponent<RectTransform> ();
		languageButton = agreementPanel.GetChild (5).GetComponent<RectTransform> ();
		errorPanel = transform.GetChild (3).GetComponent<RectTransform> ();


		// Makes all objects invisible
		Color errorColor = errorPanel.GetComponent<Image> ().color;
		// The error panel's children come in two shapes: a child that has children is read as an
		// Image whose first child holds a Text, and a childless one is read as a bare Text.
		// ShowErrorPanel and HideErrorPanel walk the same layout.
		errorColor.a = 0.0f;
		errorPanel.GetComponent<Image> ().color = errorColor;
		for (int i = 0; i < errorPanel.childCount; i++) 
		{
			Transform child = errorPanel.GetChild (i);
			if (child.childCount > 0) {
				Image subImg = child.GetComponent<Image> ();
				Color subColor = subImg.color;
				subColor.a = 0.0f;
				subImg.color = subColor;

				Transform subChild = child.GetChild (0);
				Text subText = subChild.GetComponent<Text> ();
				Color subTextColor = subText.color;
				subTextColor.a = 0.0f;
				subText.color = subTextColor;

			} else {
				Text subText = child.GetComponent<Text> ();
				Color subColor = subText.color;
				subColor.a = 0.0f;
				subText.color = subColor;
			}
		}

		Color logoColor = logo.GetComponent<Image> ().color;
		logoColor.a = 0.0f;
		logo.GetComponent<Image> ().color = logoColor;

		// Collapsed to zero so ShowLanguageButton can grow it from nothing.
		languageButton.sizeDelta = new Vector2 (0.0f, 0.0f);


		// Deactivated so they neither show nor take input until their show coroutines switch them
		// on.
		agreementPanel.gameObject.SetActive (false);
		languagePanel.gameObject.SetActive (false);
		errorPanel.gameObject.SetActive (false);

		// Started by string name, so renaming Begin would silently stop the startup sequence; the
		// same holds for every name-started coroutine here.
		StartCoroutine ("Begin");
	}

	public IEnumerator Begin()
	{
		// Fade-in: ratio starts at 1/6 and rises by 1/6, giving alphas 1/6, 2/6 … 1 over six
		// physics steps; the clamp keeps float drift past 1 harmless.
		yield return new WaitForSeconds (0.25f);
		Image logoImg = logo.GetComponent<Image>();
		Color color = logoImg.color;
		float increment = 1.0f / 6.0f;
		float ratio = increment;
		for (int i = 0; i < 6; i++)
		{
			float alpha = Mathf.Clamp01 (ratio);
			color.a = alpha;
			logoImg.color = color;
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}

		// Check the Internet Connection.
		IEnumerator checkAsync = Initializer.CheckInternetConnection ();
		// Yielding the enumerator suspends Begin until the check completes.
		yield return checkAsync;

		// Initialize the game if necessary.
		bool accepted = Initializer.InitializeGame ();

		// Additive loading keeps this scene alive alongside the audio scene. The audio reference
		// is null-checked because nothing here guarantees it was set.
		AsyncOperation async = SceneManager.LoadSceneAsync ("MasterAudio", LoadSceneMode.Additive);
		yield return async;
		if (GameValues.AudioControllerRef != null) {
			GameValues.AudioControllerRef.PlayAudio (AudioTransitionModes.Intro);
		}

		// A false result from InitializeGame shows the agreement; otherwise the menu loads at
		// once.
		if (!accepted) {
			StartCoroutine ("ShowAgreement");
		} else {
			LoadMainMenu ();
		}
	}

	private void LoadMainMenu()
	{
		StartCoroutine(TransitionTools.LoadNextScene("MainMenu", "LoadingScreen", AudioTransitionModes.None, 0.01f));
	}


	public IEnumerator ShowAgreement()
	{
		// Localized text is applied only for non-English languages, so the scene's own text serves
		// as the English version.
		yield return new WaitForSeconds (0.5f);

		if (LocalizationTools.GameLanguage != UserLanguages.English) {
			SetAgreementText ();
		}
		agreementPanel.gameObject.SetActive (true);

		// Slides from wherever the panel sits in the scene to the anchor origin in eight steps.
		// Ratio runs 1/8 … 8/8, so the last step lands exactly on zero.
		Vector2 startPos = agreementPanel.anchoredPosition;
		Vector2 endPos = Vector2.zero;
		float increment = 1.0f / 8.0f;
		float ratio = increment;

		for (int i = 0; i < 8; i++)
		{
			agreementPanel.anchoredPosition = Vector2.Lerp (startPos, endPos, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}
		yield return new WaitForSeconds (0.15f);
		StartCoroutine ("ShowLanguageButton");
	}

	//-------------------------------------------------------------
	public IEnumerator HideAgreement()
	{
		yield return new WaitForSeconds (0.2f);

		Vector2 startPos = agreementPanel.anchoredPosition;
		// Moves 1080 units upward by the same eight-step lerp. The panel is deactivated, and the
		// menu loaded, only after the slide ends.
		Vector2 endPos = new Vector2 (0, 1080.0f);
		float increment = 1.0f / 8.0f;
		float ratio = increment;

		for (int i = 0; i < 8; i++)
		{
			agreementPanel.anchoredPosition = Vector2.Lerp (startPos, endPos, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}
		agreementPanel.gameObject.SetActive (false);
		LoadMainMenu ();
	}

	//-------------------------------------------------------------
	public void SetAgreementText()
	{
		Text title = agreementPanel.GetChild (0).GetComponent<Text> ();
		Text message = agreementPanel.GetChild (1).GetComponent<Text> ();
		// Children 2 to 4 are buttons whose label Text is their first child.
		Text termsText = agreementPanel.GetChild (2).GetChild (0).GetComponent<Text> ();
		Text privacyText = agreementPanel.GetChild (3).GetChild (0).GetComponent<Text> ();
		Text acceptText = agreementPanel.GetChild (4).GetChild (0).GetComponent<Text> ();

		title.text = LocalizationTools.GetLocalizedText ("agree title");
		message.text = LocalizationTools.GetLocalizedText ("agree message");
		termsText.text = LocalizationTools.GetLocalizedText ("terms of service");
		privacyText.text = LocalizationTools.GetLocalizedText ("privacy policy");
		acceptText.text = LocalizationTools.GetLocalizedText ("accept");

		Font fnt = LocalizationTools.CurrentFont;

		// Fallback font for non-supported languages.
		if (fnt.name == "Cybertron") {
			fnt = Resources.GetBuiltinResource (typeof(Font), "Arial.ttf") as Font;
		}

		title.font = fnt;
		message.font = fnt;
		termsText.font = fnt;
		privacyText.font = fnt;
		acceptText.font = fnt;
	}

	//-------------------------------------------------------------
	public void AgreeBtnClicked()
	{
		// The agreement is stored before the slide-out starts; the menu load waits until
		// HideAgreement finishes.
		SqliteMethods.SetAgreement ();
		StartCoroutine ("HideAgreement");
	}

	//-------------------------------------------------------------
	public void PrivacyBtnClicked()
	{
		StartCoroutine (TryWebsite ("http://studio.example/privacypolicy/"));
	}

	//-------------------------------------------------------------
	public void TermsBtnClicked()
	{
		StartCoroutine (TryWebsite ("http://studio.example/termsandconditions/"));
	}

	//-------------------------------------------------------------
	private IEnumerator TryWebsite(string url)
	{
		// The page is requested first. Any request error shows the error panel instead of opening
		// the browser, and the request is disposed in both cases.
		WWW checkSite = new WWW(url);
		yield return checkSite;

		if (checkSite.error != null) {
			StartCoroutine ("ShowErrorPanel");
		} else {
			Application.OpenURL (url);
		}
		checkSite.Dispose();
	}


	//-------------------------------------------------------------
	public void LanguageBtnClicked()
	{
		StartCoroutine ("ShowLanguages");
	}

	//-------------------------------------------------------------
	public void LanguageBackBtnClicked()
	{
		StartCoroutine ("HideLanguages");
	}

	//-------------------------------------------------------------
	public void SelectedLangBtnClicked(int id)
	{
		// Unlike Begin, there is no null check here, so this relies on the audio controller
		// existing by the time a language can be picked.
		GameValues.AudioControllerRef.PlayEffect (ButtonAudioEffects.Sound4);
		LocalizationTools.SetGameLanguage (id);
		// Called regardless of the chosen language, so picking English still applies the localized
		// strings and font.
		SetAgreementText ();
		StartCoroutine ("HideLanguages");
	}


	//-------------------------------------------------------------
	private IEnumerator ShowLanguages()
	{
		languagePanel.gameObject.SetActive (true);
		// Same eight-step slide to the origin as the agreement panel; there is no initial delay,
		// so it reacts at once to the button.
		Vector2 startPos = languagePanel.anchoredPosition;
		Vector2 endPos = Vector2.zero;
		float increment = 1.0f / 8.0f;
		float ratio = increment;

		for (int i = 0; i < 8; i++)
		{
			languagePanel.anchoredPosition = Vector2.Lerp (startPos, endPos, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}
	}

	//-------------------------------------------------------------
	private IEnumerator HideLanguages()
	{
		yield return new WaitForSeconds (0.2f);

		// Mirrors HideAgreement: 0.2 s delay, eight steps up 1080 units, then deactivation.
		Vector2 startPos = languagePanel.anchoredPosition;
		Vector2 endPos = new Vector2 (0, 1080.0f);
		float increment = 1.0f / 8.0f;
		float ratio = increment;

		for (int i = 0; i < 8; i++)
		{
			languagePanel.anchoredPosition = Vector2.Lerp (startPos, endPos, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}
		languagePanel.gameObject.SetActive (false);
	}

	//-------------------------------------------------------------
	private IEnumerator ShowLanguageButton()
	{
		// Pop effect: the size grows from 0 to 250 in ten steps (25, 50 … 250), then eases back in
		// five steps (240, 230 … 200), ending at 200 after an overshoot.
		languageButton.sizeDelta = new Vector2 (0.0f, 0.0f);
		Vector2 startDelta = new Vector2 (0, 0);
		Vector2 endDelta = new Vector2 (250.0f, 250.0f);
		Vector2 midDelta = new Vector2 (200.0f, 200.0f);
		float increment = 1f / 10.0f;
		float ratio = increment;

		for (int i = 0; i < 10; i++)
		{
			languageButton.sizeDelta = Vector2.Lerp (startDelta, endDelta, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}

		increment = 1f / 5.0f;
		ratio = increment;
		for (int i = 0; i < 5; i++)
		{
			languageButton.sizeDelta = Vector2.Lerp (endDelta, midDelta, ratio);
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}
	}


	//-------------------------------------------------------------
	public void OkButtonClicked()
	{
		// Started by name, so HideErrorPanel must keep that exact name.
		StartCoroutine ("HideErrorPanel");
	}

	//-------------------------------------------------------------
	private IEnumerator ShowErrorPanel()
	{
		errorPanel.gameObject.SetActive (true);

		// Alpha rises 0.1, 0.2 … 1.0 over ten steps and is applied to the panel and to every
		// child, following the same two-shape rule as Start.
		float increment = 1.0f / 10.0f;
		float ratio = increment;
		for (int h = 0; h < 10; h++)
		{
			float alpha = Mathf.Clamp01 (ratio);
			Color errorColor = errorPanel.GetComponent<Image> ().color;
			errorColor.a = alpha;
			errorPanel.GetComponent<Image> ().color = errorColor;
			for (int j = 0; j < errorPanel.childCount; j++)
			{
				Transform child = errorPanel.GetChild (j);
				if (child.childCount > 0) {
					Image subImg = child.GetComponent<Image>();
					Color subColor = subImg.color;
					subColor.a = alpha;
					subImg.color = subColor;

					Transform subChild = child.GetChild(0);
					Text subText = subChild.GetComponent<Text> ();
					Color subTextColor = subText.color;
					subTextColor.a = alpha;
					subText.color = subTextColor;

				} else {
					Text subText = child.GetComponent<Text> ();
					Color subColor = subText.color;
					subColor.a = alpha;
					subText.color = subColor;
				}
			}
			ratio += increment;
			yield return new WaitForFixedUpdate ();
		}
	}

	//-------------------------------------------------------------
	private IEnumerator HideErrorPanel()
	{
		float increment = 1.0f / 10.0f;
		// Starts one step below opaque, so alphas run 0.9, 0.8 … about 0. The clamp keeps any
		// small negative drift at zero, and the panel is deactivated only once it is transparent.
		float ratio = 1.0f - increment;
		for (int h = 0; h < 10; h++)
		{
			float alpha = Mathf.Clamp01 (ratio);
			Color errorColor = errorPanel.GetComponent<Image> ().color;
			errorColor.a = alpha;
			errorPanel.GetComponent<Image> ().color = errorColor;
			for (int j = 0; j < errorPanel.childCount; j++)
			{
				Transform child = errorPanel.GetChild (j);
				if (child.childCount > 0) {
					Image subImg = child.GetComponent<Image>();
					Color subColor = subImg.color;
					subColor.a = alpha;
					subImg.color = subColor;

					Transform subChild = child.GetChild(0);
					Text subText = subChild.GetComponent<Text> ();
					Color subTextColor = subText.color;
					subTextColor.a = alpha;
					subText.color = subTextColor;

				} else {
					Text subText = child.GetComponent<Text> ();
					Color subColor = subText.color;
					subColor.a = alpha;
					subText.color = subColor;
				}
			}
			ratio -= increment;
			yield return new WaitForFixedUpdate ();
		}
		errorPanel.gameObject.SetActive (false);
	}
}
