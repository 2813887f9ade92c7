/*
 * Contract for assorted helpers: encoding lookup by code page, a string comparison returning int
 * for sorting, clipboard copy and mail sending.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public interface IPCLUtil
    {
        Encoding GetEncoding(int codePage);
        int NumericSort(string a, string b);
        void CopyToClipboard(string text);
        void SendMail(string to, string body);
    }
}
