/*
 * Input kinds a server setting field can ask for, such as number or password.
 */
namespace AirComixPCL
{
    public enum ServerNoteKeyboardType
    {
        Default,
        Number,
        Password,
        URL,
        Boolean,
        Header,
        Email,
    }
}
