/*
 * Immutable values that make up a rich presence status: an optional timer given as a string with a
 * count direction, optional party details, and the runtime instance tying them to a definition and
 * state text.
 */
namespace SolmeNex.Platform.Core
{
    public readonly struct RichPresenceTimestamp
    {
        /// <summary>
        /// Kept as a string; nothing here parses its format.
        /// </summary>
        public string                    timestamp { get; }
        public RichPresenceTimestampType type      { get; }

        public RichPresenceTimestamp(string timestamp, RichPresenceTimestampType type)
        {
            this.timestamp = timestamp;
            this.type      = type;
        }
    }

    public readonly struct PartyInfo
    {
        public uint currentUsers { get; }
        public uint maxUsers { get; }
        public string groupId { get; }
        public string joinKey { get; }

        public PartyInfo(uint currentUsers, uint maxUsers, string groupId, string joinKey)
        {
            this.currentUsers = currentUsers;
            this.maxUsers = maxUsers;
            this.groupId = groupId;
            this.joinKey = joinKey;
        }
    }

    public readonly struct RichPresenceRuntimeInstance
    {
        /// <summary>
        /// The definition supplies the id, activity and image ids; state is a separate string.
        /// </summary>
        public IRichPresenceDefinition definition { get; }
        public string state { get; }

        /// <summary>
        /// Null means the status carries no party or no timer.
        /// </summary>
        public PartyInfo? partyInfo { get; }
        public RichPresenceTimestamp? timestamp { get; }

        public RichPresenceRuntimeInstance(
            IRichPresenceDefinition definition,
            string state,
            PartyInfo? partyInfo,
            RichPresenceTimestamp? timestamp
        )
        {
            this.definition = definition;
            this.state = state;
            this.partyInfo = partyInfo;
            this.timestamp = timestamp;
        }
    }
}
