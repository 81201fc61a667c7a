// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.v3
{
    public class ColorSpecificationCollection : CxfElement
    {
        public ColorSpecificationCollection() : this(new XElement(CxF.Ns + "ColorSpecificationCollection"))
        {
        }

        public ColorSpecificationCollection(XElement element) : base(element, "ColorSpecification")
        {
        }

        public uint size_ColorSpecification() => Count("ColorSpecification");

        public void insert_ColorSpecification(uint index)
        {
            var item = new XElement(CxF.Ns + "ColorSpecification");
            if (index < size_ColorSpecification())
                Item("ColorSpecification", index).AddBeforeSelf(item);
            else
                Element.Add(item);
        }

        public void assign_ColorSpecification(uint index, ColorSpecification value) => Item("ColorSpecification", index).ReplaceWith(value.Element);
    }
}
