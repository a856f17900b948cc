// Stand-in for the Unity engine: only the members that the menu scripts call. JSON is handed to
// System.Text.Json; Application.Quit raises quitting, so that the host can end the program.
using System;
using System.Text.Json;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject
    {
        public bool activeSelf { get; private set; }
        public void SetActive(bool value) => activeSelf = value;
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions Plain = new() { IncludeFields = true };
        static readonly JsonSerializerOptions Pretty = new(Plain) { WriteIndented = true };

        public static string ToJson(object obj, bool prettyPrint) =>
            JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? Pretty : Plain);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, Plain);
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
