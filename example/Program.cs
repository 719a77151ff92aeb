// The start, as the engine plays it: the "LoadingScreen" scene (see LoadingScreenHost), then frames until
// "MainMenu" has loaded. Words on the command line press the buttons a person would:
//   a language id (e.g. 14 for French), "privacy", "terms", "accept".
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the start without a player: loads "LoadingScreen" through LoadingScreenHost, runs engine
/// frames until the main menu is up or the agreement panel has slid in, then replays each
/// command-line word in order as a button press. Each press waits for the panel or URL change it
/// causes before the next word. The exit code is 1 when EngineLoop recorded any exception, else 0.
/// </summary>
public static class Program
{
    private const int FrameLimit = 3000;
    private static LoadingScreenManager manager => LoadingScreenHost.Manager;
    private static RectTransform agreement => LoadingScreenHost.Agreement;

    public static int Main(string[] args)
    {
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("Scene loaded: " + scene.name);
        LoadingScreenHost.Start();

        // The wait ends on either outcome. Words are pressed only when the agreement is shown and
        // the menu has not loaded, so they are ignored if the menu comes up first.
        bool shown = EngineLoop.Run(FrameLimit, () => LoadingScreenHost.MainMenuLoaded() || LoadingScreenHost.AgreementShown());
        if (shown && !LoadingScreenHost.MainMenuLoaded())
        {
            PrintAgreement();
            foreach (string word in args) Press(word);
        }
        EngineLoop.Run(FrameLimit, LoadingScreenHost.MainMenuLoaded);
        EngineLoop.Run(60);
        Console.WriteLine(LoadingScreenHost.MainMenuLoaded() ? "Main menu reached." : "Main menu not reached: the agreement waits to be accepted.");
        Console.WriteLine("Language: " + Brirovex.LocalizationTools.GameLanguage);
        return EngineLoop.Exceptions.Count == 0 ? 0 : 1;
    }

    private static void Press(string word)
    {
        Console.WriteLine("> " + word);
        // A numeric word such as "14" is a language id: open the panel, wait until it reaches
        // zero, select, wait until it deactivates, then reprint the texts.
        if (int.TryParse(word, out int languageId))
        {
            manager.LanguageBtnClicked();
            EngineLoop.Run(100, () => LoadingScreenHost.Languages.anchoredPosition == Vector2.zero);
            manager.SelectedLangBtnClicked(languageId);
            EngineLoop.Run(100, () => !LoadingScreenHost.Languages.gameObject.activeSelf);
            PrintAgreement();
        }
        else if (word == "privacy" || word == "terms")
        {
            // The count taken before the press lets the wait end when a new URL opens or when the
            // error panel's image is nearly opaque (alpha at least 0.99).
            int opened = Application.OpenedUrls.Count;
            if (word == "privacy") manager.PrivacyBtnClicked(); else manager.TermsBtnClicked();
            EngineLoop.Run(1000, () => Application.OpenedUrls.Count > opened || LoadingScreenHost.Error.GetComponent<Image>().color.a >= 0.99f);
            if (LoadingScreenHost.Error.gameObject.activeSelf)
            {
                // Child 0 is the error panel's Message label.
                Console.WriteLine("Error panel: " + LoadingScreenHost.Error.GetChild(0).GetComponent<Text>().text);
                manager.OkButtonClicked();
                EngineLoop.Run(100, () => !LoadingScreenHost.Error.gameObject.activeSelf);
            }
        }
        else if (word == "accept")
        {
            manager.AgreeBtnClicked();
        }
        else
        {
            Console.WriteLine("Unknown word: " + word);
        }
    }

    private static void PrintAgreement()
    {
        // The indices follow BuildLoadingScreen's order: 0 Title, 1 Message, 2 to 4 the Text
        // children of the Terms, Privacy and Accept buttons.
        Text[] texts =
        {
            agreement.GetChild(0).GetComponent<Text>(), agreement.GetChild(1).GetComponent<Text>(),
            agreement.GetChild(2).GetChild(0).GetComponent<Text>(), agreement.GetChild(3).GetChild(0).GetComponent<Text>(),
            agreement.GetChild(4).GetChild(0).GetComponent<Text>(),
        };
        Console.WriteLine("Agreement (font " + (texts[0].font == null ? "of the scene" : texts[0].font.name) + "):");
        foreach (Text text in texts) Console.WriteLine("  " + text.text);
    }
}
