/*
 * Runs the platform layer end to end from a console. A factory type checked against
 * IPlatformFactory is instantiated and asked to build the platform from init params holding a
 * logger, two achievement ids and four product definitions. The program then prints the platform,
 * the user and each listed product, registers a fifth product and lists again, and finally sets
 * and clears a rich presence status. CreateAsync must finish before any platform member is used,
 * and the platform is disposed when Main returns.
 */
using AYellowpaper.SerializedCollections;
using SolmeNex.Platform.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolmeNex.Platform.Example
{
    /// <summary>
    /// The caller's own logger, handed to the platform through the init params.
    /// </summary>
    class ConsoleLogger : IPlatformLogger
    {
        public void LogVerbose(string message)   => Console.WriteLine($"[verbose] {message}");
        public void LogInfo(string message)      => Console.WriteLine($"[info] {message}");
        public void LogWarning(string message)   => Console.WriteLine($"[warning] {message}");
        public void LogError(string message)     => Console.WriteLine($"[error] {message}");
        /// <summary>
        /// Sensitive messages are printed like every other level, so whatever the platform logs
        /// here ends up in plain console output.
        /// </summary>
        public void LogSensitive(string message) => Console.WriteLine($"[sensitive] {message}");
    }

    /// <summary>
    /// A rich presence definition of the caller's own, built in code.
    /// </summary>
    class InMenuPresence : IRichPresenceDefinition
    {
        public string id           => "in_menu";
        public string activity     => "Browsing the menu";
        public string imageIdSmall => "menu_small";
        public string imageIdLarge => "menu_large";

        /// <summary>
        /// Builds a fresh snapshot on each call, pairing this definition with the shown state text,
        /// party details and a count-up timestamp.
        /// </summary>
        public RichPresenceRuntimeInstance CreateRuntime()
        {
            return new RichPresenceRuntimeInstance(this, "Main menu", new PartyInfo(1, 4, "group", "join"),
                new RichPresenceTimestamp("0", RichPresenceTimestampType.countup));
        }
    }

    static class Program
    {
        /// <summary>
        /// Gives a definition only a Meta vendor id. A null children argument becomes an empty
        /// list, so a definition never carries a null child list. Ownership defaults to Self.
        /// </summary>
        static ProductDefinition Define(string id, string metaId, List<ProductDefinition> children = null,
            OwnershipRequirement ownershipRequirement = OwnershipRequirement.Self)
        {
            var idForVendor = new SerializedDictionary<Vendor, string> { [Vendor.Meta] = metaId };
            return new ProductDefinition(id, idForVendor, children ?? new List<ProductDefinition>(), ownershipRequirement);
        }

        static async Task Main()
        {
            // The assignment turns the Type into an AssignableOf, which throws ArgumentException
            // for a type that does not implement IPlatformFactory. Activator then needs a
            // parameterless constructor on that type.
            AssignableOf<IPlatformFactory> factoryType = typeof(MockedPlatformFactory);
            var factory = (IPlatformFactory)Activator.CreateInstance(factoryType);

            // The DLC definitions are kept in variables because the same instances are listed on
            // their own and as the bundle's children. Per the tests, a child that is not
            // registered itself makes the listing throw.
            var dlcA = Define("dlc_a", "1001");
            var dlcB = Define("dlc_b", "1002");
            var initParams = new PlatformInitParams
            {
                logger                   = new ConsoleLogger(),
                achievementIdDefinitions = new HashSet<string> { "first_win", "collector" },
                productDefinitions       = new List<IProductDefinition>
                {
                    Define("game", "1000"),
                    dlcA,
                    dlcB,
                    Define("bundle", "1003", new List<ProductDefinition> { dlcA, dlcB }, OwnershipRequirement.AllChildren),
                },
            };

            using var platform = await factory.CreateAsync(initParams);
            Console.WriteLine($"Platform: {platform.displayName} (key {platform.key}, vendor {platform.vendor}), factory {factoryType}");
            Console.WriteLine($"User: {platform.user.displayName}, locale {platform.user.GetLocale()}");
            Console.WriteLine($"Achievements: {string.Join(", ", platform.user.GetAllAchievementIds())}");

            foreach (var product in await platform.entitlements.GetAllProductsAsync())
            {
                Console.WriteLine($"Product {product.id}: vendor id {product.idForVendor}, {product.dlcInstallStatus}, owned {product.owned}, children {product.children.Count}");
            }

            // Per the tests, the next listing holds the earlier products plus the new one, so the
            // printed count goes from four to five.
            platform.entitlements.RegisterNewProducts(new[] { Define("soundtrack", "1004") });
            Console.WriteLine($"Products after registering one more: {(await platform.entitlements.GetAllProductsAsync()).Count}");

            // The platform gets the snapshot from CreateRuntime of a new InMenuPresence. Clearing
            // comes before the platform is disposed at the end of Main.
            platform.SetRichPresenceStatus<InMenuPresence>();
            Console.WriteLine("Rich presence set, then cleared");
            platform.ClearRichPresenceStatus();
        }
    }
}
