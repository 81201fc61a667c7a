// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Supplements : CxfElement
    {
        public Supplements(XElement element) : base(element)
        {
        }

        public CustomColorNotes CustomColorNotes => new CustomColorNotes(Child("CustomColorNotes"));

        public bool isset_CustomColorNotes() => Child("CustomColorNotes") != null;
    }
}
