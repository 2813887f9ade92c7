/*
 * BoxDataSource reuses WebDavDataSource unchanged and adds no members of its own.
 */
namespace AirComixPCL
{
public class BoxDataSource : WebDavDataSource
{
}
}
