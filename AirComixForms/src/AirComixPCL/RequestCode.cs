/*
 * Integer request codes numbered 1 to 6, each value distinct.
 */
namespace AirComixPCL
{
    public class RequestCode
    {
        public const int BookActivity = 1;
        public const int OAuthActivity = 2;
        public const int ServerAddActivity = 3;
        public const int DropboxLogin = 4;
        public const int GoogleLogin = 5;
        public const int Permission = 6;
    }
}
