/*
 * Which custom resource a converter writes: fan deck or match.
 */
namespace WelroLio.Core.Serialization
{
    public enum FileCustomResourceTypes
    {
        FanDeckCustomResource,
        MatchCustomResource
    }
}
