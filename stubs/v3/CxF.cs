// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.v3
{
    public class CxF : CxfElement
    {
        internal static readonly XNamespace Ns = "http://colorexchangeformat.com/CxF3-core";

        public CxF() : base(new XElement(Ns + "CxF", new XElement(Ns + "Resources")))
        {
        }

        public Resources Resources => new Resources(Child("Resources"));
    }
}
