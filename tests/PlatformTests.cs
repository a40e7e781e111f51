/*
 * Exercises the mocked platform through its public interfaces with xUnit. Create builds a
 * MockedPlatform through MockedPlatformFactory, always with the same two achievement ids and a
 * RecordingLogger whose lines the tests search for expected levels and text. Define makes product
 * definitions with an optional Meta id and children, so faulty catalogs can be built. The tests
 * cover the factory type check, product linking, caching and errors, bundle ownership, registering
 * products, locale fallback, tokens, achievements, rich presence and the exception types. xUnit
 * builds a new class instance per test, so each test starts with an empty log.
 */
using AYellowpaper.SerializedCollections;
using SolmeNex.Platform.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SolmeNex.Platform.Core.Tests
{
    /// <summary>
    /// Records what the platform logs, one "level: message" line each.
    /// </summary>
    class RecordingLogger : IPlatformLogger
    {
        /// <summary>
        /// Read directly by assertions, which match a level prefix such as "warning: " and then
        /// part of the message.
        /// </summary>
        public readonly List<string> lines = new List<string>();

        public void LogVerbose(string message)   => lines.Add($"verbose: {message}");
        public void LogInfo(string message)      => lines.Add($"info: {message}");
        public void LogWarning(string message)   => lines.Add($"warning: {message}");
        public void LogError(string message)     => lines.Add($"error: {message}");
        public void LogSensitive(string message) => lines.Add($"sensitive: {message}");
    }

    /// <summary>
    /// Notes each snapshot it builds, so a test can see that a new instance was asked.
    /// </summary>
    class NotingPresence : IRichPresenceDefinition
    {
        /// <summary>
        /// Static, so it is shared by every instance and test; the rich presence test clears it
        /// before acting and then expects exactly one entry.
        /// </summary>
        public static readonly List<RichPresenceRuntimeInstance> created = new List<RichPresenceRuntimeInstance>();

        public string id           => "noting";
        public string activity     => "testing";
        public string imageIdSmall => null;
        public string imageIdLarge => null;

        public RichPresenceRuntimeInstance CreateRuntime()
        {
            // No party info; the countdown timestamp "42" is what the rich presence test reads
            // back from the snapshot.
            var instance = new RichPresenceRuntimeInstance(this, "state", null, new RichPresenceTimestamp("42", RichPresenceTimestampType.countdown));
            created.Add(instance);
            return instance;
        }
    }

    public class PlatformTests
    {
        readonly RecordingLogger logger = new RecordingLogger();

        /// <summary>
        /// A null metaId gives an empty vendor map, used for the missing Meta id case. Children
        /// keep any null entries, so a null child reaches the platform.
        /// </summary>
        static ProductDefinition Define(string id, string metaId, OwnershipRequirement ownershipRequirement = OwnershipRequirement.Self, params ProductDefinition[] children)
        {
            var idForVendor = metaId == null ? new SerializedDictionary<Vendor, string>() : new SerializedDictionary<Vendor, string> { [Vendor.Meta] = metaId };
            return new ProductDefinition(id, idForVendor, children.ToList(), ownershipRequirement);
        }

        /// <summary>
        /// Takes a params collection of List type. No arguments give an empty list and several
        /// definitions are gathered into a new list. A single list passed as is goes straight to
        /// the platform, which the register test relies on.
        /// </summary>
        Task<IPlatform> Create(params List<IProductDefinition> definitions)
        {
            IPlatformFactory factory = new MockedPlatformFactory();
            return factory.CreateAsync(new PlatformInitParams
            {
                logger                   = logger,
                productDefinitions       = definitions,
                achievementIdDefinitions = new HashSet<string> { "first_win", "collector" },
            });
        }

        [Fact]
        public async Task CreatePlatform_ThroughFactory_BuildsUserAndEntitlementsFromInitParams()
        {
            var platform = await Create(Define("game", "1000"));

            Assert.IsType<MockedPlatform>(platform);
            Assert.Equal(new[] { "first_win", "collector" }, platform.user.GetAllAchievementIds());
            Assert.Equal("game", Assert.Single(await platform.entitlements.GetAllProductsAsync()).id);
        }

        [Fact]
        public void AssignableOf_AcceptsImplementer_RefusesUnrelatedTypeNamingBoth()
        {
            AssignableOf<IPlatformFactory> factoryType = typeof(MockedPlatformFactory);
            Assert.Equal(typeof(MockedPlatformFactory), (Type)factoryType);

            // string does not implement IPlatformFactory, and the message must name both the
            // required interface and the refused type.
            var error = Assert.Throws<ArgumentException>(() => new AssignableOf<IPlatformFactory>(typeof(string)));
            Assert.Contains("IPlatformFactory", error.Message);
            Assert.Contains("String", error.Message);
        }

        [Fact]
        public async Task ListProducts_LinksLaterChild_SkipsNullChildWithWarning_AndCaches()
        {
            var dlc    = Define("dlc", "1001");
            // The bundle comes before its child dlc and also holds a null child, so linking has to
            // find a product defined later and skip the null.
            var bundle = Define("bundle", "1002", OwnershipRequirement.AllChildren, dlc, null);
            var platform = await Create(bundle, dlc);

            var products = await platform.entitlements.GetAllProductsAsync();

            Assert.Equal(new[] { "bundle", "dlc" }, products.Select(x => x.id));
            // A product's idForVendor is the Meta id string from its definition: 1002 for the
            // bundle, 1001 for the dlc.
            Assert.Equal(new[] { "1002", "1001" }, products.Select(x => x.idForVendor));
            Assert.All(products, x => Assert.Equal(InstallStatus.Installed, x.dlcInstallStatus));
            Assert.All(products, x => Assert.True(x.owned));
            // The bundle's only child must be the very Product listed for dlc. The null child
            // leaves a warning naming the bundle, two entitlements are logged at verbose, and a
            // second call returns the same cached list.
            Assert.Same(products[1], Assert.Single(products[0].children));
            Assert.Contains(logger.lines, x => x.StartsWith("warning: ") && x.Contains("bundle"));
            Assert.Contains(logger.lines, x => x.StartsWith("verbose: Found 2 entitlements"));
            Assert.Same(products, await platform.entitlements.GetAllProductsAsync());
        }

        [Theory]
        [InlineData("duplicate id")]
        [InlineData("missing Meta id")]
        [InlineData("vendor id not a number")]
        [InlineData("unregistered child")]
        public async Task ListProducts_BadDefinition_ThrowsOnEveryCall(string fault)
        {
            // Each fault sits next to a valid product a: a repeated id, a definition without a
            // Meta id, the vendor id -5 counted as not a number, or a child c that is never
            // registered itself.
            List<IProductDefinition> definitions = fault switch
            {
                "duplicate id"           => [Define("a", "1"), Define("a", "2")],
                "missing Meta id"        => [Define("a", "1"), Define("b", null)],
                "vendor id not a number" => [Define("a", "1"), Define("b", "-5")],
                _                        => [Define("a", "1"), Define("b", "2", OwnershipRequirement.AnyChildren, Define("c", "3"))],
            };
            // Creating the platform succeeds even with a bad catalog. The fault shows only when
            // products are listed, and the second call must throw again rather than return a
            // cached result.
            var platform = await Create(definitions);

            await Assert.ThrowsAnyAsync<Exception>(() => platform.entitlements.GetAllProductsAsync());
            await Assert.ThrowsAnyAsync<Exception>(() => platform.entitlements.GetAllProductsAsync());
        }

        /// <summary>
        /// Rows trace the rule with one owned and one unowned child. Self ignores the children and
        /// uses the own flag (false). AnyChildren is true from the owned child despite a false own
        /// flag. AllChildren is false from the unowned child though the own flag is true.
        /// AllChildren with no children falls back to the own flag (true).
        /// </summary>
        [Theory]
        [InlineData(OwnershipRequirement.Self,        false, true,  false)]
        [InlineData(OwnershipRequirement.AnyChildren, false, true,  true)]
        [InlineData(OwnershipRequirement.AllChildren, true,  true,  false)]
        [InlineData(OwnershipRequirement.AllChildren, true,  false, true)]
        public void BundleOwnership_FollowsRequirement_OrOwnFlagWithoutChildren(OwnershipRequirement requirement, bool selfOwned, bool withChildren, bool expected)
        {
            var children = new List<Product>();
            if (withChildren)
            {
                children.Add(ChildProduct("owned", true));
                children.Add(ChildProduct("unowned", false));
            }
            // SetChildren is always called before owned is read, with an empty list when there are
            // no children, as ChildProduct also does for leaves.
            var bundle = new Product(Define("bundle", "1", requirement), "1", InstallStatus.Installed, selfOwned);
            bundle.SetChildren(children);

            Assert.Equal(expected, bundle.owned);
        }

        static Product ChildProduct(string id, bool owned)
        {
            var product = new Product(Define(id, "2"), "2", InstallStatus.Installed, owned);
            product.SetChildren(new List<Product>());
            return product;
        }

        [Fact]
        public async Task RegisterNewProducts_NextListingHoldsEarlierAndNew_CallersListUnchanged()
        {
            var given    = new List<IProductDefinition> { Define("game", "1000") };
            var platform = await Create(given);
            // Listing first means the register call follows a cached listing, which the next
            // listing must still extend.
            await platform.entitlements.GetAllProductsAsync();

            platform.entitlements.RegisterNewProducts(new[] { Define("dlc", "1001") });

            Assert.Equal(new[] { "game", "dlc" }, (await platform.entitlements.GetAllProductsAsync()).Select(x => x.id));
            // The platform must not add the registered definition to the caller's list.
            Assert.Single(given);
        }

        [Theory]
        [InlineData("de-DE", "de_DE")]
        [InlineData("sw-KE", "en_US")]
        public async Task Locale_FollowsUiCulture_FallsBackToEnUs(string culture, string expected)
        {
            var platform = await Create();
            // The UI culture is saved and restored in finally so the change cannot leak into other
            // tests on the thread.
            var previous = CultureInfo.CurrentUICulture;
            try
            {
                // de-DE is expected as de_DE with an underscore. sw-KE is Swahili, which has no
                // SystemLanguage member, and is expected to fall back to en_US.
                CultureInfo.CurrentUICulture = new CultureInfo(culture);
                Assert.Equal(expected, platform.user.GetLocale());
            }
            finally
            {
                CultureInfo.CurrentUICulture = previous;
            }
        }

        [Fact]
        public async Task User_AccessTokenIsEmpty_AndLoggedAtVerbose()
        {
            var platform = await Create();

            // The mocked token is an empty string, and fetching it leaves a verbose log line.
            Assert.Equal(string.Empty, await platform.user.GetAccessTokenAsync());
            Assert.Contains(logger.lines, x => x.StartsWith("verbose: "));
            // The cross-platform token task is only checked to be incomplete right after the call;
            // it is never awaited.
            Assert.False(platform.user.GetXPlatformAccessTokenAsync().IsCompleted);
        }

        [Fact]
        public async Task Achievements_UnlockIsAccepted_MockedUserReportsNoneUnlocked()
        {
            var platform = await Create();

            // Unlocking must not throw, yet the mocked user still reports the achievement locked
            // and none unlocked.
            platform.user.UnlockAchievement("first_win");

            Assert.False(await platform.user.IsAchievementUnlockedAsync("first_win"));
            Assert.Empty(await platform.user.GetUnlockedAchievementIdsAsync());
        }

        [Fact]
        public async Task RichPresence_SetStatusOfT_AsksNewDefinitionForSnapshot()
        {
            var platform = await Create();
            // Clears the shared static list so only snapshots made by this test are counted.
            NotingPresence.created.Clear();

            platform.SetRichPresenceStatus<NotingPresence>();
            platform.ClearRichPresenceStatus();

            // Exactly one snapshot: setting the status built one through CreateRuntime, and
            // clearing built none.
            var snapshot = Assert.Single(NotingPresence.created);
            Assert.Equal("state", snapshot.state);
            Assert.Equal("42", snapshot.timestamp?.timestamp);
        }

        [Fact]
        public void PlatformErrors_CarryMessageAndInnerException()
        {
            var inner = new InvalidOperationException("cause");
            // Each platform exception type takes a message and an inner exception, and both must
            // come back unchanged.
            Exception[] errors =
            {
                new PlatformInitFailedException("init", inner),
                new PlatformMissingDependenciesException("dependencies", inner),
                new PlatformPotentialPiracyException("piracy", inner),
                new PlatformRequiresAppRestartException("restart", inner),
            };

            Assert.Equal(new[] { "init", "dependencies", "piracy", "restart" }, errors.Select(x => x.Message));
            Assert.All(errors, x => Assert.Same(inner, x.InnerException));
        }
    }
}
