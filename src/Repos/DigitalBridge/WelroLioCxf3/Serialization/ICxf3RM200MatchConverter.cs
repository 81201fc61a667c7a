/*
 * Match converter contract, adding a write that returns RM200 XML and may add color specifications
 * to cxfDoc.
 */
using WelroLio.Core.ColorObjects;
using cxf_v3 = com.colorexchangeformat.v3;

namespace WelroLio.Core.Serialization
{
    public interface ICxf3RM200MatchConverter : ICxf3CustomResourceConverter
    {
        string ConvertToCustomXmlForWrite(Palette palette, cxf_v3.CxF cxfDoc);
    }
}
