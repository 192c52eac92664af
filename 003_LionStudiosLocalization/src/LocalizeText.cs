using UnityEngine;

namespace LionStudios.Localization
{
    /// <summary>
    /// Holds the lookup keyword for one text object, and a flag recording whether this component
    /// has already localized it.
    /// </summary>
    public class LocalizeText : MonoBehaviour
    {
        private void Start()
        {
        }

        public void Localize()
        {
        }

        [SerializeField]
        [Tooltip("The keyword to use in the translated strings file. When left empty, uses the object's current text contents as the keyword.")]
        private string keyword;

        private bool _Localized;
    }
}
