/*
 * Contract a platform backend fulfils: its name, key and vendor, the signed-in user and
 * entitlements, a per-frame Tick, the app version, and rich presence that can be set, cleared or
 * read back as a destination; it is also disposable.
 */
using System;

namespace SolmeNex.Platform.Core
{
    public interface IPlatform : IDisposable
    {
        string                displayName  { get; }
        string                key          { get; }
        Vendor                vendor       { get; }
        IPlatformUser         user         { get; }
        IPlatformEntitlements entitlements { get; }

        /// <summary>
        /// Carries a rich presence definition and a state string, the same pair that GetDestination
        /// returns.
        /// </summary>
        event Action<IRichPresenceDefinition, string> destinationRequestedEvent;

        void Tick(float deltaTime);

        string GetAppVersion();

        void SetRichPresenceStatus(RichPresenceRuntimeInstance status);
        void ClearRichPresenceStatus();

        (IRichPresenceDefinition definition, string state) GetDestination();
    }
}
