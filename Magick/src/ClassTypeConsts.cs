/*
 * Alias of ClassType; the Obsolete flag set to true turns any reference to it into a compile
 * error.
 */
namespace Magick
{
	[global::Android.Runtime.Register ("magick/ClassType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ClassType' type. This type will be removed in a future release.", true)]
	public abstract class ClassTypeConsts : ClassType
	{
		private ClassTypeConsts ()
		{
		}
	}
}
