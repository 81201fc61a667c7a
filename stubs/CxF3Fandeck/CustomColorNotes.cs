// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class CustomColorNotes : CxfElement
    {
        public CustomColorNotes(XElement element) : base(element)
        {
        }

        public uint size_Notes() => Count("Notes");

        public Notes get_Notes(uint index) => new Notes(Item("Notes", index));
    }
}
