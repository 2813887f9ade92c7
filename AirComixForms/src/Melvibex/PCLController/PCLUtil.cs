/*
 * Mixed helpers: platform calls through the IRealDevice service, a cached legacy text encoding
 * chosen from the UI language, query-string parsing, the app's sort comparison and a few platform
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Melvibex.PCLController
{
	/// <summary>
	/// Util.
	/// </summary>
	public static class PCLUtil
	{
		/// <summary>
		/// The signal key.
		/// </summary>
		public const string SignalKey = "PCLUtilSignalKey";

		/// <summary>
		/// The signal value.
		/// </summary>
		public const string SignalValue = "PCLUtilSignalValue";

		/// <summary>
		/// The signal arguments.
		/// </summary>
		public const string SignalArgs = "PCLUtilSignalArgs";

		/// <summary>
		/// The button clicked key.
		/// </summary>
		public const string ButtonClicked = "PCLUtilSignalButtonClicked";


		public static void SendMail(string to, string body)
		{
			DependencyService.Get<IRealDevice>().SendMail(to, body);
		}

        public static void SendSignal(string name, string arg = null)
        {
        }

        /// <summary>
        /// -1 means not yet computed. 0 means no encoding applies or the lookup failed, and
        /// GetSupportedEncoding then returns null. The result is kept, so a later culture change is
        /// ignored.
        /// </summary>
        static int supportedCodePage = -1;
        static Encoding supportedEncoding;
        public static Encoding GetSupportedEncoding()
        {
            if (supportedCodePage == -1)
            {
                try
                {
                    supportedCodePage = GetCodePage();
                    if (supportedCodePage != 0)
                    {
                        supportedEncoding = GetEncoding(supportedCodePage);
                    }
                }
                catch(Exception)
                {
                    supportedCodePage = 0;
                }
            }
            return supportedEncoding;
        }

        public static int GetCodePage()
        {
            string lang = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // Returns a fixed code page for each listed UI language; any other language gives 0.
            if (lang == "ko")
                return 949;
            if (lang == "ja")
                return 932;
            if (lang == "zh")
            {
                var name = System.Globalization.CultureInfo.CurrentUICulture.Name;
                // Compares the last two characters of the culture name, so "zh-CN" picks 936 and
                // "zh-TW" picks 950.
                if (name.Substring(name.Length - 2) == "CN")
                {
                    return 936;
                }
                return 950;
            }
            return 0;
        }

        public static Encoding GetEncoding(int codePage)
        {
            return DependencyService.Get<IRealDevice>().GetEncoding(codePage);
        }

        public static int NumericSort(string a, string b)
        {
            // App 내에서 사용하는 정렬 방식
            return NumericSorter.Sort(a, b);
        }

        public static string GetTypeName(Type type)
        {
            // Keeps the type name and the assembly name and drops the rest: "Ns.Foo, App,
            // Version=..." gives "Ns.Foo, App".
            return type.AssemblyQualifiedName.Split(',')[0] + "," + type.AssemblyQualifiedName.Split(',')[1];
        }

		public static void CopyToClipboard(string text)
		{  // Xamarin.Essentials 1.3.1
            Clipboard.SetTextAsync(text);
        }

		public static List<KeyValuePair<string, string>> ParseQueryString(string queryString)
		{
			var result = new List<KeyValuePair<string, string>>();
			foreach (var item in queryString.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Empty parts are removed, so "a=" and "=b" are dropped while "a=b=c" gives a and
				// "b=c". Values are not URL-decoded, and repeated keys stay in order.
				var pair = item.Split(new char[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries);
				if (pair.Length == 2)
				{
					result.Add(new KeyValuePair<string, string>(pair[0], pair[1]));
				}
			}
			return result;
		}

        public static string ParseQueryString(string url, string target)
        {
            if(string.IsNullOrWhiteSpace(url))
            {
                return null;
            }
            // ?를 찾는다
            int count = 0;
            foreach(var i in url)
            {
                if(i == '?')
                {
                    break;
                }
                ++count;
            }

            // ?가 없으면 널을 리턴한다
            if (count == url.Length)
            {
                return null;
            }

            // ?를 찾았으면 ?를 빼낸다
            string queryString = url.Substring(count + 1);
            // ?만 있고 파라메터가 없으면 널
            if(string.IsNullOrWhiteSpace(queryString))
            {
                return null;
            }

            foreach (var item in queryString.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // =가 있느냐?
                var pair = item.Split(new char[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (pair.Length != 2)
                {
                    continue;
                }

                // Case-sensitive ordinal match where the first hit wins: "x?a=1&b=2" with target
                // "b" gives "2".
                if (pair[0] == target)
                {
                    return pair[1];
                }
            }

            return null;
        }

        public static bool IsAndroid()
        {
            return isAndroid;
        }

        /// <summary>
        /// Computed once, when the class is initialized.
        /// </summary>
        static bool isAndroid = Device.RuntimePlatform == Device.Android;

        public static bool CheckFreespace(long size)
        {
            // Strictly greater, so free space exactly equal to size counts as not enough.
            return DependencyService.Get<IRealDevice>().GetFreespace() > size;
        }

        public static void SupressWarning(this Task task)
        {
            // Necessary when you explicitly want to suppress "unwaited task" warnings
        }
	}
}
