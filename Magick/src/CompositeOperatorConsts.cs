/*
 * Old alias inheriting CompositeOperator constants; any reference to it is a compile error through
 * the Obsolete error flag.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/CompositeOperator", DoNotGenerateAcw=true)]
    [Obsolete ("Use the 'CompositeOperator' type. This type will be removed in a future release.", true)]
	public abstract class CompositeOperatorConsts : CompositeOperator {
		/// <summary>
		/// Private, so it blocks instances and subclasses.
		/// </summary>
		private CompositeOperatorConsts ()
		{
		}
	}
}
