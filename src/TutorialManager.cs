using System.Collections;
using UnityEngine;
using Brirovex;

/// <summary>
/// The "Tutorials" scene's manager, on "TutorialsCanvas". Child 0 holds one page per tutorial, in TutorialModes order
/// from Objective; the help (TutorialModes.Scene) shows them all, a level's intro only its own. An intro goes back
/// into the level that opened it (it waits beneath, its canvas in GameValues.RefLevelCanvas); the help goes back to
/// the scene that opened it (GameValues.TutorialSender).
/// </summary>
public class TutorialManager : MonoBehaviour
{
    //Pages and the one shown
    private Transform pages;
    private int page;
    private int lastPage;

    //Ending flag
    private bool ending;

    void Start()
    {
        this.pages = transform.GetChild(0);

        if (GameValues.TutorialMode == TutorialModes.Scene)
        {
            this.page = 0;
            this.lastPage = this.pages.childCount - 1;
        }
        else
        {
            this.page = (int)GameValues.TutorialMode - 1;
            this.lastPage = this.page;
        }

        ShowPage();

        StartCoroutine("AwaitSceneLoaded");
    }

    /// <summary>
    /// Tell the loader this scene is ready, and wait for it to be shown
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator AwaitSceneLoaded()
    {
        int count = 0;
        GameValues.IsSceneLoadedCheck = true;

        while (!GameValues.IsSceneLoaded && count <= 150)
        {
            count++;
            yield return new WaitForFixedUpdate();
        }

        //A level's intro covers the level's canvas
        if (GameValues.RefLevelCanvas != null)
        {
            GameValues.RefLevelCanvas.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Show the current page only
    /// </summary>
    private void ShowPage()
    {
        for (int i = 0; i < this.pages.childCount; i++)
        {
            this.pages.GetChild(i).gameObject.SetActive(i == this.page);
        }
    }

    /// <summary>
    /// Next page; after the last one the tutorial ends
    /// </summary>
    public void NextBtnClicked()
    {
        if (this.page < this.lastPage)
        {
            this.page++;
            ShowPage();
        }
        else
        {
            EndTutorial();
        }
    }

    /// <summary>
    /// Back to the level, or to the scene that opened the help
    /// </summary>
    private void EndTutorial()
    {
        if (this.ending)
        {
            return;
        }

        this.ending = true;

        if (GameValues.RefLevelCanvas != null)
        {
            GameValues.RefLevelInputManager.TutorialComplete();
            return;
        }

        switch (GameValues.TutorialSender)
        {
            case PlacementContext.Level:
                StartCoroutine(TransitionTools.LoadNextScene("MainLevel", "Tutorials", AudioTransitionModes.MenuToLevel));
                break;
            case PlacementContext.LevelSelection:
                StartCoroutine(TransitionTools.LoadNextScene("LevelSelection", "Tutorials", AudioTransitionModes.None));
                break;
            default:
                StartCoroutine(TransitionTools.LoadNextScene("MainMenu", "Tutorials", AudioTransitionModes.None));
                break;
        }
    }

    /// <summary>
    /// The pause panel covers the tutorial: hide the pages until it closes
    /// </summary>
    public void AfterPauseShown()
    {
        PauseManager pause = FindObjectOfType<PauseManager>();

        this.pages.gameObject.SetActive(false);
        StartCoroutine(ShowAfterPause(pause.gameObject));
    }

    /// <summary>
    /// Show the pages again when the pause panel has closed
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="pausePanel">Pause panel</param>
    private IEnumerator ShowAfterPause(GameObject pausePanel)
    {
        while (pausePanel.activeSelf)
        {
            yield return new WaitForFixedUpdate();
        }

        this.pages.gameObject.SetActive(true);
    }
}
