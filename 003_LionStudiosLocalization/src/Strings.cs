using System;
using System.Collections.Generic;
using UnityEngine;

namespace LionStudios.Localization
{
    [Serializable]
    public class Strings : MonoBehaviour
    {
        /// <summary>
        /// One static reference, so the static Get and Parse entry points can reach one component's
        /// settings.
        /// </summary>
        private static Strings strings;

        [SerializeField]
        [Tooltip("Enable to override device language with languageOverride.")]
        private bool overrideDeviceLanguage;

        /// <summary>
        /// Matches the default of the ParseStringsFile resourceFileName parameter; keep the two in
        /// step when renaming.
        /// </summary>
        private static string stringsResourceFileName = "Strings";

        /// <summary>
        /// Static, so every Strings instance shares one keyword-to-translation table.
        /// </summary>
        private static Dictionary<string, string> translations = new Dictionary<string, string>();

        [SerializeField]
        private SystemLanguage languageOverride = SystemLanguage.English;

        [SerializeField]
        private List<SystemLanguage> availableLanguages;

        /// <summary>
        /// All three Chinese variants are listed by default, since unifying may map any of them to
        /// another.
        /// </summary>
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
        /// Both column indices start at -1 as a not-yet-set marker, which no valid array index can
        /// equal.
        /// </summary>
        private int idIdx = -1;

        private int translationIdx = -1;

        public static Strings Instance
        {
            get
            {
                return null;
            }
        }

        public List<SystemLanguage> CapslockBlackList
        {
            get
            {
                return null;
            }
        }

        private void Awake()
        {
        }

        public static string Get(string keyword)
        {
            return null;
        }

        private string GetImpl(string keyword)
        {
            return null;
        }

        /// <summary>
        /// Takes the resource name as a parameter, so files other than "Strings" can be loaded.
        /// </summary>
        public static void ParseStringsFile(List<SystemLanguage> expectedLanguages, string resourceFileName = "Strings")
        {
        }

        private void ParseStringsFileImpl(TextAsset dataset)
        {
        }

        private void SetIndicies(string[] headerRow, SystemLanguage deviceLanguage)
        {
        }

        private SystemLanguage UnifyChineseLanguageDesignations(SystemLanguage language)
        {
            return default(SystemLanguage);
        }

        private string FormatKey(string rawKey)
        {
            return null;
        }

        public static bool CheckIfEnglish()
        {
            return default(bool);
        }

        public static bool CheckIfNotCapsLockText()
        {
            return default(bool);
        }
    }
}
