// Stand-in for the Unity engine (UnityEngine), which no registry here serves: only the members
// that src/ uses, so that the library builds and runs outside the engine.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// The device languages that LocaleHelper maps.
    /// </summary>
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch,
        English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic,
        Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
        Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Hindi, Unknown,
    }

    public static class Application
    {
        /// <summary>
        /// The machine's language, read from the current UI culture: the English name of its
        /// neutral culture, less spaces and brackets, matched to an enum name; Unknown where none
        /// matches.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                while (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture))
                {
                    culture = culture.Parent;
                }

                var name = culture.EnglishName.Replace(" ", "").Replace("(", "").Replace(")", "");
                return Enum.TryParse(name, out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }
    }

    /// <summary>
    /// Base of asset-backed objects; the engine's serialization is not rebuilt.
    /// </summary>
    public class ScriptableObject
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenu : Attribute
    {
        public string menuName { get; set; }
    }
}
