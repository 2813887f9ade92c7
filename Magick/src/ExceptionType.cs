namespace Magick {
	using System;
	using System.Diagnostics.CodeAnalysis;

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='ExceptionType']"
	[global::Android.Runtime.Register ("magick/ExceptionType", DoNotGenerateAcw=true)]
	public abstract partial class ExceptionType : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='BlobError']"
		[global::Android.Runtime.Register ("BlobError")]
		public const int BlobError = (int) 435;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='BlobFatalError']"
		[global::Android.Runtime.Register ("BlobFatalError")]
		public const int BlobFatalError = (int) 735;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='BlobWarning']"
		[global::Android.Runtime.Register ("BlobWarning")]
		public const int BlobWarning = (int) 335;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CacheError']"
		[global::Android.Runtime.Register ("CacheError")]
		public const int CacheError = (int) 445;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CacheFatalError']"
		[global::Android.Runtime.Register ("CacheFatalError")]
		public const int CacheFatalError = (int) 745;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CacheWarning']"
		[global::Android.Runtime.Register ("CacheWarning")]
		public const int CacheWarning = (int) 345;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CoderError']"
		[global::Android.Runtime.Register ("CoderError")]
		public const int CoderError = (int) 450;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CoderFatalError']"
		[global::Android.Runtime.Register ("CoderFatalError")]
		public const int CoderFatalError = (int) 750;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CoderWarning']"
		[global::Android.Runtime.Register ("CoderWarning")]
		public const int CoderWarning = (int) 350;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ConfigureError']"
		[global::Android.Runtime.Register ("ConfigureError")]
		public const int ConfigureError = (int) 495;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ConfigureFatalError']"
		[global::Android.Runtime.Register ("ConfigureFatalError")]
		public const int ConfigureFatalError = (int) 795;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ConfigureWarning']"
		[global::Android.Runtime.Register ("ConfigureWarning")]
		public const int ConfigureWarning = (int) 395;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CorruptImageError']"
		[global::Android.Runtime.Register ("CorruptImageError")]
		public const int CorruptImageError = (int) 425;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CorruptImageFatalError']"
		[global::Android.Runtime.Register ("CorruptImageFatalError")]
		public const int CorruptImageFatalError = (int) 725;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='CorruptImageWarning']"
		[global::Android.Runtime.Register ("CorruptImageWarning")]
		public const int CorruptImageWarning = (int) 325;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='DelegateError']"
		[global::Android.Runtime.Register ("DelegateError")]
		public const int DelegateError = (int) 415;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='DelegateFatalError']"
		[global::Android.Runtime.Register ("DelegateFatalError")]
		public const int DelegateFatalError = (int) 715;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='DelegateWarning']"
		[global::Android.Runtime.Register ("DelegateWarning")]
		public const int DelegateWarning = (int) 315;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='DrawError']"
		[global::Android.Runtime.Register ("DrawError")]
		public const int DrawError = (int) 460;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='DrawFatalError']"
		[global::Android.Runtime.Register ("DrawFatalError")]
		public const int DrawFatalError = (int) 760;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='DrawWarning']"
		[global::Android.Runtime.Register ("DrawWarning")]
		public const int DrawWarning = (int) 360;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ErrorException']"
		[global::Android.Runtime.Register ("ErrorException")]
		public const int ErrorException = (int) 400;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='FatalErrorException']"
		[global::Android.Runtime.Register ("FatalErrorException")]
		public const int FatalErrorException = (int) 700;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='FileOpenError']"
		[global::Android.Runtime.Register ("FileOpenError")]
		public const int FileOpenError = (int) 430;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='FileOpenFatalError']"
		[global::Android.Runtime.Register ("FileOpenFatalError")]
		public const int FileOpenFatalError = (int) 730;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='FileOpenWarning']"
		[global::Android.Runtime.Register ("FileOpenWarning")]
		public const int FileOpenWarning = (int) 330;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ImageError']"
		[global::Android.Runtime.Register ("ImageError")]
		public const int ImageError = (int) 465;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ImageFatalError']"
		[global::Android.Runtime.Register ("ImageFatalError")]
		public const int ImageFatalError = (int) 765;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ImageWarning']"
		[global::Android.Runtime.Register ("ImageWarning")]
		public const int ImageWarning = (int) 365;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='MissingDelegateError']"
		[global::Android.Runtime.Register ("MissingDelegateError")]
		public const int MissingDelegateError = (int) 420;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='MissingDelegateFatalError']"
		[global::Android.Runtime.Register ("MissingDelegateFatalError")]
		public const int MissingDelegateFatalError = (int) 720;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='MissingDelegateWarning']"
		[global::Android.Runtime.Register ("MissingDelegateWarning")]
		public const int MissingDelegateWarning = (int) 320;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ModuleError']"
		[global::Android.Runtime.Register ("ModuleError")]
		public const int ModuleError = (int) 455;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ModuleFatalError']"
		[global::Android.Runtime.Register ("ModuleFatalError")]
		public const int ModuleFatalError = (int) 755;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ModuleWarning']"
		[global::Android.Runtime.Register ("ModuleWarning")]
		public const int ModuleWarning = (int) 355;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='MonitorError']"
		[global::Android.Runtime.Register ("MonitorError")]
		public const int MonitorError = (int) 485;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='MonitorFatalError']"
		[global::Android.Runtime.Register ("MonitorFatalError")]
		public const int MonitorFatalError = (int) 785;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='MonitorWarning']"
		[global::Android.Runtime.Register ("MonitorWarning")]
		public const int MonitorWarning = (int) 385;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='OptionError']"
		[global::Android.Runtime.Register ("OptionError")]
		public const int OptionError = (int) 410;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='OptionFatalError']"
		[global::Android.Runtime.Register ("OptionFatalError")]
		public const int OptionFatalError = (int) 710;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='OptionWarning']"
		[global::Android.Runtime.Register ("OptionWarning")]
		public const int OptionWarning = (int) 310;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='RandomError']"
		[global::Android.Runtime.Register ("RandomError")]
		public const int RandomError = (int) 475;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='RandomFatalError']"
		[global::Android.Runtime.Register ("RandomFatalError")]
		public const int RandomFatalError = (int) 775;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='RandomWarning']"
		[global::Android.Runtime.Register ("RandomWarning")]
		public const int RandomWarning = (int) 375;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='RegistryError']"
		[global::Android.Runtime.Register ("RegistryError")]
		public const int RegistryError = (int) 490;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='RegistryFatalError']"
		[global::Android.Runtime.Register ("RegistryFatalError")]
		public const int RegistryFatalError = (int) 790;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='RegistryWarning']"
		[global::Android.Runtime.Register ("RegistryWarning")]
		public const int RegistryWarning = (int) 390;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ResourceLimitError']"
		[global::Android.Runtime.Register ("ResourceLimitError")]
		public const int ResourceLimitError = (int) 400;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ResourceLimitFatalError']"
		[global::Android.Runtime.Register ("ResourceLimitFatalError")]
		public const int ResourceLimitFatalError = (int) 700;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='ResourceLimitWarning']"
		[global::Android.Runtime.Register ("ResourceLimitWarning")]
		public const int ResourceLimitWarning = (int) 300;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='StreamError']"
		[global::Android.Runtime.Register ("StreamError")]
		public const int StreamError = (int) 440;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='StreamFatalError']"
		[global::Android.Runtime.Register ("StreamFatalError")]
		public const int StreamFatalError = (int) 740;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='StreamWarning']"
		[global::Android.Runtime.Register ("StreamWarning")]
		public const int StreamWarning = (int) 340;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='TypeError']"
		[global::Android.Runtime.Register ("TypeError")]
		public const int TypeError = (int) 405;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='TypeFatalError']"
		[global::Android.Runtime.Register ("TypeFatalError")]
		public const int TypeFatalError = (int) 705;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='TypeWarning']"
		[global::Android.Runtime.Register ("TypeWarning")]
		public const int TypeWarning = (int) 305;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='UndefinedException']"
		[global::Android.Runtime.Register ("UndefinedException")]
		public const int UndefinedException = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='WandError']"
		[global::Android.Runtime.Register ("WandError")]
		public const int WandError = (int) 470;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='WandFatalError']"
		[global::Android.Runtime.Register ("WandFatalError")]
		public const int WandFatalError = (int) 770;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='WandWarning']"
		[global::Android.Runtime.Register ("WandWarning")]
		public const int WandWarning = (int) 370;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='WarningException']"
		[global::Android.Runtime.Register ("WarningException")]
		public const int WarningException = (int) 300;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='XServerError']"
		[global::Android.Runtime.Register ("XServerError")]
		public const int XServerError = (int) 480;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='XServerFatalError']"
		[global::Android.Runtime.Register ("XServerFatalError")]
		public const int XServerFatalError = (int) 780;

		// Metadata.xml XPath field reference: path="/api/package[@name='magick']/class[@name='ExceptionType']/field[@name='XServerWarning']"
		[global::Android.Runtime.Register ("XServerWarning")]
		public const int XServerWarning = (int) 380;

		internal ExceptionType ()
		{
		}
	}

	[global::Android.Runtime.Register ("magick/ExceptionType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ExceptionType' type. This type will be removed in a future release.", true)]
	public abstract partial class ExceptionTypeConsts : ExceptionType {
		/// <summary>
		/// This subclass carries the same Java registration as ExceptionType and is marked obsolete
		/// with error set to true, so any reference to it fails compilation rather than warning.
		/// Its private constructor means it can never be created or derived from. It adds no
		/// members, and the constants are reachable only through the base name, which is the name
		/// new code should use.
		/// </summary>
		ExceptionTypeConsts ()
		{
		}
	}
}
