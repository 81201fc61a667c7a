// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class Matches : CxfElement
    {
        public Matches() : base(new XElement(RM200.Ns + "Matches"))
        {
        }

        public elmx_error append_Match() => Append("Match");

        public Match back_Match() => new Match(Items("Match").Last());
    }
}
