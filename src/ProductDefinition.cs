/*
 * In-code product definition: the constructor stores the given id, vendor-id map, child list and
 * ownership rule, and read-only properties expose them through IProductDefinition.
 */
using AYellowpaper.SerializedCollections;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SolmeNex.Platform.Core
{
    [Serializable]
    public class ProductDefinition : IProductDefinition
    {
        private string _id;
        private SerializedDictionary<Vendor, string> _idForVendor;
        private List<ProductDefinition> _children;
        private OwnershipRequirement _ownershipRequirement;

        public string id => _id;
        public SerializedDictionary<Vendor, string> idForVendor => _idForVendor;
        /// <summary>
        /// A List&lt;ProductDefinition&gt; converts to IEnumerable&lt;IProductDefinition&gt;
        /// through interface covariance, so callers see the children only as a sequence.
        /// </summary>
        public IEnumerable<IProductDefinition> children => _children;
        public OwnershipRequirement ownershipRequirement => _ownershipRequirement;

        public ProductDefinition(string id, SerializedDictionary<Vendor, string> idForVendor, List<ProductDefinition> children, OwnershipRequirement ownershipRequirement)
        { 
            _id = id;
            _idForVendor = idForVendor;
            _children = children;
            _ownershipRequirement = ownershipRequirement;
        }
    }
}
