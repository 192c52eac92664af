/*
 * Swaps the sibling Text's contents for their Strings translation once, keyed by keyword or, when
 * that is empty, by the current text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LionStudios.Localization
{
    public class LocalizeText : MonoBehaviour
    {
        private void Start()
        {
            Localize();
        }

        public void Localize()
        {
            // Without this guard, a second call with no keyword would look up the already
            // translated text as its key.
            if (_Localized)
            {
                return;
            }
            Text text = gameObject.GetComponent<Text>();
            text.text = Strings.Get(string.IsNullOrEmpty(keyword) ? text.text : keyword);
            _Localized = true;
        }

        [SerializeField]
        [Tooltip("The keyword to use in the translated strings file. When left empty, uses the object's current text contents as the keyword.")]
        private string keyword;

        private bool _Localized;
    }
}
