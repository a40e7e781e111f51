/*
 * Creates a MockedPlatform and runs its internal initialization before handing it out, so the
 * returned platform already has a user and entitlements.
 */
using System.Threading.Tasks;
namespace SolmeNex.Platform.Core
{
    public class MockedPlatformFactory : IPlatformFactory
    {
        public static async Task<IPlatform> CreateAsync(PlatformInitParams initParams)
        {
            var platform = new MockedPlatform();
            await (platform as IPlatformInternal).InitializeAsync(initParams);
            return platform;
        }

        /// <summary>
        /// The interface form forwards to the static method.
        /// </summary>
        Task<IPlatform> IPlatformFactory.CreateAsync(PlatformInitParams initParams) => CreateAsync(initParams);
    }
}
