/*
 * Enumerations shared by the platform layer: install state and ownership rules for products, the
 * direction of a rich presence timer, user age bands, and the store vendor.
 */
namespace SolmeNex.Platform.Core
{
    public enum InstallStatus
    {
        NotInstalled = 0,
        Downloading  = 1,
        Installed    = 2,
    }

    public enum OwnershipRequirement
    {
        Self        = 0,
        AnyChildren = 1,
        AllChildren = 2,
    }

    public enum RichPresenceTimestampType
    {
        countdown = 0,
        countup   = 1,
    }

    public enum UserAgeCategory
    {
        Unknown = 0,
        Child   = 1,
        Teen    = 2,
        Adult   = 3,
    }

    /// <summary>
    /// Stored as a byte; a product definition's per-vendor ids are keyed by this value.
    /// </summary>
    public enum Vendor : byte
    {
        Unknown = 0,
        Valve   = 1,
        Meta    = 2,
        Sony    = 3,
    }
}
