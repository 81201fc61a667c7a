/*
 * Color value tied to an illuminant, whose name serves as a color specification ID.
 */
namespace WelroLio.Core.ColorObjects
{
    public class ColorValueTristimulus : ColorValue
    {
        public IlluminantColor IlluminantColor { get; set; }
    }
}
