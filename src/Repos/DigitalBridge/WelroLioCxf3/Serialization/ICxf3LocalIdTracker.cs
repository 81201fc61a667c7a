/*
 * Contract for the shared local ID registry. Cxf3LocalIdTracker keys objects by type and ID, so
 * lookups must use the type given when associating.
 */
using System.Collections.Generic;

namespace WelroLio.Core.Serialization
{
    public interface ICxf3LocalIdTracker
    {
        void AssociateObjectWithId<T>(string localId, T obj);
        bool HasAssociatedObjectWithId<T>(string localId);
        T GetObject<T>(string localId);
        bool TryGetLocalId(object obj, out string localId);
        string GetLocalId(object obj);
        string GenerateNextId(string prefix);
        IEnumerable<KeyValuePair<string, T>> EnumerateObjectsOfType<T>();
    }
}
