/*
 * Initialization hook whose member is internal, so only this assembly can call it.
 */
using System.Threading.Tasks;

namespace SolmeNex.Platform.Core
{
    public interface IPlatformInternal
    {
        internal Task InitializeAsync(PlatformInitParams initParams);
    }
}
