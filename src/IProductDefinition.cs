/*
 * Describes a product: a shared id, a store-specific id per Vendor, child products, and the rule
 * that decides ownership from those children.
 */
using AYellowpaper.SerializedCollections;
using System.Collections.Generic;

namespace SolmeNex.Platform.Core
{
    public interface IProductDefinition
    {
        string                               id                   { get; }
        SerializedDictionary<Vendor, string> idForVendor          { get; }
        IEnumerable<IProductDefinition>      children             { get; }
        OwnershipRequirement                 ownershipRequirement { get; }
    }
}
