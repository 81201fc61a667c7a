// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class Fandecks : CxfElement
    {
        public Fandecks() : base(new XElement(RM200.Ns + "Fandecks"))
        {
        }

        public elmx_error append_Fandeck() => Append("Fandeck");

        public Fandeck back_Fandeck() => new Fandeck(Items("Fandeck").Last());
    }
}
