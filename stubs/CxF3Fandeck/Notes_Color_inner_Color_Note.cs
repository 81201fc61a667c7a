// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Notes_Color_inner_Color_Note : CxfElement
    {
        public Notes_Color_inner_Color_Note(XElement element) : base(element)
        {
        }

        public string Kind => Get("Kind");
        public string Note => Element.Value;

        public bool isset_Note() => !Element.IsEmpty;
    }
}
