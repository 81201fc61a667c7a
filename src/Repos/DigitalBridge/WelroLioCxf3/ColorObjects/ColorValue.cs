/*
 * Empty base type for color values; ColorValueTristimulus adds an illuminant.
 */
namespace WelroLio.Core.ColorObjects
{
    public class ColorValue
    {
    }
}
