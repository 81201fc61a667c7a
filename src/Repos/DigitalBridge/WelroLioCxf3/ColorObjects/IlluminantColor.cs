/*
 * Named illuminant; Name doubles as the CxF3 color specification ID.
 */
namespace WelroLio.Core.ColorObjects
{
    public class IlluminantColor
    {
        public string Name { get; set; }
    }
}
