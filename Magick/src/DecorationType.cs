using System;

namespace Magick
{
	/// <summary>
	/// Java-side type holding the text decoration codes. 0 is UndefinedDecoration and 1 is
	/// NoDecoration, and the styles take 2–4 in the order underline, overline, line-through. Values
	/// are inlined as consts.
	/// </summary>
	[global::Android.Runtime.Register ("magick/DecorationType", DoNotGenerateAcw=true)]
	public abstract class DecorationType : global::Java.Lang.Object
	{
		/// <summary>
        ///  Constant with value 4
        /// </summary>
        [global::Android.Runtime.Register ("LineThroughDecoration")]
        public const int LineThroughDecoration = (int) 4;

		/// <summary>
        ///  Constant with value 1
        /// </summary>
        [global::Android.Runtime.Register ("NoDecoration")]
        public const int NoDecoration = (int) 1;

        /// <summary>
        ///  Constant with value 3
        /// </summary>
        [global::Android.Runtime.Register ("OverlineDecoration")]
        public const int OverlineDecoration = (int) 3;

        /// <summary>
        ///  Constant with value 0
        /// </summary>
        [global::Android.Runtime.Register ("UndefinedDecoration")]
        public const int UndefinedDecoration = (int) 0;

        /// <summary>
        ///  Constant with value 2
        /// </summary>
        [global::Android.Runtime.Register ("UnderlineDecoration")]
        public const int UnderlineDecoration = (int) 2;

        /// <summary>
        /// Internal and abstract, so the type is only a holder for the constants.
        /// </summary>
        internal DecorationType ()
        {
        }
    }
}
