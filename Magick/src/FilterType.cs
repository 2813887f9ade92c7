namespace Magick {
	using System;
	using System.Diagnostics.CodeAnalysis;

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='FilterType']"
	[global::Android.Runtime.Register ("magick/FilterType", DoNotGenerateAcw=true)]
	public abstract partial class FilterType : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='BesselFilter']"
		[global::Android.Runtime.Register ("BesselFilter")]
		public const int BesselFilter = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='BlackmanFilter']"
		[global::Android.Runtime.Register ("BlackmanFilter")]
		public const int BlackmanFilter = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='BoxFilter']"
		[global::Android.Runtime.Register ("BoxFilter")]
		public const int BoxFilter = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='CatromFilter']"
		[global::Android.Runtime.Register ("CatromFilter")]
		public const int CatromFilter = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='CubicFilter']"
		[global::Android.Runtime.Register ("CubicFilter")]
		public const int CubicFilter = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='GuassianFilter']"
		[global::Android.Runtime.Register ("GuassianFilter")]
		public const int GuassianFilter = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='HammingFilter']"
		[global::Android.Runtime.Register ("HammingFilter")]
		public const int HammingFilter = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='HanningFilter']"
		[global::Android.Runtime.Register ("HanningFilter")]
		public const int HanningFilter = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='HermiteFilter']"
		[global::Android.Runtime.Register ("HermiteFilter")]
		public const int HermiteFilter = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='LanczosFilter']"
		[global::Android.Runtime.Register ("LanczosFilter")]
		public const int LanczosFilter = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='MitchellFilter']"
		[global::Android.Runtime.Register ("MitchellFilter")]
		public const int MitchellFilter = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='PointFilter']"
		[global::Android.Runtime.Register ("PointFilter")]
		public const int PointFilter = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='QuadraticFilter']"
		[global::Android.Runtime.Register ("QuadraticFilter")]
		public const int QuadraticFilter = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='SincFilter']"
		[global::Android.Runtime.Register ("SincFilter")]
		public const int SincFilter = (int) 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='TriangleFilter']"
		[global::Android.Runtime.Register ("TriangleFilter")]
		public const int TriangleFilter = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='FilterType']/field[@name='UndefinedFilter']"
		[global::Android.Runtime.Register ("UndefinedFilter")]
		public const int UndefinedFilter = (int) 0;

		/// <summary>
		/// The internal constructor keeps this abstract table from being subclassed or created
		/// outside the assembly, since only its constants are meant to be used. Values run densely
		/// from 0 to 15 with no gaps and no duplicates, and UndefinedFilter is 0. That means a
		/// plain range check from 0 to 15 accepts exactly the defined kinds, and a value of 0 is
		/// what a default-initialised int field will hold. The order of the numbers is not
		/// alphabetical. For example, PointFilter is 1 and BesselFilter is 14, so sorting by name
		/// and sorting by value give different lists. Spelling follows the registered Java name
		/// exactly, as in GuassianFilter, because the Register attribute string must match the Java
		/// field for binding. Renaming the C# constant alone would still compile, but the attribute
		/// text must stay as it is.
		/// </summary>
		internal FilterType ()
		{
		}
	}

	[global::Android.Runtime.Register ("magick/FilterType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'FilterType' type. This type will be removed in a future release.", true)]
	public abstract partial class FilterTypeConsts : FilterType {
		/// <summary>
		/// This type is obsolete with error set to true and has a private constructor, so it exists
		/// only as a name that cannot be used. The constants are inherited from FilterType
		/// unchanged.
		/// </summary>
		FilterTypeConsts ()
		{
		}
	}
}
