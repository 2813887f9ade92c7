/*
 * Exposes the integer constants of the Java class magick/InterlaceType to C# as compile-time ints,
 * registered under their Java names for the Android binding. UndefinedInterlace is 0 and
 * NoInterlace is 1, so a zero value does not mean no interlacing. A second class is registered to
 * the same Java name, and it is marked obsolete with the error flag set, so any code that names it
 * fails to compile.
 */
namespace Magick {
	using System;
	using System.Diagnostics.CodeAnalysis;

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='InterlaceType']"
	[global::Android.Runtime.Register ("magick/InterlaceType", DoNotGenerateAcw=true)]
	public abstract partial class InterlaceType : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='InterlaceType']/field[@name='LineInterlace']"
		[global::Android.Runtime.Register ("LineInterlace")]
		public const int LineInterlace = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='InterlaceType']/field[@name='NoInterlace']"
		[global::Android.Runtime.Register ("NoInterlace")]
		public const int NoInterlace = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='InterlaceType']/field[@name='PartitionInterlace']"
		[global::Android.Runtime.Register ("PartitionInterlace")]
		public const int PartitionInterlace = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='InterlaceType']/field[@name='PlaneInterlace']"
		[global::Android.Runtime.Register ("PlaneInterlace")]
		public const int PlaneInterlace = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='InterlaceType']/field[@name='UndefinedInterlace']"
		[global::Android.Runtime.Register ("UndefinedInterlace")]
		public const int UndefinedInterlace = (int) 0;

		/// <summary>
		/// Internal and on an abstract class, so code outside this assembly can only read the
		/// constants, never create or subclass the type.
		/// </summary>
		internal InterlaceType ()
		{
		}
	}

	[global::Android.Runtime.Register ("magick/InterlaceType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'InterlaceType' type. This type will be removed in a future release.", true)]
	public abstract partial class InterlaceTypeConsts : InterlaceType {
		/// <summary>
		/// Private, so nothing can construct this obsolete alias.
		/// </summary>
		InterlaceTypeConsts ()
		{
		}
	}
}
