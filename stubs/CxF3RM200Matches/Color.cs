// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class Color : CxfElement
    {
        public Color() : base(new XElement(RM200.Ns + "Color"), "FandeckId", "ObjectId")
        {
        }

        public elmx_error set_FandeckId(string value) => Set("FandeckId", value);

        public elmx_error set_ObjectId(string value) => Set("ObjectId", value);
    }
}
