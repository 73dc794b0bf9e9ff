/*
 * Abstracts localized text lookup, the default language number and date formatting for
 * LocalizationHelper.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Helpers;

public interface ILocalizationService
{
        string GetLocalizedText(string key);
        int SelectedLanguage();
        string GetLocalizedDated(DateTime date, string format) => date.ToString(format);
}
