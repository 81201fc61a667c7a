/*
 * Fan-deck converter contract; it adds no members to the base contract.
 */
namespace WelroLio.Core.Serialization
{
    public interface ICxf3FanDeckConverter : ICxf3CustomResourceConverter
    {
    }
}
