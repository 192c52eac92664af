/*
 * Loads a CSV text asset from Resources into a shared lookup from normalized ID to one language
 * column's text, and answers lookups through a lazily created singleton. The first access to
 * Instance creates a GameObject whose Awake registers the component and parses the default file;
 * ParseStringsFile can parse again with a given language list. The language is the inspector
 * override or the device language, with plain Chinese optionally mapped to simplified, and the
 * caps-lock checks use the same language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace LionStudios.Localization
{
    [Serializable]
    public class Strings : MonoBehaviour
    {
        private static Strings strings;

        [SerializeField]
        [Tooltip("Enable to override device language with languageOverride.")]
        private bool overrideDeviceLanguage;

        private static string stringsResourceFileName = "Strings";

        /// <summary>
        /// Static and never cleared, so entries from earlier parses stay unless a later row with
        /// the same key overwrites them.
        /// </summary>
        private static Dictionary<string, string> translations = new Dictionary<string, string>();

        [SerializeField]
        private SystemLanguage languageOverride = SystemLanguage.English;

        [SerializeField]
        private List<SystemLanguage> availableLanguages;

        [SerializeField]
        private List<SystemLanguage> capslockBlackList = new List<SystemLanguage>
        {
            SystemLanguage.Chinese,
            SystemLanguage.ChineseTraditional,
            SystemLanguage.ChineseSimplified
        };

        [SerializeField]
        [Tooltip("Enable to unify Chinese language settings that use the same system. Used when locale IDs are being ignored.")]
        private bool unifyChineseLanguages = true;

        /// <summary>
        /// Column indexes into the header row, set by SetIndicies; -1 means the column was not
        /// found.
        /// </summary>
        private int idIdx = -1;

        private int translationIdx = -1;

        public static Strings Instance
        {
            get
            {
                if (strings == null)
                {
                    // AddComponent runs Awake, which assigns strings before this getter returns
                    // it.
                    new GameObject("Strings").AddComponent<Strings>();
                }
                return strings;
            }
        }

        public List<SystemLanguage> CapslockBlackList
        {
            get
            {
                return capslockBlackList;
            }
        }

        // The override where it is enabled, else the device's language.
        private SystemLanguage Language
        {
            get
            {
                return UnifyChineseLanguageDesignations(overrideDeviceLanguage ? languageOverride : Application.systemLanguage);
            }
        }

        private void Awake()
        {
            strings = this;
            ParseStringsFileImpl(Resources.Load<TextAsset>(stringsResourceFileName));
        }

        public static string Get(string keyword)
        {
            return Instance.GetImpl(keyword);
        }

        private string GetImpl(string keyword)
        {
            // Keys are trimmed and lowercased on both sides, so " Play " finds a row with ID
            // "play"; a miss returns the keyword unchanged.
            return translations.TryGetValue(FormatKey(keyword), out string translation) ? translation : keyword;
        }

        public static void ParseStringsFile(List<SystemLanguage> expectedLanguages, string resourceFileName = "Strings")
        {
            Instance.availableLanguages = expectedLanguages;
            Instance.ParseStringsFileImpl(Resources.Load<TextAsset>(resourceFileName));
        }

        private void ParseStringsFileImpl(TextAsset dataset)
        {
            if (dataset == null)
            {
                Debug.LogWarning("Strings file not found");
                return;
            }
            // Splits a row at the commas outside double quotes.
            string[][] rows = dataset.text.Split('\n').Where(row => row.Trim().Length > 0)
                .Select(row => Regex.Split(row, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)").Select(cell => cell.Trim().Trim('"')).ToArray()).ToArray();
            // The first non-blank line is the header; blank lines were dropped, and the quotes
            // wrapping each cell were trimmed off.
            SetIndicies(rows[0], Language);
            if (idIdx == -1 || translationIdx == -1)
            {
                Debug.LogWarning("Strings file has no ID or English column");
                return;
            }
            foreach (string[] row in rows.Skip(1))
            {
                // A later row with the same normalized ID replaces an earlier one.
                translations[FormatKey(row[idIdx])] = row[translationIdx];
            }
        }

        private void SetIndicies(string[] headerRow, SystemLanguage deviceLanguage)
        {
            idIdx = Array.IndexOf(headerRow, "ID");
            // Example: with French in availableLanguages and a French device, the column headed
            // "French" is used; a language missing from the list or the header falls back to the
            // "English" column.
            translationIdx = availableLanguages != null && availableLanguages.Contains(deviceLanguage) ? Array.IndexOf(headerRow, deviceLanguage.ToString()) : -1;
            if (translationIdx == -1)
            {
                translationIdx = Array.IndexOf(headerRow, SystemLanguage.English.ToString());
            }
        }

        private SystemLanguage UnifyChineseLanguageDesignations(SystemLanguage language)
        {
            // Maps the generic Chinese designation to ChineseSimplified so it matches that column
            // header.
            return unifyChineseLanguages && language == SystemLanguage.Chinese ? SystemLanguage.ChineseSimplified : language;
        }

        private string FormatKey(string rawKey)
        {
            return rawKey.Trim().ToLowerInvariant();
        }

        public static bool CheckIfEnglish()
        {
            return Instance.Language == SystemLanguage.English;
        }

        public static bool CheckIfNotCapsLockText()
        {
            // True when the active language is blacklisted, e.g. any Chinese variant in the
            // default list.
            return Instance.capslockBlackList.Contains(Instance.Language);
        }
    }
}
