// Stand-in for the generated CxF3 XML bindings.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.colorexchangeformat.CxF3RM200Matches;

namespace com.colorexchangeformat.CxF3
{
    public abstract class CxfElement
    {
        private readonly string[] _required;

        protected CxfElement(XElement element, params string[] required)
        {
            Element = element;
            _required = required;
        }

        public XElement Element { get; protected set; }

        public bool is_occurs_ok() => _required.All(name => Get(name) != null);

        protected string Get(string name) => IsAttribute(name) ? (string) Element.Attribute(name) : (string) Child(name);

        protected elmx_error Set(string name, object value)
        {
            if (value == null)
                return elmx_error.null_value;
            if (IsAttribute(name))
                Element.SetAttributeValue(name, value);
            else
                Element.SetElementValue(Element.Name.Namespace + name, value);
            return elmx_error.ok;
        }

        protected XElement Child(string name) => Element.Element(Element.Name.Namespace + name);

        protected IEnumerable<XElement> Items(string name) => Element.Elements(Element.Name.Namespace + name);

        protected uint Count(string name) => (uint) Items(name).Count();

        protected XElement Item(string name, uint index) => Items(name).ElementAt((int) index);

        protected elmx_error Append(string name)
        {
            Element.Add(new XElement(Element.Name.Namespace + name));
            return elmx_error.ok;
        }

        protected void Assign(CxfElement item)
        {
            Child(item.Element.Name.LocalName)?.Remove();
            Element.Add(item.Element);
        }

        private static bool IsAttribute(string name) => name.EndsWith("Id") || name == "lang" || name == "Kind" || name == "Source";
    }
}
