/*
 * Old alias inheriting DecorationType constants; any reference fails compilation through the
 * Obsolete error flag.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/DecorationType", DoNotGenerateAcw=true)]
    [Obsolete ("Use the 'DecorationType' type. This type will be removed in a future release.", true)]
	public abstract class DecorationTypeConsts : DecorationType {
		/// <summary>
		/// Private, so it blocks instances and subclasses.
		/// </summary>
		private DecorationTypeConsts ()
		{
		}
	}
}
