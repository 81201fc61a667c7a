// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.v3
{
    public class Resources : CxfElement
    {
        public Resources(XElement element) : base(element)
        {
        }

        public ColorSpecificationCollection ColorSpecificationCollection => new ColorSpecificationCollection(Child("ColorSpecificationCollection"));

        public bool isset_ColorSpecificationCollection() => Child("ColorSpecificationCollection") != null;

        public void assign_ColorSpecificationCollection(ColorSpecificationCollection value) => Assign(value);
    }
}
