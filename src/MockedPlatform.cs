using System;
using System.Threading.Tasks;

namespace SolmeNex.Platform.Core
{
    public class MockedPlatform : IPlatform, IPlatformInternal
    {
        /// <summary>
        /// Both stay null until InitializeAsync runs, so user and entitlements read null on a
        /// platform not built through the factory.
        /// </summary>
        private MockedPlatformUser _user;
        private MockedEntitlements _entitlements;

        /// <summary>
        /// Virtual, so a subclass can present a different name, key, vendor or services.
        /// </summary>
        public virtual string           displayName     => "Mocked Platform";
        public virtual string           key             => "mock";
        public virtual Vendor           vendor          => Vendor.Unknown;
        public virtual IPlatformUser    user            => _user;
        public virtual IPlatformEntitlements entitlements => _entitlements;

        public event Action<IRichPresenceDefinition, string> destinationRequestedEvent;

        Task IPlatformInternal.InitializeAsync(PlatformInitParams initParams)
        {
            _user = new MockedPlatformUser(initParams);
            _entitlements = new MockedEntitlements(initParams);
            return Task.CompletedTask;
        }

        public void Dispose()
        {

        }

        public void Tick(float deltaTime)
        {
            
        }

        public string GetAppVersion()
        {
            return string.Empty;
        }

        public void SetRichPresenceStatus(RichPresenceRuntimeInstance status)
        {
        }
        public void ClearRichPresenceStatus()
        {
        }


        public (IRichPresenceDefinition definition, string state) GetDestination()
        {
            // A null definition and state mean no destination.
            return (null, null);
        }
    }
}
