/*
 * Contract for looking up a CultureInfo by name.
 */
using System.Globalization;

namespace WelroLio.UI.Controls
{
    public interface ICultureUtility
    {
        CultureInfo GetCulture(string name);
    }
}
