/*
 * Sets rich presence from a definition type: each call builds a new T and passes on its runtime
 * instance.
 */
namespace SolmeNex.Platform.Core
{
    public static class PlatformExtensions
    {
        public static void SetRichPresenceStatus<T>(this IPlatform platform) where T : class, IRichPresenceDefinition, new()
        {
            platform.SetRichPresenceStatus(new T().CreateRuntime());
        }
    }
}
