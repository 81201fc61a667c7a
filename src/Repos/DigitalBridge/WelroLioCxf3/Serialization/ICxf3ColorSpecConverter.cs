/*
 * Makes device illuminants and turns illuminants into CxF3 color specifications.
 */
using WelroLio.Core.ColorObjects;
using cxf_v3 = com.colorexchangeformat.v3;

namespace WelroLio.Core.Serialization
{
    public interface ICxf3ColorSpecConverter
    {
        IlluminantColor ConvertToDeviceIlluminant(string deviceName, string serialNumber);
        cxf_v3.ColorSpecification ConvertToCxfColorSpec(IlluminantColor illuminant);
    }
}
