/*
 * Contract with one method, GetString, that maps a String argument to a String.
 */
using System;

namespace SecurityCloudLib
{
    public interface ILocalizationManager
    {
        String GetString(String baseLanguage);
    }
}
