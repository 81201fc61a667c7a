// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3Fandeck
{
    public class Identification : CxfElement
    {
        public Identification(XElement element) : base(element)
        {
        }

        public string Name => Get("Name");
        public string Edition => Get("Edition");
        public string Version => Get("Version");
        public string Supplier => Get("Supplier");
        public string GUID => Get("GUID");

        public bool isset_Edition() => Edition != null;
        public bool isset_Version() => Version != null;
        public bool isset_Supplier() => Supplier != null;
        public bool isset_GUID() => GUID != null;
    }
}
