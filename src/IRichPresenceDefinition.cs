/*
 * Rich presence definition: an id, activity text and two image ids, plus a factory for its runtime
 * status value.
 */
namespace SolmeNex.Platform.Core
{
    public interface IRichPresenceDefinition
    {
        string id           { get; }
        string activity     { get; }
        string imageIdSmall { get; }
        string imageIdLarge { get; }

        RichPresenceRuntimeInstance CreateRuntime();
    }
}
