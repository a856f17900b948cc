/*
 * Switches the active Unity Localization locale by list position: index 0 for EngON, index 1 for
 * RusON.
 */
using UnityEngine;
using UnityEngine.Localization.Settings;

public class LangController : MonoBehaviour
{
    public void EngON()
    {
        LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.Locales[0];
    }

    public void RusON()
    {
        LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.Locales[1];
    }
}
