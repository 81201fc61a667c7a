// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class Device : CxfElement
    {
        public Device() : base(new XElement(RM200.Ns + "Device"), "ColorSpecificationId")
        {
        }

        public elmx_error set_ColorSpecificationId(string value) => Set("ColorSpecificationId", value);
    }
}
