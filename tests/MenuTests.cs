/*
 * Tests the main menu's settings, language and display buttons on components built directly, and
 * checks quitting by running the example program in its own process. Each test gets its own HOME,
 * so saved settings are read and written under a fresh temporary directory at the path SaveFile
 * names.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text.Json;
using TMPro;
using UnityEngine;
using Xunit;

// Screen, LocalizationSettings and HOME are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with no saved settings file.
    /// </summary>
    readonly string home = Directory.CreateTempSubdirectory().FullName;

    public MenuTests()
    {
        Directory.CreateDirectory(Path.Combine(home, "Documents"));
        Environment.SetEnvironmentVariable("HOME", home);
    }

    string SaveFile => Path.Combine(home, "Documents", "Kingdom Rising", "GlobalSettings.json");

    // Unity calls Awake and OnApplicationQuit even where they are private.
    static void Send(object component, string message) =>
        component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Invoke(component, null);

    /// <summary>
    /// Only Awake is sent here; StartedMenu adds Start afterwards, in the engine's order.
    /// </summary>
    static GlobalSettingsClass StartedSettings(GlobalSettingsClass settings)
    {
        Send(settings, "Awake");
        return settings;
    }

    static UiUpdate StartedMenu()
    {
        var ui = new UiUpdate { text = new TextMeshProUGUI(), settings = StartedSettings(new GlobalSettingsClass()), winPanMod = new GameObject() };
        ui.Start();
        return ui;
    }

    [Fact]
    public void SavedSettingsLoadAtStart()
    {
        // Every field differs from the defaults checked in the next test, so a value that failed
        // to load would show.
        new GlobalSettingsClass { masterVolume = 0.5, language = "Russian", isFullScreen = false, resolution = "1280x720", effectsVolume = 0.2, backgroundVolume = 0.3 }.SaveSettings();
        var loaded = StartedSettings(new GlobalSettingsClass());
        Assert.Equal((0.5, "Russian", false, "1280x720", 0.2, 0.3),
            (loaded.masterVolume, loaded.language, loaded.isFullScreen, loaded.resolution, loaded.effectsVolume, loaded.backgroundVolume));
    }

    [Fact]
    public void MissingOrBrokenFileLeavesSettingsAsTheyWere()
    {
        var defaults = StartedSettings(new GlobalSettingsClass());
        Assert.Equal((1.0, "English", true), (defaults.masterVolume, defaults.language, defaults.isFullScreen));
        Directory.CreateDirectory(Path.GetDirectoryName(SaveFile));
        // The language set before Awake must survive a save file that cannot be parsed.
        File.WriteAllText(SaveFile, "{ not json");
        Assert.Equal("Russian", StartedSettings(new GlobalSettingsClass { language = "Russian" }).language);
    }

    [Fact]
    public void LanguageButtonsRetranslateTheLabel()
    {
        var (ui, lang) = (StartedMenu(), new LangController());
        // The buttons change only the selected locale; the label changes when WinPanUpd runs.
        lang.RusON();
        ui.WinPanUpd();
        Assert.Equal("Полноэкранный", ui.text.text);
        lang.EngON();
        ui.WinPanUpd();
        Assert.Equal("Fullscreen", ui.text.text);
    }

    [Fact]
    public void DisplayModeButtonsSetScreenSettingsAndLabel()
    {
        // The selected locale is static, so an earlier test may have left Russian selected.
        new LangController().EngON();
        new GlobalSettingsClass { isFullScreen = false }.SaveSettings();
        var ui = StartedMenu();
        new MainMenuController { settings = ui.settings }.Start();
        Assert.Equal(("Windowed", false, false), (ui.text.text, Screen.fullScreen, ui.settings.isFullScreen));
        ui.WindowFull();
        Assert.Equal(("Fullscreen", true, true), (ui.text.text, Screen.fullScreen, ui.settings.isFullScreen));
        ui.WindowNotFull();
        Assert.Equal(("Windowed", false, false), (ui.text.text, Screen.fullScreen, ui.settings.isFullScreen));
        // Each call flips the panel, so two calls open it and then close it.
        ui.WinPanModChange();
        Assert.True(ui.winPanMod.activeSelf);
        ui.WinPanModChange();
        Assert.False(ui.winPanMod.activeSelf);
    }

    [Fact]
    public void ExitGameSavesTheSettingsAndEndsTheProgram()
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
            { RedirectStandardInput = true, RedirectStandardOutput = true };
        using var program = Process.Start(start);
        // WindowFull comes after ExitGame, so a saved false shows that the program stopped reading
        // input once it quit.
        program.StandardInput.Write("WindowNotFull\nExitGame\nWindowFull\n");
        program.StandardInput.Close();
        // Reading all output before WaitForExit keeps the child from blocking on a full output
        // pipe.
        program.StandardOutput.ReadToEnd();
        program.WaitForExit();
        Assert.False(JsonDocument.Parse(File.ReadAllText(SaveFile)).RootElement.GetProperty("isFullScreen").GetBoolean());
    }
}
