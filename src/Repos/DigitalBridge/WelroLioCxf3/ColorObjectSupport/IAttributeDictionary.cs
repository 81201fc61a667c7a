/*
 * Typed attribute lookup; AttributeDictionary implements it by checking the stored value's type.
 */
namespace WelroLio.Core.ColorObjectSupport
{
    public interface IAttributeDictionary
    {
        bool TryGetValue<T>(string name, out T value);
    }
}
