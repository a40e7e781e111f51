/*
 * Runtime product built from a definition: it holds the vendor id, install status and its own
 * ownership flag, and links to child Products set after construction. Ownership is computed on
 * each read, recursing through the children.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolmeNex.Platform.Core
{
    public class Product
    {
        private IProductDefinition _definition;
        private List<Product> _children;

        public readonly string                idForVendor;
        public readonly InstallStatus         dlcInstallStatus;
        private readonly bool                 _selfOwned;

        public string                id                   => _definition.id;
        public OwnershipRequirement ownershipRequirement => _definition.ownershipRequirement;

        internal IProductDefinition definition => _definition;

        public IReadOnlyList<Product> children => _children;

        public bool owned
        {
            get
            {
                // _children is null until SetChildren runs and Count() on null throws, so owned is
                // only readable after linking; with no children the product's own flag decides.
                if (_children.Count() == 0)
                {
                    return _selfOwned;
                }

                // For a bundle with two children, one owned: AnyChildren gives true, AllChildren
                // gives false, and Self ignores the children.
                return ownershipRequirement switch
                {
                    OwnershipRequirement.Self => _selfOwned,
                    OwnershipRequirement.AnyChildren => _children.Any(x => x.owned),
                    OwnershipRequirement.AllChildren => _children.All(x => x.owned),
                    _ => throw new System.NotImplementedException(),
                };
            }
        }

        internal Product(IProductDefinition definition, string idForVendor, InstallStatus dlcInstallStatus, bool selfOwned)
        {
            _definition = definition;

            this.idForVendor     = idForVendor;
            this.dlcInstallStatus= dlcInstallStatus;
            _selfOwned             = selfOwned;
        }

        internal void SetChildren(List<Product> children)
        {
            _children = children;
        }
    }
}
