/*
 * Nested string-keyed attribute store. TryGetValue<T> succeeds only when the key exists and its
 * value is a T; otherwise it returns false and default. GetAttributes returns the child dictionary
 * under a name, creating and storing an empty one when the key is missing or holds a value of
 * another type, which it then overwrites.
 */
using System.Collections.Generic;

namespace WelroLio.Core.ColorObjectSupport
{
    public class AttributeDictionary : Dictionary<string, object>, IAttributeDictionary
    {
        public bool TryGetValue<T>(string name, out T value)
        {
            object stored;
            var found = base.TryGetValue(name, out stored) && stored is T;
            value = found ? (T) stored : default(T);
            return found;
        }

        public AttributeDictionary GetAttributes(string name)
        {
            AttributeDictionary attributes;
            if (!TryGetValue(name, out attributes))
                this[name] = attributes = new AttributeDictionary();
            return attributes;
        }
    }
}
