/*
 * Android helpers for e-mail, the clipboard and text encodings, plus NumericSort, a comparer that
 * orders embedded numbers by value and punctuation by a fixed table. NumericSort walks both
 * strings with StringPointer cursors. It reads digit runs with GetNumberPart and NumberStrToInt64,
 * and compares all other characters with CompareChar.
 */
namespace Melvibex.PCLController
{
	using System;
	using System.Text;

	using Android.Content;
	using Android.Net;
	using Android.OS;
	using Android.Text;

	using Application = Android.App.Application;

	public class PCLUtilAndroid : IPCLUtil
	{
		public void SendMail(string to, string body)
		{
			var emailIntent = new Intent(Intent.ActionSendto);
			emailIntent.SetData(Android.Net.Uri.Parse("mailto:" + to));

			if (!string.IsNullOrWhiteSpace(body))
				emailIntent.PutExtra(Intent.ExtraText, body);
			// Any failure to start the chooser is ignored.
			try
			{
				var intent = Intent.CreateChooser(emailIntent, "Send email using...");
                // NewTask is needed because the activity is started from the application context
                // rather than from an activity.
                intent.SetFlags(ActivityFlags.NewTask);
				Application.Context.StartActivity(intent);
			}
			catch (Exception)
			{
			}
		}

		[Obsolete("deprecated")]
		public void CopyToClipboard(string text)
		{
			var sdk = Build.VERSION.SdkInt;

			// Before Honeycomb only the old text clipboard exists. Later versions set a plain-text
			// ClipData labelled text.
			if (sdk < BuildVersionCodes.Honeycomb) {
				var clipboard = (Android.Text.ClipboardManager) Application.Context.GetSystemService(Android.Content.Context.ClipboardService);
				clipboard.Text = text;
			} else {
				var clipboard = (Android.Content.ClipboardManager) Application.Context.GetSystemService(Android.Content.Context.ClipboardService);   
				var clip = Android.Content.ClipData.NewPlainText ("text", text);
				clipboard.PrimaryClip = clip;
			}
		}
			
		public Encoding GetEncoding(int codePage)
		{
			return Encoding.GetEncoding(codePage);
		}
			
		/// <summary>
		/// A mutable cursor over a string. The ++ operator advances the same instance in place, and
		/// the bool conversion stays true until the end. The char conversion gives '\0' past the
		/// end, so IsDigit tests stop there, and the string conversion yields the remaining text.
		/// </summary>
		public class StringPointer {
			private string str;
			private int index = 0;
			public StringPointer(string str) {
				this.str = str;
			}

			public int Length 
			{
				get { return str.Length - index; }
			}

			public static StringPointer operator ++(StringPointer item)
			{
				item.index++;
				return item;
			}

			public static implicit operator bool (StringPointer p) {
				return p.index < p.str.Length;
			}

			public static implicit operator char (StringPointer p) {
				return (p.index < p.str.Length) ? p.str[p.index] : (char)0;
			}

			public static implicit operator string (StringPointer p) {
				return p.index > 0 ? p.str.Substring (p.index) : p.str;
			}

			public char this[int i]
			{
				// Reads the character i places ahead of the cursor; reading past the end throws.
				get { return str[index+i]; }
			}
		}

		/// <summary>
		/// Punctuation in ascending sort order. WeightOfChar turns a position into a 1-based weight
		/// so that 0 can mean the character is not in the table.
		/// </summary>
		char[] weightTable = new char[] { '\'',' ','!','"','#','$','%','&','(',')','*',',','.','/',':',';','?','@','[','\\',']','^','_','{','}','+','<','=','>','-'}; 	//存放标点顺序数组

		/// <summary>
		/// Returns -1, 0 or 1, and digits sort before other characters. Digit runs compare by
		/// value: in a2 against a10 the a's match, then 2 &lt; 10, so the result is -1. Equal
		/// values of different lengths put the longer, zero-padded run first, so 007 comes before
		/// 7.
		/// </summary>
		public int NumericSort(string a,string b)
		{
			StringPointer pa = new StringPointer(a);
			StringPointer pb = new StringPointer(b);

			// If either string is empty it sorts before the other one, and two empty strings are
			// equal.
			if (!pa || !pb)
				return pa ? 1 : (pb ? -1 : 0);
			while (pa) {   // http://www.codeproject.com/Articles/3642/String-Sorting-Made-Simple-Punctuations-Considered	
				if (!pb)
					return 1;
				if (char.IsDigit(pa)) {
					if (!char.IsDigit(pb))
						return -1;
					string strnuma = GetNumberPart(pa);
					string strnumb = GetNumberPart(pb);
					long numa = NumberStrToInt64(strnuma);
					long numb = NumberStrToInt64(strnumb);
					if (numa < numb)
						return -1;
					if (numa > numb)
						return 1;
					if (strnuma.Length != strnumb.Length)
						return strnuma.Length > strnumb.Length ? -1:1;

					// Skips the rest of both digit runs. The first digit of pa is passed before
					// the loops, while the first digit of pb is stepped over by its loop.
					pa++;
					while (char.IsDigit(pa)) pa++;
					while (char.IsDigit(pb)) pb++;

					continue;
				}
				if (char.IsDigit (pb))
					return 1;

				int ret = CompareChar(pa, pb);
				if (ret > 0) return 1;
				if (ret < 0) return -1;
				pa++;
				pb++;
			}
			// a ended while b still has characters, so a sorts first.
			if (pb) return -1;
			return 0;
		}
		private string GetNumberPart(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in text)
			{ 
				//依次取出
				if (!char.IsDigit(c)) break;
				sb.Append(c);    //只保留数字
			}  
			return sb.ToString();
		}
		//只有26<<64 = 1.8*10^19 
		private long NumberStrToInt64(string str)
		{  
			long result = 0;
			foreach (char c in str) {
				result = result * 10 + (c - '0');
			}
			return result;
		}

		private int WeightOfChar(char ch) {
			for(var i=0; i<weightTable.Length; i++) {
				if(weightTable[i] == ch)
					return i+1; 
			}
			return 0;
		}
		private int WeightCompareChar(char a,char b)
		{
			int weighta = WeightOfChar(a); 		//得到顺序 第几位
			int weightb = WeightOfChar(b); 		//得到顺序 第几位
			// If either character is not in the table, the weights give no order and CompareChar
			// decides instead. For two table characters, space (weight 2) sorts before hyphen
			// (weight 30).
			if (weighta == 0 || weightb == 0)
				return 0;
			return weighta - weightb; 		//返回其顺序位置的差
		}
		private int CompareChar(char a, char b) {
			var r = WeightCompareChar(a, b);
			if(r != 0) return r;
			// Letters, and any pair where a character is not in the table, compare
			// case-insensitively in the invariant culture. So A and a tie, and the loop moves on.
			return string.Compare(a.ToString(), b.ToString(), StringComparison.InvariantCultureIgnoreCase);
		}
	}
}
