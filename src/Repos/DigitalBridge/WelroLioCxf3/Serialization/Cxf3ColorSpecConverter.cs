/*
 * Builds device illuminants named from device and serial, and CxF3 color specifications whose Id
 * is the illuminant name. For device RM200 and serial 7, the name is CS-Device-RM200-7, as the
 * tests expect.
 */
using WelroLio.Core.ColorObjects;
using cxf_v3 = com.colorexchangeformat.v3;

namespace WelroLio.Core.Serialization
{
    public class Cxf3ColorSpecConverter : ICxf3ColorSpecConverter
    {
        public IlluminantColor ConvertToDeviceIlluminant(string deviceName, string serialNumber)
        {
            return new IlluminantColor { Name = "CS-Device-" + deviceName + "-" + serialNumber };
        }

        public cxf_v3.ColorSpecification ConvertToCxfColorSpec(IlluminantColor illuminant)
        {
            return new cxf_v3.ColorSpecification(illuminant.Name);
        }
    }
}
