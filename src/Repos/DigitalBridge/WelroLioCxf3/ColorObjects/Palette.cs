/*
 * Named collection of colors with nested attributes. Name has a private setter, so only SetName
 * changes it, and SetName ignores isUserChange and sets the name.
 */
using System.Collections.Generic;
using WelroLio.Core.ColorObjectSupport;

namespace WelroLio.Core.ColorObjects
{
    public class Palette : IAttributeContainer
    {
        public string Name { get; private set; }
        public string ObjectId { get; set; }
        public AttributeDictionary Attributes { get; } = new AttributeDictionary();
        public List<Color> Colors { get; } = new List<Color>();

        public void SetName(string name, bool isUserChange)
        {
            Name = name;
        }
    }
}
