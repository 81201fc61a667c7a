// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Notes_Color_inner_Color : CxfElement
    {
        public Notes_Color_inner_Color(XElement element) : base(element)
        {
        }

        public uint size_Note() => Count("Note");

        public Notes_Color_inner_Color_Note get_Note(uint index) => new Notes_Color_inner_Color_Note(Item("Note", index));
    }
}
