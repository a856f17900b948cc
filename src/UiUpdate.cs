/*
 * Shows the display mode in the menu as the localized FULLSCREEN or WINDOWED label from the Menu
 * table, matching GlobalSettingsClass.isFullScreen. WindowFull and WindowNotFull change the flag,
 * the real screen mode and the label together. Nothing here saves the change; GlobalSettingsClass
 * writes it on quit or when SaveSettings is called.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Localization.Settings;

public class UiUpdate : MonoBehaviour
{
    public TextMeshProUGUI text;
    public GlobalSettingsClass settings;
    public GameObject winPanMod;
    // Start is called before the first frame update
    public void Start()
    {
        if (settings.isFullScreen)
        {
            text.text = LocalizationSettings.StringDatabase.GetLocalizedString("Menu", "FULLSCREEN");
        }
        else
        {
            text.text = LocalizationSettings.StringDatabase.GetLocalizedString("Menu", "WINDOWED");
        }
    }
    
    /// <summary>
    /// Makes the same label choice as Start but can be called from UI events; it only reads the
    /// flag and leaves Screen.fullScreen unchanged.
    /// </summary>
    public void WinPanUpd()
    {
        if (settings.isFullScreen)
        {
            text.text = LocalizationSettings.StringDatabase.GetLocalizedString("Menu", "FULLSCREEN");
        }
        else
        {
            text.text = LocalizationSettings.StringDatabase.GetLocalizedString("Menu", "WINDOWED");
        }
    }

    public void WinPanModChange()
    {
        // Flips the panel's own active flag, so each call shows a hidden panel or hides a visible
        // one.
        winPanMod.SetActive(!winPanMod.activeSelf);
    }

    public void WindowFull()
    {
        settings.isFullScreen = true;
        Screen.fullScreen = true;
        text.text = LocalizationSettings.StringDatabase.GetLocalizedString("Menu", "FULLSCREEN");
    }

    public void WindowNotFull()
    {
        settings.isFullScreen = false;
        Screen.fullScreen = false;
        text.text = LocalizationSettings.StringDatabase.GetLocalizedString("Menu", "WINDOWED");
    }
}
