/*
 * Shared constants, here a twenty-second limit for web requests.
 */
namespace SolmeNex.Platform.Core
{
    static class Defines
    {
        public const uint TIMEOUT_WEBREQUEST_SECONDS = 20;
    }
}
