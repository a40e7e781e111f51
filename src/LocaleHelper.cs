/*
 * Turns Unity's reported system language into a language_REGION locale string, such as English to
 * en_US; languages without a mapping fall back to en_US.
 */
using UnityEngine;

namespace SolmeNex.Platform.Core
{
    internal static class LocaleHelper
    {
        /// <summary>
        /// Reads Application.systemLanguage on each call, so the result follows the device setting
        /// at the time of the call.
        /// </summary>
        public static string GetSystemLocale()
        {
            return ToLocale(Application.systemLanguage);
        }

        /// <summary>
        /// An extension method, so lang.ToLocale() also works; each language maps to one fixed
        /// region, for example Portuguese to pt_PT and Spanish to es_ES.
        /// </summary>
        public static string ToLocale(this SystemLanguage lang)
        {
            // Chinese and ChineseSimplified both yield zh_CN while ChineseTraditional yields
            // zh_TW; Unknown and every unlisted value take the en_US default, so the result is
            // never null.
            return lang switch
            {
                SystemLanguage.Afrikaans => "af_ZA",
                SystemLanguage.Arabic => "ar_SA",
                SystemLanguage.Basque => "eu_ES",
                SystemLanguage.Belarusian => "be_BY",
                SystemLanguage.Bulgarian => "bg_BG",
                SystemLanguage.Catalan => "ca_ES",
                SystemLanguage.Chinese => "zh_CN",
                SystemLanguage.Czech => "cs_CZ",
                SystemLanguage.Danish => "da_DK",
                SystemLanguage.Dutch => "nl_NL",
                SystemLanguage.English => "en_US",
                SystemLanguage.Estonian => "et_EE",
                SystemLanguage.Faroese => "fo_FO",
                SystemLanguage.Finnish => "fi_FI",
                SystemLanguage.French => "fr_FR",
                SystemLanguage.German => "de_DE",
                SystemLanguage.Greek => "el_GR",
                SystemLanguage.Hebrew => "he_IL",
                SystemLanguage.Hungarian => "hu_HU",
                SystemLanguage.Icelandic => "is_IS",
                SystemLanguage.Indonesian => "id_ID",
                SystemLanguage.Italian => "it_IT",
                SystemLanguage.Japanese => "ja_JP",
                SystemLanguage.Korean => "ko_KR",
                SystemLanguage.Latvian => "lv_LV",
                SystemLanguage.Lithuanian => "lt_LT",
                SystemLanguage.Norwegian => "nb_NO",
                SystemLanguage.Polish => "pl_PL",
                SystemLanguage.Portuguese => "pt_PT",
                SystemLanguage.Romanian => "ro_RO",
                SystemLanguage.Russian => "ru_RU",
                SystemLanguage.SerboCroatian => "sh_RS",
                SystemLanguage.Slovak => "sk_SK",
                SystemLanguage.Slovenian => "sl_SI",
                SystemLanguage.Spanish => "es_ES",
                SystemLanguage.Swedish => "sv_SE",
                SystemLanguage.Thai => "th_TH",
                SystemLanguage.Turkish => "tr_TR",
                SystemLanguage.Ukrainian => "uk_UA",
                SystemLanguage.Vietnamese => "vi_VN",
                SystemLanguage.ChineseSimplified => "zh_CN",
                SystemLanguage.ChineseTraditional => "zh_TW",
                SystemLanguage.Hindi => "hi_IN",
                SystemLanguage.Unknown => "en_US",
                _ => "en_US" // Default to en_US for unsupported languages
            };
        }
    }
}
