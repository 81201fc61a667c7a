/*
 * Exposes nested attributes through an AttributeDictionary; Palette implements it.
 */
namespace WelroLio.Core.ColorObjectSupport
{
    public interface IAttributeContainer
    {
        AttributeDictionary Attributes { get; }
    }
}
