/*
 * Static logging entry points; WriteObject serializes the target through JsonHelper and passes
 * WriteLog the text in the form "name = json".
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public static class PCLLogger
    {
        public static void WriteLog(string text, params object[] args)
        {
        }

        public static void WriteObject(string nameOfTarget, object target)
        {
            WriteLog("{0} = {1}", nameOfTarget, JsonHelper.ToJsonString(target));
        }
    }
}
