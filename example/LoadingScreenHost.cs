// The engine's part of the start: the scenes' objects that the game's scripts read, built when each scene loads
// ("LoadingScreen" with its LoadingScreenManager, "MasterAudio" with its AudioController). Tests use it too.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>The engine's part: the scenes' objects that the game's scripts read, built when each scene loads.</summary>
public static class LoadingScreenHost
{
    public static LoadingScreenManager Manager;
    public static RectTransform Agreement, Languages, Error;

    /// <summary>Starts the game as the engine does: the first scene, "LoadingScreen".</summary>
    public static void Start(bool buildAudio = true)
    {
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "LoadingScreen") BuildLoadingScreen();
            if (scene.name == "MasterAudio" && buildAudio) BuildAudioController();
        };
        SceneManager.LoadScene("LoadingScreen");
    }

    /// <summary>"MainMenu" has loaded and the loading screen is gone.</summary>
    public static bool MainMenuLoaded() =>
        SceneManager.GetSceneByName("MainMenu").IsValid() && !SceneManager.GetSceneByName("LoadingScreen").IsValid();

    /// <summary>The agreement panel has slid fully in.</summary>
    public static bool AgreementShown() => Agreement.gameObject.activeSelf && Agreement.anchoredPosition == Vector2.zero;

    public static GameObject Ui(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    private static void Label(string name, Transform parent, string text) =>
        Ui(name, parent, typeof(Text)).GetComponent<Text>().text = text;

    // The scene as authored: its texts are the English ones.
    private static void BuildLoadingScreen()
    {
        Transform canvas = Ui("LoadingScreenCanvas", null, typeof(Canvas)).transform;
        Ui("Logo", Ui("LogoPanel", canvas).transform, typeof(Image));

        Agreement = (RectTransform)Ui("AgreementPanel", canvas, typeof(Image)).transform;
        Agreement.anchoredPosition = new Vector2(0f, 1080f);
        Label("Title", Agreement, "We've updated our Terms");
        Label("Message", Agreement, "To continue playing, you need to confirm that you agree to our terms of service and have read our privacy policy");
        foreach (string button in new[] { "Terms of Service", "Privacy Policy", "Accept" })
            Label("Text", Ui(button + "Button", Agreement, typeof(Image), typeof(Button)).transform, button);
        Ui("LanguageButton", Agreement, typeof(Image), typeof(Button));

        Languages = (RectTransform)Ui("LanguagePanel", canvas, typeof(Image)).transform;
        Languages.anchoredPosition = new Vector2(0f, 1080f);

        Error = (RectTransform)Ui("ErrorPanel", canvas, typeof(Image)).transform;
        Label("Message", Error, "Please check your internet connection");
        Label("Text", Ui("OkButton", Error, typeof(Image), typeof(Button)).transform, "OK");

        Manager = canvas.gameObject.AddComponent<LoadingScreenManager>();
    }

    // "MasterAudio": an AudioSource with one child AudioSource for the effects.
    public static void BuildAudioController()
    {
        var root = new GameObject("AudioController", typeof(AudioSource));
        Ui("Effects", root.transform, typeof(AudioSource));
        root.AddComponent<AudioController>();
    }
}
