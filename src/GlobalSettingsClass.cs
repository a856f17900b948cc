using System;
using UnityEngine;

public class GlobalSettingsClass : MonoBehaviour
{
    public double masterVolume = 1;
    public string language = "English";
    public bool isFullScreen = true;
    public string resolution = "1920x1080";
    public double effectsVolume = 0.445;
    public double backgroundVolume = 0.155;

    void Awake()
    {
        // Awake runs before any Start, so loaded values replace the field defaults before other
        // components read them.
        SaveManager.LoadData(this);
    }

    void OnApplicationQuit()
    {
        // Quit saves whatever is in memory, including changes never saved by SaveSettings.
        SaveManager.SaveData(this);
    }

    // Метод для второстепенного сохранения (например, вызывается при изменении настроек)
    public void SaveSettings()
    {
        SaveManager.SaveData(this);
    }
}

/// <summary>
/// JsonUtility needs a serializable plain class with public fields; names must match the JSON keys.
/// </summary>
[Serializable]
public class GlobalSettingsData
{
    public double masterVolume;
    public string language;
    public bool isFullScreen;
    public string resolution;
    public double effectsVolume;
    public double backgroundVolume;
}
