// The engine's part for the main menu: creates and joins its components, starts them, calls the
// button handler named on each line of standard input, and quits as the engine would.
using System.Reflection;
using TMPro;
using UnityEngine;

var settings = new GlobalSettingsClass();
var label = new TextMeshProUGUI();
var panel = new GameObject();
var ui = new UiUpdate { text = label, settings = settings, winPanMod = panel };
MonoBehaviour[] components = { settings, new MainMenuController { settings = settings }, new LangController(), ui };

void Send(string message)
{
    foreach (var component in components)
        component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(component, null);
}

void Show() => Console.WriteLine($"{label.text} | fullscreen: {Screen.fullScreen} | panel open: {panel.activeSelf}");

var quit = false;
Application.quitting += () => quit = true;
Send("Awake");
Send("Start");
Show();
while (!quit && Console.ReadLine() is string line)
{
    var handler = components.Select(component => (component, method: component.GetType().GetMethod(line.Trim(),
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))).FirstOrDefault(pair => pair.method != null);
    if (handler.method == null)
    {
        Console.WriteLine($"No button handler named '{line}'.");
        continue;
    }
    handler.method.Invoke(handler.component, null);
    Show();
}
Send("OnApplicationQuit");
