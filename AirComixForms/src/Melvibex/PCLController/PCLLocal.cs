/*
 * Loads translation tables from embedded resources, one dictionary per language, then picks the
 * current language from the system UI culture. GetString looks a key up in the current language,
 * falls back to English, and finally returns the key itself. GetRawString reads one language with
 * no fallback. LoadTable(Assembly) must run first, because GetString indexes the table for the
 * current language directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text;
using System.Reflection;

namespace Melvibex.PCLController
{
	/// <summary>
	/// Local.
	/// </summary>
	public static class PCLLocal
	{
        // 번역 자원 로딩 함수
        public static void LoadTable(Assembly assembly)
        {
            var resources = assembly.GetManifestResourceNames();
            foreach (var resource in resources)
            {
                // .strings를 끝단으로 확인하고...
                // 중간에 언어코드를 추출한다.
                if (!resource.EndsWith("strings"))
                {
                    continue;
                }
                // "Strings.ko.strings" splits into three parts with language "ko". A name with a
                // namespace prefix, such as "App.Strings.ko.strings", has four parts and is
                // skipped.
                var parsedResource = resource.Split('.');
                // resource_name / language(en, ko, ...) / resource_type
                if (parsedResource.Length != 3)
                {
                    continue;
                }
                string language = parsedResource[1];
                if (string.IsNullOrWhiteSpace(language))
                    continue;

                using (Stream stream = assembly.GetManifestResourceStream(resource))
                {
                    byte[] data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);
                    string rawString = Encoding.UTF8.GetString(data, 0, data.Length);
                    var newTable = LoadTable(language, rawString);
                    if (newTable != null)
                    {
                        // A later resource for the same language replaces the earlier table. An
                        // empty or unparsable resource gives null and is skipped.
                        table[language] = newTable;
                    }
                }
            }

            // 초기단계에는 시스템 언어, 그후 CurrentLanguage프라퍼티를 통해 지원가능한 언어 리스트에서 변경한다.
            CurrentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public static string CurrentLanguage
        {
            get
            {
                return currentLanguage;
            }
            set
            {
                // 입력된 언어가 지원되는 언어와 일치하면 현재 언어를 세팅
                foreach (var key in table.Keys)
                {
                    // Matches by prefix, so "ko-KR" selects "ko". A value that matches no loaded
                    // language leaves the current one unchanged.
                    if (value.StartsWith(key))
                    {
                        currentLanguage = key;
                        return;
                    }
                }
            }
        }

        public static int SupportedLanguageCount
        {
            get
            {
                return table.Count;
            }
        }

        static List<string> supportedLanguageList;
        public static List<string> SupportedLanguageList
        {
            get
            {
                if (supportedLanguageList == null)
                {
                    // Built once on first read, so languages loaded afterwards don't appear in it.
                    supportedLanguageList = new List<string>(table.Keys);
                }
                return supportedLanguageList;
            }
        }

        public static string GetString(string key, params object[] args)
        {
            var fromTable = table[currentLanguage];
            // If target language doesn't contain the key, fall back to English.
            if (!fromTable.ContainsKey(key))
      			{
      				if (currentLanguage != "en")
      					fromTable = table["en"];
      			}

      			if (!fromTable.ContainsKey(key))
      			{
      				// An unknown key comes back as itself, so a missing translation shows up as
      				// key text.
      				return key;
      			}


            var result = fromTable[key];

            // Formatting happens only when args are given; otherwise text containing braces is
            // returned untouched.
            if (args.Length > 0)
            {
                return string.Format(result, args);
            }

            return result;
        }

        public static string GetRawString(string language, string key)
        {
            if (table.ContainsKey(language))
            {
                if (table[language].ContainsKey(key))
                {
                    return table[language][key];
                }
            }
            // Returns an empty string, not the key, when the language or the key is missing.
            return string.Empty;
        }
        #region private
        static string currentLanguage = "en";
        static Dictionary<string, Dictionary<string, string>> table = new Dictionary<string, Dictionary<string, string>>();

        static Dictionary<string, string> LoadTable(string language, string res)
        {
            Dictionary<string, string> newTable = new Dictionary<string, string>();
            // remove BOM
            res = res.Substring(1);

            // line separator is replaced with new line
            res = res.Replace("\u2028", Environment.NewLine);

            int lineIndex = 0;
            // Each entry has the form "key" = "value"; so "title" = "Hello"; gives key title and
            // value Hello.
            var separator = new string[] { "\" = \"" };
            string[] lines = res.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            while (lineIndex < lines.Length)
            {
                var line = lines[lineIndex++];
                if (string.IsNullOrWhiteSpace(line)) continue;

                // Splitting into at most two parts keeps a value that contains " = " whole.
                var array = line.Split(separator, 2, StringSplitOptions.RemoveEmptyEntries);
                if (array == null || array.Length != 2)
                    continue;

                // translate resource -> string value
                var resourceName = array[0]; // the start of resource name
                var localizedText = array[1]; // the end of resource

                // check valid resource
                if (resourceName.Length < 2 || localizedText.Length < 1)
                {
                    Console.WriteLine("wrong localization key = [{0}]",line);
                    continue;
                }

                // resourceName is clear.
                resourceName = resourceName.TrimStart('"');

                // localization resource ends with ";
                // so, search last index of "; to split resource.
                int i = localizedText.LastIndexOf("\";");
                // If the value continues on the next lines, append them until "; is found.
                while (i == -1)
                {
                    // A value spanning several lines is rebuilt with NewLine between the lines;
                    // this also restores breaks created from U+2028 above.
                    localizedText += Environment.NewLine + lines[lineIndex++];
                    // LastIndexOf keeps an earlier "; inside the value, and the substring below
                    // drops anything after the last one.
                    i = localizedText.LastIndexOf("\";");
                }
                // remove "; at the end of the value.
                localizedText = localizedText.Substring(0, i);

                if (newTable.ContainsKey(resourceName))
                {
                    // 중간에 키값이 중복된다면 그것은 버그이다.
                    Console.WriteLine("duplicated localization key = [{0}]",line);
                    // The first definition of a key wins; later ones are logged and ignored.
                    continue;
                }

                newTable.Add(resourceName, localizedText);
            }

            if (newTable.Count > 0)
            {
                return newTable;
            }
            // null tells the caller to keep no table for this language.
            return null;
        }
        #endregion
    }
}
