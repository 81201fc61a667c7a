// Stand-in for the generated CxF3 XML bindings.
namespace com.colorexchangeformat.CxF3RM200Matches
{
    public enum elmx_error
    {
        ok,
        null_value
    }
}
