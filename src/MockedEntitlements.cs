/*
 * Stands in for a store's entitlement service by turning the configured product definitions into
 * Product objects that are all owned and installed, keyed by the Meta vendor id. The list is built
 * on the first GetAllProductsAsync call and cached; RegisterNewProducts appends definitions and
 * drops the cache so the next call rebuilds. Building runs two passes: validate each definition
 * and create its Product, then link each Product to the already-built Products of its children.
 */
using AYellowpaper.SerializedCollections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;

namespace SolmeNex.Platform.Core
{
    public class MockedEntitlements : IPlatformEntitlements
    {
        /// <summary>
        /// Vendor whose id every definition must provide, and that id must parse as a uint.
        /// </summary>
        const Vendor                  VENDOR           = Vendor.Meta;
        private IPlatformLogger       logger;
        private List<IProductDefinition> productDefinitions;

        private List<Product> productInstances;

        public MockedEntitlements(PlatformInitParams initParams)
        {
            logger = initParams.logger;

            // Copied into a new list so later appends stay inside this object; null definitions
            // give an empty list.
            productDefinitions = initParams.productDefinitions?.ToList() ?? new List<IProductDefinition>();
        }

        /// <summary>
        /// No await occurs here, so the method completes synchronously and any exception is stored
        /// in the returned task rather than thrown at the call.
        /// </summary>
        public async Task<IReadOnlyList<Product>> GetAllProductsAsync()
        {
            if (this.productInstances != null)
            {
                return this.productInstances;
            }

            // Built in a local list and cached only once complete, so bad definitions throw on
            // every call.
            var    productInstances = new List<Product>(productDefinitions.Count());
            var    seenIds         = new HashSet<string>();
            uint   ownedCount      = 0;
            uint   installedCount  = 0;

            foreach (var productDefinition in productDefinitions)
            {
                // Two definitions with the same id fail the whole build.
                if (seenIds.Contains(productDefinition.id))
                {
                    throw new System.Exception(
                        $"Entitlement definition with id {productDefinition.id} has a duplicate definition. Check your Entitlement Definitions."
                    );
                }

                if (!productDefinition.idForVendor.TryGetValue(VENDOR, out var productIdForVendor))
                {
                    throw new System.Exception($"Entitlement Definition with id {productDefinition.id} did not contain ID(s) for {VENDOR}");
                }

                // The vendor id is only checked as a uint; the Product keeps the original string.
                if (!uint.TryParse(productIdForVendor, out _))
                {
                    throw new System.ArgumentException(
                        $"Could not convert Entitlement vendor id {productIdForVendor} to an uint. Check the Definition."
                    );
                }

                bool owned = true;
                if (owned)
                {
                    ownedCount++;
                }
                bool downloading    = false;
                bool installed      = true;

                if (installed )
                {
                    installedCount++;
                }

                // With installed fixed to true, the status chosen here is always Installed.
                InstallStatus dlcInstallStatus = installed  ? InstallStatus.Installed :
                                                 downloading ? InstallStatus.Downloading : InstallStatus.NotInstalled;
                productInstances.Add(new Product(productDefinition, productIdForVendor, dlcInstallStatus, owned));
                seenIds.Add(productDefinition.id);
            }

            // Linking waits for the first pass so any child in the list can be found whatever its
            // position.
            foreach (var product in productInstances)
            {
                var children = new List<Product>(product.definition.children.Count());

                foreach (var child in product.definition.children)
                {
                    if (child == null)
                    {
                        logger.LogWarning(
                            $"Product with ID {product.id} had a null child defined. Check your definition"
                        );
                        continue;
                    }

                    // First throws if a child id matches no built product, so every child must
                    // also be a top-level definition; the matching Product object is shared, not
                    // copied.
                    var childProduct = productInstances.Where(x => x.id == child.id).First();
                    children.Add(childProduct);
                }

                product.SetChildren(children);
            }

            logger.LogVerbose($"Found {seenIds.Count()} entitlements, of which {installedCount} were installed and {ownedCount} were owned (may exclude bundles).");
            this.productInstances = productInstances;
            return productInstances;
        }

        public void RegisterNewProducts(IEnumerable<IProductDefinition> productDefinitions)
        {
            // Lists already returned keep the old Products; only later calls see the rebuilt set.
            productInstances = null;
            this.productDefinitions.AddRange(productDefinitions);
        }

    }
}
