/*
 * Asset base for rich presence definitions; subclasses decide how CreateRuntime builds the status
 * value from these fields.
 */
using UnityEngine;

namespace SolmeNex.Platform.Core
{
    public abstract class RichPresenceDefinitionSO : ScriptableObject, IRichPresenceDefinition
    {
        [SerializeField] private string _id;
        [SerializeField] private string _activity;
        /// <summary>
        /// Public as well as serialized, so code can write the image ids directly.
        /// </summary>
        [SerializeField] public  string _imageIdSmall;
        [SerializeField] public  string _imageIdLarge;

        public string id => _id;
        public string activity => _activity;
        public string imageIdSmall => _imageIdSmall;
        public string imageIdLarge => _imageIdLarge;

        public abstract RichPresenceRuntimeInstance CreateRuntime();
    }
}
