/*
 * Stores the GlobalSettingsClass fields as indented JSON in a file under the user's Documents
 * folder. SaveData copies the six fields into a plain GlobalSettingsData object and serializes
 * that object with JsonUtility. LoadData reads the file back and overwrites the component's
 * fields. Both methods catch exceptions and log them instead of throwing, so a failed save or load
 * does not stop the caller.
 */
using System.IO;
using UnityEngine;
using System;

public class SaveManager : MonoBehaviour
{
    /// <summary>
    /// The path is rebuilt on each access from Documents, a game folder and a file name, e.g.
    /// &lt;Documents&gt;/Kingdom Rising/GlobalSettings.json.
    /// </summary>
    private static string SavePath =>System.IO.Path.Combine(
        System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
        "Kingdom Rising",
        "GlobalSettings.json"
    );

    // Метод для сохранения данных в глобальный JSON-файл
    public static void SaveData(GlobalSettingsClass settings)
    {
        try
        {
            // Создаём структуру для сериализации
            GlobalSettingsData data = new GlobalSettingsData
            {
                masterVolume = settings.masterVolume,
                language = settings.language,
                isFullScreen = settings.isFullScreen,
                resolution = settings.resolution,
                effectsVolume = settings.effectsVolume,
                backgroundVolume = settings.backgroundVolume
            };

            // Сериализуем данные в JSON
            string json = JsonUtility.ToJson(data, true);
            // Creates the game folder if it is missing, because WriteAllText would throw on the
            // first save without it.
            Directory.CreateDirectory(Path.GetDirectoryName(SavePath));
            File.WriteAllText(SavePath, json);

            Debug.Log("Данные успешно сохранены: " + SavePath);
        }
        catch (Exception e)
        {
            Debug.LogError("Ошибка при сохранении данных: " + e.Message);
        }
    }

    // Метод для загрузки данных из глобального JSON-файла
    public static void LoadData(GlobalSettingsClass settings)
    {
        // With no file, the settings keep their field defaults, e.g. masterVolume stays 1.
        if (File.Exists(SavePath))
        {
            try
            {
                string json = File.ReadAllText(SavePath);
                GlobalSettingsData data = JsonUtility.FromJson<GlobalSettingsData>(json);

                // Применяем загруженные данные к настройкам
                settings.masterVolume = data.masterVolume;
                settings.language = data.language;
                settings.isFullScreen = data.isFullScreen;
                settings.resolution = data.resolution;
                settings.effectsVolume = data.effectsVolume;
                settings.backgroundVolume = data.backgroundVolume;

                Debug.Log("Данные успешно загружены.");
            }
            catch (Exception e)
            {
                Debug.LogError("Ошибка при загрузке данных: " + e.Message);
            }
        }
        else
        {
            Debug.LogWarning("Файл сохранения не найден.");
        }
    }
}
