// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Page : CxfElement
    {
        public Page(XElement element) : base(element)
        {
        }

        public uint size_Sample() => Count("Sample");

        public Sample get_Sample(uint index) => new Sample(Item("Sample", index));
    }
}
