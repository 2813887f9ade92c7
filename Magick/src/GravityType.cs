namespace Magick {
	using System;
	using System.Diagnostics.CodeAnalysis;

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='GravityType']"
	[global::Android.Runtime.Register ("magick/GravityType", DoNotGenerateAcw=true)]
	public abstract partial class GravityType : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='CenterGravity']"
		[global::Android.Runtime.Register ("CenterGravity")]
		public const int CenterGravity = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='EastGravity']"
		[global::Android.Runtime.Register ("EastGravity")]
		public const int EastGravity = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='ForgetGravity']"
		[global::Android.Runtime.Register ("ForgetGravity")]
		public const int ForgetGravity = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='NorthEastGravity']"
		[global::Android.Runtime.Register ("NorthEastGravity")]
		public const int NorthEastGravity = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='NorthGravity']"
		[global::Android.Runtime.Register ("NorthGravity")]
		public const int NorthGravity = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='NorthWestGravity']"
		[global::Android.Runtime.Register ("NorthWestGravity")]
		public const int NorthWestGravity = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='SouthEastGravity']"
		[global::Android.Runtime.Register ("SouthEastGravity")]
		public const int SouthEastGravity = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='SouthGravity']"
		[global::Android.Runtime.Register ("SouthGravity")]
		public const int SouthGravity = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='SouthWestGravity']"
		[global::Android.Runtime.Register ("SouthWestGravity")]
		public const int SouthWestGravity = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='StaticGravity']"
		[global::Android.Runtime.Register ("StaticGravity")]
		public const int StaticGravity = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='UndefinedGravity']"
		[global::Android.Runtime.Register ("UndefinedGravity")]
		public const int UndefinedGravity = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='GravityType']/field[@name='WestGravity']"
		[global::Android.Runtime.Register ("WestGravity")]
		public const int WestGravity = (int) 4;

		/// <summary>
		/// The internal constructor restricts this table to use through its constants. NorthWest
		/// through SouthEast take 1 to 9 in reading order, so a value v in that range sits at row
		/// (v - 1) / 3 and column (v - 1) % 3 of a 3 by 3 grid. For example, CenterGravity 5 gives
		/// row 1, column 1, and EastGravity 6 gives row 1, column 2. StaticGravity, at 10, lies
		/// outside that grid and is excluded from the arithmetic. ForgetGravity and
		/// UndefinedGravity are both 0, so a switch cannot list both as cases. A zero value also
		/// cannot tell which of those two names was intended.
		/// </summary>
		internal GravityType ()
		{
		}
	}

	[global::Android.Runtime.Register ("magick/GravityType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'GravityType' type. This type will be removed in a future release.", true)]
	public abstract partial class GravityTypeConsts : GravityType {
		/// <summary>
		/// This type is obsolete with error set to true and has a private constructor, so it cannot
		/// be referenced or used. The values live only on GravityType.
		/// </summary>
		GravityTypeConsts ()
		{
		}
	}
}
