using System;

namespace Magick
{
	/// <summary>
	/// Java-side type holding the compression method codes. No callable wrapper is generated for
	/// it. 0 is UndefinedCompression and 1 is NoCompression, and the methods fill 2–10 with no
	/// gaps. JPEG is 5 and JPEG2000 is 6, so the numbers do not follow name order. Values are
	/// inlined into callers as consts, so changing one needs those callers to be recompiled.
	/// </summary>
	[global::Android.Runtime.Register ("magick/CompressionType", DoNotGenerateAcw=true)]
	public abstract class CompressionType : global::Java.Lang.Object
	{
		/// <summary>
        ///  Constant with value 2
        /// </summary>
        [global::Android.Runtime.Register ("BZipCompression")]
        public const int BZipCompression = (int) 2;

		/// <summary>
        ///  Constant with value 3
        /// </summary>
        [global::Android.Runtime.Register ("FaxCompression")]
        public const int FaxCompression = (int) 3;

        /// <summary>
        ///  Constant with value 4
        /// </summary>
        [global::Android.Runtime.Register ("Group4Compression")]
        public const int Group4Compression = (int) 4;

        /// <summary>
        ///  Constant with value 6
        /// </summary>
        [global::Android.Runtime.Register ("JPEG2000Compression")]
        public const int JPEG2000Compression = (int) 6;

        /// <summary>
        ///  Constant with value 5
        /// </summary>
        [global::Android.Runtime.Register ("JPEGCompression")]
        public const int JPEGCompression = (int) 5;

        /// <summary>
        ///  Constant with value 7
        /// </summary>
        [global::Android.Runtime.Register ("LosslessJPEGCompression")]
        public const int LosslessJPEGCompression = (int) 7;

        /// <summary>
        ///  Constant with value 8
        /// </summary>
        [global::Android.Runtime.Register ("LZWCompression")]
        public const int LZWCompression = (int) 8;

        /// <summary>
        ///  Constant with value 1
        /// </summary>
        [global::Android.Runtime.Register ("NoCompression")]
        public const int NoCompression = (int) 1;

        /// <summary>
        ///  Constant with value 9
        /// </summary>
        [global::Android.Runtime.Register ("RLECompression")]
        public const int RLECompression = (int) 9;

        /// <summary>
        ///  Constant with value 0
        /// </summary>
        [global::Android.Runtime.Register ("UndefinedCompression")]
        public const int UndefinedCompression = (int) 0;

        /// <summary>
        ///  Constant with value 10
        /// </summary>
        [global::Android.Runtime.Register ("ZipCompression")]
        public const int ZipCompression = (int) 10;

        /// <summary>
        /// Internal and abstract, so code outside the assembly cannot create or subclass it.
        /// </summary>
        internal CompressionType ()
        {
        }
	}
}
