using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using System.Collections;

using Brirovex;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


//*******************************************
// Brirovex Prototype
//
// MainMenuManager:
//   - Handle the placement of the main menu buttons
//   - Handle the Transition of the Intro
//*******************************************

public class MainMenuManager : MonoBehaviour {

	//* bind dynamic variables
	public GameObject MainCamera;
	public VideoPlayer RotationPlayer;
	public GameObject FadePanel;


	//* attibutes
	GameObject optionsPanel;
	GameObject shopPanel;
	GameObject rateGamePanel;

	VideoPlayer dispursionPlayer;
	
	RectTransform titleOverlay;
	GameObject backgroundImage;

	Button playButton;
	Button shopButton;
	Button optionsButton;
	RectTransform languageButton;

	Text classicText;

	bool showIntro = false;

	/// <summary>
	/// Relies on a fixed child order: 0 dispersion video, 1 rotation video, 2 background, 3 title,
	/// 4-6 play/shop/options, 7 language, 8 classic text, 9-11 panel parents. Reordering the
	/// hierarchy breaks every lookup here.
	/// </summary>
	void Awake () {


		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		//* initialize the fade panel images
		Color _bckStartAlpha = FadePanel.GetComponent<Image>().color;
		// Both fade images start fully opaque, so when Start activates the panel it covers the
		// screen until the intro transition fades it out.
		_bckStartAlpha.a = 1f;
		FadePanel.GetComponent<Image>().color = _bckStartAlpha;
		
		Color _panAlpha = FadePanel.transform.GetChild(0).GetComponent<Image>().color;
		_panAlpha.a = 1f;
		FadePanel.transform.GetChild(0).GetComponent<Image>().color = _panAlpha;
		
		FadePanel.SetActive(false);


		//* hide title backgrounds
		backgroundImage = transform.GetChild(2).gameObject;
		Color backColor = backgroundImage.GetComponent<Image>().color;
		backColor.a = 0f;
		backgroundImage.GetComponent<Image>().color = backColor;
		// Stays invisible until ShowMainControls fades it in.
		backgroundImage.SetActive(false);


		//* create the new options panel and parent it to the scene
		optionsPanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/OptionsPanel", typeof(GameObject)));
		optionsPanel.transform.SetParent(transform.GetChild(9), false);

		OptionsManager _opM = optionsPanel.GetComponent<OptionsManager>();
		_opM.OptionContext = PlacementContext.MainMenu;
			_opM.ForceStart();



		//* create the shop panel and parent it to the scene
		shopPanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/ShopPanel", typeof(GameObject)));
		shopPanel.transform.SetParent(transform.GetChild(10), false);

		ShopManager _shopM = shopPanel.GetComponent<ShopManager>();
		_shopM.ShopContext = PlacementContext.MainMenu;
			_shopM.ForceStart();



		//* create rate game panel
		rateGamePanel = (GameObject)Instantiate(Resources.Load("Prefabs/UI/RateGamePanel", typeof(GameObject)));
		rateGamePanel.transform.SetParent(transform.GetChild(11), false);
		rateGamePanel.GetComponent<RateGameManager>().ForceStart();
	
		//* tell options manager about rate game panel
		_opM.RateGamePanel = rateGamePanel;
		

		//* get the video players
		dispursionPlayer = transform.GetChild(0).GetComponent<VideoPlayer>();
		RotationPlayer = transform.GetChild(1).GetComponent<VideoPlayer>();


		//* get main gui controls
		titleOverlay = transform.GetChild(3).GetComponent<RectTransform>();

		playButton = transform.GetChild(4).GetComponent<Button>();
		shopButton = transform.GetChild(5).GetComponent<Button>();
		optionsButton = transform.GetChild(6).GetComponent<Button>();
		languageButton = transform.GetChild(7).GetComponent<RectTransform>();

		classicText = transform.GetChild(8).GetComponent<Text>();

		// A zero size keeps the language button invisible; ShowLanguageButton grows it only when
		// the language is Unknown.
		languageButton.sizeDelta = new Vector2(0f, 0f);


		//* set layout for screen mode
		if(GameValues.ScreenMode == ScreenModes.Truncated){

			RectTransform pBtn = playButton.GetComponent<RectTransform>();
			pBtn.SetAnchor(AnchorPresets.MiddleLeft);
			pBtn.SetPivot(PivotPresets.MiddleLeft);
			// The buttons start off screen at x -1000. ShowMainControls slides them to x 85 with
			// these same y values, so change both places together.
			pBtn.anchoredPosition = new Vector2(-1000f, -10f);

			RectTransform sBtn = shopButton.GetComponent<RectTransform>();
			sBtn.SetAnchor(AnchorPresets.MiddleLeft);
			sBtn.SetPivot(PivotPresets.MiddleLeft);
			sBtn.anchoredPosition = new Vector2(-1000f, -204f);

			RectTransform oBtn = optionsButton.GetComponent<RectTransform>();
			oBtn.SetAnchor(AnchorPresets.MiddleLeft);
			oBtn.SetPivot(PivotPresets.MiddleLeft);
			oBtn.anchoredPosition = new Vector2(-1000f, -399f);

			RectTransform cText = classicText.GetComponent<RectTransform>();
			cText.SetAnchor(AnchorPresets.MiddleLeft);
			cText.SetPivot(PivotPresets.MiddleLeft);
			if(GameValues.AspectRatio < 1.55)
				cText.anchoredPosition = new Vector2(85f, 275f);
			else if(GameValues.AspectRatio < 1.77)
				cText.anchoredPosition = new Vector2(85f, 285f);
			else
				cText.anchoredPosition = new Vector2(85f, 290f);

			RectTransform _backImage = backgroundImage.GetComponent<RectTransform>();
			// At aspect 1.61 and above the prefab's own position is kept.
			if(GameValues.AspectRatio < 1.35){
				_backImage.anchoredPosition = new Vector2(404f, -344f);
			} else if(GameValues.AspectRatio < 1.55){
				_backImage.anchoredPosition = new Vector2(400f, -345f);
			} else if(GameValues.AspectRatio < 1.61){
				_backImage.anchoredPosition = new Vector2(400f, -350f);
			}

			titleOverlay.SetAnchor(AnchorPresets.MiddleLeft);
			titleOverlay.SetPivot(PivotPresets.MiddleLeft);
			
			if(GameValues.AspectRatio < 1.35){
				titleOverlay.anchoredPosition = new Vector2(75f, 425f);
			} else if(GameValues.AspectRatio < 1.55){
				titleOverlay.anchoredPosition = new Vector2(75f, 410f);
			} else {
				titleOverlay.anchoredPosition = new Vector2(75f, 380f);
			}

		
		}

		//* go ahead and guarantee not shown for unknown languages
		classicText.gameObject.SetActive(false);
		titleOverlay.gameObject.SetActive(ShowTitleOverlay());
	}

	void Start () {

	
		//! we should NEVER end up here through normal gameplay
		if(!GameValues.GameStarted){

			//* hide everything until intro transition
			FadePanel.transform.GetChild(0).gameObject.SetActive(false);
			FadePanel.transform.GetChild(1).gameObject.SetActive(false);
			FadePanel.transform.GetChild(2).gameObject.SetActive(true);
			FadePanel.SetActive(true);
			
			//* check if we need to run the full intro
			// this could be spoofed, but just show the intro if it is hacked off
			showIntro = SqliteMethods.GetShowFullIntro();

			// Handlers are attached before Prepare so prepareCompleted cannot fire unheard.
			if(showIntro){

				//* setup player events
				dispursionPlayer.prepareCompleted += DispursionPrepared;
				dispursionPlayer.loopPointReached += DispursionEnded;
			
				// On this path RotationPlayer gets no prepare handler; RunDispursion plays it once
				// the dispersion passes frame 238.
				if(dispursionPlayer != null)
					dispursionPlayer.Prepare();
				
			} else {

				//* setup player events
				RotationPlayer.prepareCompleted += RotationPrepared;
				
			}


		} else {

			//* else we are returning from the scene
			showIntro = true;

			//* setup player events
			RotationPlayer.prepareCompleted += RotationPrepared;

		}


		//* prepare the rotation player no matter what
		if(RotationPlayer != null)
			RotationPlayer.Prepare();


		//* set started boolean
		GameValues.GameStarted = true;

	}


	
	void DispursionPrepared(VideoPlayer vp){

		StartCoroutine("RunDispursion");

	}

	void DispursionEnded(VideoPlayer vp){

		//* make sure to disable the distpursion player
		dispursionPlayer.gameObject.SetActive(false);

	}

	void RotationPrepared(VideoPlayer vp){

		StartCoroutine("AwaitStart");

	}

	IEnumerator AwaitStart(){

		//* wait for GameValues.IsSceneLoaded to be true
		yield return new WaitForFixedUpdate();

		int count = 0;
		// Set before polling so IsSceneLoaded can be reported.
		GameValues.IsSceneLoadedCheck = true;

		// Waits at most 151 fixed steps; the real time depends on the fixed timestep, e.g. 151 ×
		// 0.02 s ≈ 3 s.
		while(true){

			if(GameValues.IsSceneLoaded)
				break;
			else if(count > 150)
				break; //have to call this scene fully loaded after 2.5 seconds

			count++;

			yield return new WaitForFixedUpdate();
		}

		//* wait for assets to fully load and settle
		yield return new WaitForSeconds(0.2f);


		//* we can start sceene from the 20th frame
		Transform overlayImage = FadePanel.transform.GetChild(1);
		Vector3 rotation = new Vector3(overlayImage.eulerAngles.x, overlayImage.eulerAngles.y, GameValues.LoadingZ);
		overlayImage.rotation = Quaternion.Euler(rotation); //? line will not work with eularAngles.z



		//* show the intro transition
		if(showIntro){
			StartCoroutine(TransitionTools.TransitionIntroPanel(false, FadePanel, RotationPlayer, true));
		} else {
			StartCoroutine(TransitionTools.TransitionIntroPanel(false, FadePanel, RotationPlayer, false));
		}

	
		//* time to show the Main Controls
		StartCoroutine("ShowMainControls");


	}

	IEnumerator RunDispursion(){

		bool showingControls = false;

		//* wait for GameValues.IsSceneLoaded to be true
		int count = 0;
		GameValues.IsSceneLoadedCheck = true;

		while(true){

			if(GameValues.IsSceneLoaded)
				break;
			else if(count > 120)
				break; //have to show the scene after 2 seconds

			count++;

			yield return new WaitForFixedUpdate();
		}

		//* wait for assets to fully load and settle
		yield return new WaitForSeconds(0.2f);

		//* time to hide fade panel and start the dispersion
		StartCoroutine(TransitionTools.TransitionIntroPanel(false, FadePanel, dispursionPlayer, false));
		

		// Polls each fixed step until the dispersion passes frame 238, then hands over to the
		// rotation video.
		while(true){

			// If frame 140 was skipped between polls, the controls are shown here instead;
			// showingControls keeps ShowMainControls from starting twice.
			if(dispursionPlayer.frame > 238){

				if(RotationPlayer != null)
					RotationPlayer.Play();

				if(!showingControls)
					StartCoroutine("ShowMainControls");

				break;

			}
			else if (dispursionPlayer.frame == 140 && !showingControls){

				//start showing the other controls
				StartCoroutine("ShowMainControls");
				showingControls = true;

				yield return new WaitForFixedUpdate();

			} else {
				yield return new WaitForFixedUpdate();
			}

		}



	}


	IEnumerator ShowMainControls(){

		//* transition images
		StartCoroutine(TransitionTools.FadeComponent(true, backgroundImage, 30f));

		// Each button starts sliding 0.2 s after the previous one, giving a staggered entrance.
		if(GameValues.ScreenMode == ScreenModes.Truncated){

			playButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(85f, -10f), 10f);
			yield return new WaitForSeconds(0.2f);
			
			shopButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(85f, -204f), 10f);
			yield return new WaitForSeconds(0.2f);
			
			optionsButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(85f, -399f), 10f);
			yield return new WaitForSeconds(0.2f);

		} else {


			playButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(-875f, 25f), 10f);
			yield return new WaitForSeconds(0.2f);
			
			shopButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(-875f, -169f), 10f);
			yield return new WaitForSeconds(0.2f);
			
			optionsButton.GetComponent<ButtonAnimator>().SlideButtonIn(new Vector2(-875f, -364f), 10f);
			yield return new WaitForSeconds(0.2f);

		}


		
		//* show classic text
		StartCoroutine("RevealClassic");

		//* skip showing the language button if we know what language we are using
		if(LocalizationTools.GameLanguage == UserLanguages.Unknown)
			StartCoroutine("ShowLanguageButton");



	}


	IEnumerator RevealClassic(){

		yield return new WaitForSeconds(0.5f);

		classicText.gameObject.SetActive(true);

		Transform coverImg = classicText.transform.GetChild(0);

		// ratio starts at one step, so x goes from 59/60 on the first frame to 0 on the 60th,
		// uncovering the text from full cover to none.
		float increment = 0.0166666676f; //1 over 60 frames
		float ratio = increment;

		for(int i=0; i< 60; i++){

			float x = Mathf.Lerp(1f, 0f, ratio);
			ratio += increment;

			Vector3 tempScale = coverImg.localScale;
			tempScale.x = x;

			coverImg.localScale = tempScale;


			yield return new WaitForFixedUpdate();
		}



	}


	IEnumerator ShowLanguageButton(){

		languageButton.sizeDelta = new Vector2(0f, 0f);

		//* stretch the options button over the play and shop button
		Vector2 orig            = new Vector2(0f, 0f);
		Vector2 half            = new Vector2(300f, 300f);
		Vector2 shopButtonSize  = new Vector2(200f, 200f);


		// Grows for 10 steps to 30, 60 … 300, then shrinks for 5 steps to 280, 260, 240, 220, 200,
		// so the button overshoots and settles at 200 × 200.
		float increment = 0.1f;
		float ratio = increment;
		for(int i=0; i< 10; i++){

			languageButton.sizeDelta = Vector2.Lerp(orig, half, ratio);
			ratio += increment;
			
			yield return new WaitForFixedUpdate();
			
		}

		increment = 0.2f;
		ratio     = increment;
		for(int i=0; i< 5; i++){
			
			languageButton.sizeDelta = Vector2.Lerp(half, shopButtonSize, ratio);
			ratio += increment;

			yield return new WaitForFixedUpdate();
			
		}


	}


	/// <summary>
	/// True only for the listed languages; Unknown and any other value hide the title overlay.
	/// </summary>
	bool ShowTitleOverlay(){

		switch(LocalizationTools.GameLanguage){


		case UserLanguages.Greek:
		case UserLanguages.Hebrew:
		case UserLanguages.Hungarian:
		case UserLanguages.Japanese:
		case UserLanguages.Korean:
		case UserLanguages.Latvian:
		case UserLanguages.Lithuanian:
		case UserLanguages.Polish:
		case UserLanguages.Russian:
		case UserLanguages.SerboCroatian:
		case UserLanguages.Slovak:
		case UserLanguages.Slovenian:
		case UserLanguages.Swedish:
		case UserLanguages.Thai:
		case UserLanguages.Turkish:
		case UserLanguages.Ukrainian:
		case UserLanguages.Vietnamese:
		case UserLanguages.ChineseSimplified:
		case UserLanguages.ChineseTraditional:
		case UserLanguages.Bengali:
		case UserLanguages.Filipino:
		case UserLanguages.Hindi:
		case UserLanguages.Marathi:
		case UserLanguages.Persian:
		case UserLanguages.Telugu:
		case UserLanguages.Arabic:
		case UserLanguages.Belarusian:
		case UserLanguages.Bulgarian:
		case UserLanguages.Chinese:
		case UserLanguages.Czech:
			return true;
			
		default:
			return false;


		}

	}

	
	//* scene callers
	public void PlayBtnClicked(){

		StartCoroutine(LoadNextScene("LevelSelection", AudioTransitionModes.None));

	}
	
	public void ShopBtnClicked(){

		shopPanel.SetActive(true);
		shopPanel.GetComponent<ShopManager>().ShowShopPanel();

	}
	
	public void OptionsBtnClicked(){

		optionsPanel.SetActive(true);
		optionsPanel.GetComponent<OptionsManager>().ShowOptionsPanel();
		
	}

	public void LanguageButtonClicked(){

		optionsPanel.SetActive(true);
		optionsPanel.GetComponent<OptionsManager>().ShowOptionsPanel_LanguageOverride();

	}


	public void ResetLocalizedText(){

		playButton.GetComponentInChildren<LocalizedText>().SetLocalization();
		shopButton.GetComponentInChildren<LocalizedText>().SetLocalization();
		optionsButton.GetComponentInChildren<LocalizedText>().SetLocalization();
		classicText.GetComponent<LocalizedText>().SetLocalization();

		rateGamePanel.GetComponent<RateGameManager>().ResetLocalizedText();

		shopPanel.GetComponent<ShopManager>().ResetLocalizedText();
		
	}



	//* animators

	public void LoadNextSceneTrigger(string sceneToLoad, AudioTransitionModes audioMode){

		StartCoroutine(LoadNextScene(sceneToLoad, audioMode));

	}

	IEnumerator LoadNextScene(string sceneToLoad, AudioTransitionModes audioMode){

		//* make sure the transitin has been set for this scene
		if(dispursionPlayer.isActiveAndEnabled && dispursionPlayer.isPlaying){
			StartCoroutine(TransitionTools.TransitionIntroPanel(true, FadePanel, dispursionPlayer, true));  //*show fade panel
		} else {
			StartCoroutine(TransitionTools.TransitionIntroPanel(true, FadePanel, RotationPlayer, true));  //*show fade panel
		}


		//* wait... else there is a popping issue with the loadign panel image
		FadePanel.GetComponent<LoadingAnimator>().BeginAnimation();
		// Gives the loading animation time to start before the scene load begins.
		yield return new WaitForSeconds(0.5f);


		//* load the new scene now =D
		StartCoroutine(TransitionTools.LoadNextScene(sceneToLoad, "MainMenu", audioMode, 1.0f));


	}




}
