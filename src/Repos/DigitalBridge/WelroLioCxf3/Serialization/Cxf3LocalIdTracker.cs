/*
 * Two-way registry between local ID strings and objects, kept in three collections that
 * AssociateObjectWithId updates together. These are a lookup by generic type and ID, a reverse map
 * from object reference to ID, and an insertion-ordered list used to generate new IDs and to
 * enumerate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelroLio.Core.Serialization
{
    public class Cxf3LocalIdTracker : ICxf3LocalIdTracker
    {
        /// <summary>
        /// The key includes typeof(T) from the call site, so one ID can name both a Color and a
        /// ColorSpecification, and GetObject must be called with the same T used when associating.
        /// </summary>
        private readonly Dictionary<(Type, string), object> _objectsByTypeAndId = new Dictionary<(Type, string), object>();
        /// <summary>
        /// Reference equality keeps distinct objects apart even if they compare equal; associating
        /// an object again overwrites its ID here.
        /// </summary>
        private readonly Dictionary<object, string> _localIds = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
        private readonly List<KeyValuePair<string, object>> _tracked = new List<KeyValuePair<string, object>>();

        public void AssociateObjectWithId<T>(string localId, T obj)
        {
            // Add throws ArgumentException for a repeated type and ID before the other two
            // collections are touched.
            _objectsByTypeAndId.Add((typeof(T), localId), obj);
            _localIds[obj] = localId;
            _tracked.Add(new KeyValuePair<string, object>(localId, obj));
        }

        public bool HasAssociatedObjectWithId<T>(string localId)
        {
            return _objectsByTypeAndId.ContainsKey((typeof(T), localId));
        }

        public T GetObject<T>(string localId)
        {
            // Throws KeyNotFoundException when nothing was associated under this type and ID.
            return (T) _objectsByTypeAndId[(typeof(T), localId)];
        }

        public bool TryGetLocalId(object obj, out string localId)
        {
            return _localIds.TryGetValue(obj, out localId);
        }

        public string GetLocalId(object obj)
        {
            return _localIds[obj];
        }

        /// <summary>
        /// Counts up from 1 over every tracked ID of any type: with F1 and F2 tracked, prefix F
        /// gives F3. An ID counts as taken only once it is associated, so two calls in a row return
        /// the same ID.
        /// </summary>
        public string GenerateNextId(string prefix)
        {
            var number = 1;
            while (_tracked.Any(entry => entry.Key == prefix + number))
                number++;
            return prefix + number;
        }

        public IEnumerable<KeyValuePair<string, T>> EnumerateObjectsOfType<T>()
        {
            // Filters by runtime type, unlike the typeof(T) lookup key, and keeps association
            // order.
            return _tracked.Where(entry => entry.Value is T)
                           .Select(entry => new KeyValuePair<string, T>(entry.Key, (T) entry.Value));
        }
    }
}
