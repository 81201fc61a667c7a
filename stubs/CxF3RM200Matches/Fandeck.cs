// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class Fandeck : CxfElement
    {
        public Fandeck(XElement element) : base(element, "Id", "GUID", "Name")
        {
        }

        public elmx_error set_Id(string value) => Set("Id", value);

        public elmx_error set_GUID(string value) => Set("GUID", value);

        public elmx_error set_Name(string value) => Set("Name", value);

        public elmx_error set_Edition(string value) => Set("Edition", value);

        public elmx_error set_Version(string value) => Set("Version", value);

        public elmx_error set_Supplier(string value) => Set("Supplier", value);
    }
}
