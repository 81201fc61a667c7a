/*
 * Looks up a culture by name among all cultures the runtime knows, ignoring case, and returns null
 * when none matches, as for xx-nowhere in the tests.
 */
using System;
using System.Globalization;
using System.Linq;

namespace WelroLio.UI.Controls
{
    public class CultureUtility : ICultureUtility
    {
        public CultureInfo GetCulture(string name)
        {
            return CultureInfo.GetCultures(CultureTypes.AllCultures)
                              .FirstOrDefault(culture => string.Equals(culture.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
