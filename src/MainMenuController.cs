using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuController : MonoBehaviour
{
    public GlobalSettingsClass settings;

    public void Start()
    {
        // Every menu start applies the saved isFullScreen value.
        Screen.fullScreen = settings.isFullScreen;
    }

    public void ExitGame()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
}
