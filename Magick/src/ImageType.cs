namespace Magick {
	using System;
	using System.Diagnostics.CodeAnalysis;

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='ImageType']"
	[global::Android.Runtime.Register ("magick/ImageType", DoNotGenerateAcw=true)]
	public abstract partial class ImageType : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='BilevelType']"
		[global::Android.Runtime.Register ("BilevelType")]
		public const int BilevelType = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='ColorSeparationMatteType']"
		[global::Android.Runtime.Register ("ColorSeparationMatteType")]
		public const int ColorSeparationMatteType = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='ColorSeparationType']"
		[global::Android.Runtime.Register ("ColorSeparationType")]
		public const int ColorSeparationType = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='GrayscaleMatteType']"
		[global::Android.Runtime.Register ("GrayscaleMatteType")]
		public const int GrayscaleMatteType = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='GrayscaleType']"
		[global::Android.Runtime.Register ("GrayscaleType")]
		public const int GrayscaleType = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='OptimizeType']"
		[global::Android.Runtime.Register ("OptimizeType")]
		public const int OptimizeType = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='PaletteMatteType']"
		[global::Android.Runtime.Register ("PaletteMatteType")]
		public const int PaletteMatteType = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='PaletteType']"
		[global::Android.Runtime.Register ("PaletteType")]
		public const int PaletteType = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='TrueColorMatteType']"
		[global::Android.Runtime.Register ("TrueColorMatteType")]
		public const int TrueColorMatteType = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='TrueColorType']"
		[global::Android.Runtime.Register ("TrueColorType")]
		public const int TrueColorType = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ImageType']/field[@name='UndefinedType']"
		[global::Android.Runtime.Register ("UndefinedType")]
		public const int UndefinedType = (int) 0;

		/// <summary>
		/// The internal constructor keeps this table from being created or subclassed outside the
		/// assembly. From 2 to 7 each plain kind is followed by its Matte variant at the next
		/// number, so Grayscale 2/3, Palette 4/5 and TrueColor 6/7 pair as even then odd.
		/// ColorSeparation 8/9 keeps the same even then odd pattern. Bilevel is 1 and has no Matte
		/// partner. OptimizeType, at 10, sits after every pair and has no partner either. Within 2
		/// to 9, therefore, an odd value marks the Matte form. This rule does not apply to 1 or 10,
		/// so any test based on it must first check the range. UndefinedType is 0, the value of an
		/// unset int.
		/// </summary>
		internal ImageType ()
		{
		}
	}

	[global::Android.Runtime.Register ("magick/ImageType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ImageType' type. This type will be removed in a future release.", true)]
	public abstract partial class ImageTypeConsts : ImageType {
		/// <summary>
		/// This type is obsolete with error set to true, and its private constructor blocks
		/// creation and subclassing. The constants are inherited from ImageType.
		/// </summary>
		ImageTypeConsts ()
		{
		}
	}
}
