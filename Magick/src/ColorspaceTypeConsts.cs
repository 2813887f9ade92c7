/*
 * Alias of ColorspaceType; its Obsolete flag set to true makes any use a compile error.
 */
namespace Magick
{
	[global::Android.Runtime.Register ("magick/ColorspaceType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ColorspaceType' type. This type will be removed in a future release.", true)]
	public abstract class ColorspaceTypeConsts : ColorspaceType
	{
		private ColorspaceTypeConsts ()
		{
		}
	}
}
