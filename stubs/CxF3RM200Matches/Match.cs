// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class Match : CxfElement
    {
        public Match(XElement element) : base(element, "Date", "Device")
        {
        }

        public elmx_error set_Date(c_datetime value) => Set("Date", value);

        public elmx_error set_Text(string value) => Set("Text", value);

        public void assign_Audio(Audio value) => Assign(value);

        public void assign_Color(Color value) => Assign(value);

        public void assign_Device(Device value) => Assign(value);
    }
}
