// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Pages : CxfElement
    {
        public Pages(XElement element) : base(element)
        {
        }

        public uint size_Page() => Count("Page");

        public Page get_Page(uint index) => new Page(Item("Page", index));
    }
}
