// Stand-in for the generated CxF3 XML bindings.
using System;

namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class RM200 : CxfElement, IDisposable
    {
        internal static readonly XNamespace Ns = "http://colorexchangeformat.com/CxF-RM200-Matches-1.0";

        public RM200() : base(new XElement(Ns + "RM200"), "Fandecks", "Matches")
        {
        }

        public void assign_Fandecks(Fandecks fandecks) => Assign(fandecks);

        public void assign_Matches(Matches matches) => Assign(matches);

        public string to_XML() => Element.ToString();

        public void Dispose() => Element = null;
    }
}
