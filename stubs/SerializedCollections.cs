// Stand-in for the AYellowpaper.SerializedCollections package, which no registry here serves:
// outside the Unity inspector its dictionary is a plain dictionary.
using System.Collections.Generic;

namespace AYellowpaper.SerializedCollections
{
    public class SerializedDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
