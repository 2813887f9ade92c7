/*
 * Exposes the Java magick/ClassType constants to C# as compile-time ints, numbered 0 to 2.
 */
namespace Magick
{
	[global::Android.Runtime.Register ("magick/ClassType", DoNotGenerateAcw=true)]
	public abstract class ClassType : global::Java.Lang.Object
	{
		[global::Android.Runtime.Register ("DirectClass")]
		public const int DirectClass = (int) 1;

		[global::Android.Runtime.Register ("PseudoClass")]
		public const int PseudoClass = (int) 2;

		[global::Android.Runtime.Register ("UndefinedClass")]
		public const int UndefinedClass = (int) 0;

		/// <summary>
		/// Internal, so only this assembly can derive from the abstract class.
		/// </summary>
		internal ClassType ()
		{
		}
	}
}
