using SecurityCloudLib;

namespace DalriLin
{
    /// <summary>
    /// The program ships in one language, so each key is its own text.
    /// </summary>
    public class LocalizationManager : ILocalizationManager
    {
        public string GetString(string baseLanguage)
        {
            return baseLanguage;
        }
    }
}
