// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Notes_Color : CxfElement
    {
        public Notes_Color(XElement element) : base(element)
        {
        }

        public string ColorId => Get("ColorId");

        public uint size_inner_Color() => Count("Color");

        public Notes_Color_inner_Color get_inner_Color(uint index) => new Notes_Color_inner_Color(Item("Color", index));
    }
}
