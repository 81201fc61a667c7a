// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.v3
{
    public class ColorSpecification : CxfElement
    {
        public ColorSpecification(string id) : base(new XElement(CxF.Ns + "ColorSpecification", new XAttribute("Id", id)), "Id")
        {
        }
    }
}
