// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Notes : CxfElement
    {
        public Notes(XElement element) : base(element)
        {
        }

        public string lang => Get("lang");

        public uint size_Color() => Count("Color");

        public Notes_Color get_Color(uint index) => new Notes_Color(Item("Color", index));
    }
}
