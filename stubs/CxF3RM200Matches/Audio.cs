// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class Audio : CxfElement
    {
        public Audio() : base(new XElement(RM200.Ns + "Audio"), "Source")
        {
        }

        public elmx_error set_Source(string value) => Set("Source", value);
    }
}
