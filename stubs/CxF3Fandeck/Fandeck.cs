// Stand-in for the generated CxF3 XML bindings.
using System;

namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Fandeck : CxfElement, IDisposable
    {
        public Fandeck() : base(null)
        {
        }

        public Identification Identification => new Identification(Child("Identification"));

        public Pages Pages => new Pages(Child("Pages"));

        public Supplements Supplements => new Supplements(Child("Supplements"));

        public void fromString(string xml) => Element = XElement.Parse(xml);

        public bool isset_Supplements() => Child("Supplements") != null;

        public void Dispose() => Element = null;
    }
}
