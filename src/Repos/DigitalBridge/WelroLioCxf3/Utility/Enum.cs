/*
 * Typed wrapper over System.Enum.GetName, which returns null for undefined values.
 */
namespace WelroLio.Core.Utility
{
    public static class Enum<T> where T : struct, System.Enum
    {
        public static string GetName(T value)
        {
            return System.Enum.GetName(value);
        }
    }
}
