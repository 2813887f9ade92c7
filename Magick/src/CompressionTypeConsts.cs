/*
 * Old alias inheriting CompressionType constants; any reference fails compilation through the
 * Obsolete error flag.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/CompressionType", DoNotGenerateAcw=true)]
    [Obsolete ("Use the 'CompressionType' type. This type will be removed in a future release.", true)]
	public abstract class CompressionTypeConsts : CompressionType {
		/// <summary>
		/// Private, so it blocks instances and subclasses.
		/// </summary>
		private CompressionTypeConsts ()
		{
		}
	}
}
