/*
 * Entitlement access: list every product as a Product, and add more definitions after startup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolmeNex.Platform.Core
{
    public interface IPlatformEntitlements
    {
        Task<IReadOnlyList<Product>> GetAllProductsAsync();

        void RegisterNewProducts(IEnumerable<IProductDefinition> productDefinitions);
    }
}
