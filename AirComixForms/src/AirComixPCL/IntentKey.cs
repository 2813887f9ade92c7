/*
 * Key name constants whose values equal their member names.
 */
namespace AirComixPCL
{
    public class IntentKey
    {
        public const string URL = "URL";
        public const string DataSource = "DataSource";
        public const string ServerNote = "ServerNote";
        public const string Root = "Root";
    }
}
