/*
 * Builds and initializes a platform asynchronously from the init parameters.
 */
using System.Threading.Tasks;

namespace SolmeNex.Platform.Core
{
    public interface IPlatformFactory
    {
        Task<IPlatform> CreateAsync(PlatformInitParams initParams);
    }
}
