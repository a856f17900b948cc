using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuController : MonoBehaviour
{
    public void Start()
    {
        // Every menu start forces fullscreen, overriding the saved isFullScreen value.
        Screen.fullScreen = true;
    }

    public void ExitGame()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
}
