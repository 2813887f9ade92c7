namespace Magick {
	using System;
	using System.Diagnostics.CodeAnalysis;

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']"
	[global::Android.Runtime.Register ("magick/GeometryFlags", DoNotGenerateAcw=true)]
	public abstract partial class GeometryFlags : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='AllValues']"
		[global::Android.Runtime.Register ("AllValues")]
		public const int AllValues = (int) 2147483647;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='AreaValue']"
		[global::Android.Runtime.Register ("AreaValue")]
		public const int AreaValue = (int) 131072;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='AspectValue']"
		[global::Android.Runtime.Register ("AspectValue")]
		public const int AspectValue = (int) 8192;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='ChiNegative']"
		[global::Android.Runtime.Register ("ChiNegative")]
		public const int ChiNegative = (int) 128;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='ChiValue']"
		[global::Android.Runtime.Register ("ChiValue")]
		public const int ChiValue = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='DecimalValue']"
		[global::Android.Runtime.Register ("DecimalValue")]
		public const int DecimalValue = (int) 262144;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='GreaterValue']"
		[global::Android.Runtime.Register ("GreaterValue")]
		public const int GreaterValue = (int) 32768;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='HeightValue']"
		[global::Android.Runtime.Register ("HeightValue")]
		public const int HeightValue = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='LessValue']"
		[global::Android.Runtime.Register ("LessValue")]
		public const int LessValue = (int) 16384;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='MinimumValue']"
		[global::Android.Runtime.Register ("MinimumValue")]
		public const int MinimumValue = (int) 65536;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='NoValue']"
		[global::Android.Runtime.Register ("NoValue")]
		public const int NoValue = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='PercentValue']"
		[global::Android.Runtime.Register ("PercentValue")]
		public const int PercentValue = (int) 4096;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='PsiNegative']"
		[global::Android.Runtime.Register ("PsiNegative")]
		public const int PsiNegative = (int) 64;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='PsiValue']"
		[global::Android.Runtime.Register ("PsiValue")]
		public const int PsiValue = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='RhoValue']"
		[global::Android.Runtime.Register ("RhoValue")]
		public const int RhoValue = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='SigmaValue']"
		[global::Android.Runtime.Register ("SigmaValue")]
		public const int SigmaValue = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='WidthValue']"
		[global::Android.Runtime.Register ("WidthValue")]
		public const int WidthValue = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='XiNegative']"
		[global::Android.Runtime.Register ("XiNegative")]
		public const int XiNegative = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='XiValue']"
		[global::Android.Runtime.Register ("XiValue")]
		public const int XiValue = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='XNegative']"
		[global::Android.Runtime.Register ("XNegative")]
		public const int XNegative = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='XValue']"
		[global::Android.Runtime.Register ("XValue")]
		public const int XValue = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='YNegative']"
		[global::Android.Runtime.Register ("YNegative")]
		public const int YNegative = (int) 64;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GeometryFlags']/field[@name='YValue']"
		[global::Android.Runtime.Register ("YValue")]
		public const int YValue = (int) 2;

		internal GeometryFlags ()
		{
		}
	}

	[global::Android.Runtime.Register ("magick/GeometryFlags", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'GeometryFlags' type. This type will be removed in a future release.", true)]
	public abstract partial class GeometryFlagsConsts : GeometryFlags {
		/// <summary>
		/// This type is obsolete with error set to true, so any use of it fails compilation, and
		/// its private constructor blocks both creation and derivation. It contributes no flags of
		/// its own.
		/// </summary>
		GeometryFlagsConsts ()
		{
		}
	}
}
