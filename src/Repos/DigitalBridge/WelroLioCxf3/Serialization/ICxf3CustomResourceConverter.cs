/*
 * Contract for converters of one CxF3 custom-resource namespace; ConvertReadColorValue may replace
 * the value, even with null.
 */
using WelroLio.Core.ColorObjects;

namespace WelroLio.Core.Serialization
{
    public interface ICxf3CustomResourceConverter
    {
        string SupportedNamespace { get; }
        FileCustomResourceTypes SupportedWriteType { get; }
        void ConvertReadColorValue(ref ColorValue colorValue);
        void ConvertFromCustomXmlForRead(string cxfCustomXml, Palette palette);
    }
}
