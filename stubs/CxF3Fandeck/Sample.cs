// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Sample : CxfElement
    {
        public Sample(XElement element) : base(element)
        {
        }

        public string ColorId => Get("ColorId");
        public string ObjectId => Get("ObjectId");

        public bool isset_ObjectId() => ObjectId != null;
    }
}
