/*
 * Mirrors the Java magick/ColorspaceType constants as C# compile-time ints. Each Register
 * attribute ties a constant to its Java field name. The constants are declared alphabetically, not
 * by value, and the 22 values are distinct and cover 0 through 21 with no gaps. Since they are
 * const, callers compile the numbers into their own code.
 */
namespace Magick
{
	[global::Android.Runtime.Register ("magick/ColorspaceType", DoNotGenerateAcw=true)]
	public abstract class ColorspaceType : global::Java.Lang.Object
	{
		/// <summary>
		/// Declaration order is alphabetical, so look up a value by name rather than by position;
		/// for example, CMYK is 12 while the next entry, GRAY, is 2.
		/// </summary>
		[global::Android.Runtime.Register ("CMYKColorspace")]
		public const int CMYKColorspace = (int) 12;

		[global::Android.Runtime.Register ("GRAYColorspace")]
		public const int GRAYColorspace = (int) 2;

		[global::Android.Runtime.Register ("HSBColorspace")]
		public const int HSBColorspace = (int) 14;

		[global::Android.Runtime.Register ("HSLColorspace")]
		public const int HSLColorspace = (int) 15;

		[global::Android.Runtime.Register ("HWBColorspace")]
		public const int HWBColorspace = (int) 16;

		[global::Android.Runtime.Register ("LABColorspace")]
		public const int LABColorspace = (int) 5;

		[global::Android.Runtime.Register ("LogColorspace")]
		public const int LogColorspace = (int) 21;

		[global::Android.Runtime.Register ("OHTAColorspace")]
		public const int OHTAColorspace = (int) 4;

		[global::Android.Runtime.Register ("Rec601LumaColorspace")]
		public const int Rec601LumaColorspace = (int) 17;

		[global::Android.Runtime.Register ("Rec601YCbCrColorspace")]
		public const int Rec601YCbCrColorspace = (int) 18;

		[global::Android.Runtime.Register ("Rec709LumaColorspace")]
		public const int Rec709LumaColorspace = (int) 19;

		[global::Android.Runtime.Register ("Rec709YCbCrColorspace")]
		public const int Rec709YCbCrColorspace = (int) 20;

		[global::Android.Runtime.Register ("RGBColorspace")]
		public const int RGBColorspace = (int) 1;

		/// <summary>
		/// The C# name starts with a capital S, but the Register attribute keeps the lowercase Java
		/// field name sRGBColorspace, so the two names differ only in case.
		/// </summary>
		[global::Android.Runtime.Register ("sRGBColorspace")]
		public const int SRGBColorspace = (int) 13;

		[global::Android.Runtime.Register ("TransparentColorspace")]
		public const int TransparentColorspace = (int) 3;

		[global::Android.Runtime.Register ("UndefinedColorspace")]
		public const int UndefinedColorspace = (int) 0;

		[global::Android.Runtime.Register ("XYZColorspace")]
		public const int XYZColorspace = (int) 6;

		[global::Android.Runtime.Register ("YCbCrColorspace")]
		public const int YCbCrColorspace = (int) 7;

		[global::Android.Runtime.Register ("YCCColorspace")]
		public const int YCCColorspace = (int) 8;

		[global::Android.Runtime.Register ("YIQColorspace")]
		public const int YIQColorspace = (int) 9;

		[global::Android.Runtime.Register ("YPbPrColorspace")]
		public const int YPbPrColorspace = (int) 10;

		[global::Android.Runtime.Register ("YUVColorspace")]
		public const int YUVColorspace = (int) 11;

		/// <summary>
		/// Internal constructor on an abstract class: no instances, and no subclasses outside this
		/// assembly.
		/// </summary>
		internal ColorspaceType ()
		{
		}
	}
}
