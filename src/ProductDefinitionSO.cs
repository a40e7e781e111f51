/*
 * Product definition authored as a Unity asset; the serialized fields are filled in the Inspector
 * and exposed read-only through IProductDefinition.
 */
using AYellowpaper.SerializedCollections;
using System.Collections.Generic;
using UnityEngine;

namespace SolmeNex.Platform.Core
{
    /// <summary>
    /// Adds a Platform/Product Definition entry to the editor's asset creation menu.
    /// </summary>
    [CreateAssetMenu(menuName = "Platform/Product Definition")]
    public class ProductDefinitionSO : ScriptableObject, IProductDefinition
    {
        [SerializeField] private string                                    _id;
        [SerializeField] private SerializedDictionary<Vendor, string>      _idForVendor;
        /// <summary>
        /// Children are other assets; an empty slot comes through as null, which the mocked
        /// entitlements skip with a warning.
        /// </summary>
        [SerializeField] private List<ProductDefinitionSO>                 _children;
        [SerializeField] private OwnershipRequirement                      _ownershipRequirement;

        public string                                           id                   => _id;
        public SerializedDictionary<Vendor, string>             idForVendor          => _idForVendor;
        public IEnumerable<IProductDefinition>                  children             => _children;
        public OwnershipRequirement                             ownershipRequirement => _ownershipRequirement;
    }
}
