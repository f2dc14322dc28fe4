using System.Collections.Generic;
using I2.Loc;

public static class LanguageManager
{
	/// <summary>
	/// Moves to the next of the localization's languages, back to the first after the last.
	/// </summary>
	public static void SetNextLanguage()
	{
		List<string> languages = LocalizationManager.GetAllLanguages();
		int languageIndex = languages.IndexOf(LocalizationManager.CurrentLanguage);
		LocalizationManager.CurrentLanguage = languages[(languageIndex + 1) % languages.Count];
	}
}
