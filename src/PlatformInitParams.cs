/*
 * Settings bag handed to the factory and read by the mocked user and entitlements: logger, product
 * and achievement definitions, rich presence destinations, and app ids.
 */
using System.Collections.Generic;

namespace SolmeNex.Platform.Core
{
    public class PlatformInitParams
    {
        public ulong appId;
        public IPlatformLogger logger;
        public IReadOnlyList<IRichPresenceDefinition> destinationDefinitions;
        public IReadOnlyList<IProductDefinition>  productDefinitions;
        public HashSet<string>                    achievementIdDefinitions;
        public string                             graphApiUrl;
        public ulong?                             graphAppId;
    }
}
