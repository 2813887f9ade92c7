/*
 * Supplies the managed peer type for Java objects of class magick/QuantizeInfo. A single static
 * member table resolves that class, and class_ref, JniPeerMembers, ThresholdClass and
 * ThresholdType all read from it, so they agree on one Java class and managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='QuantizeInfo']"
	/// <summary>
	/// Binds to the Java class magick/QuantizeInfo. The binding only passes it to MagickImage and
	/// receives it back, so no members of its own are bound.
	/// </summary>
	[global::Android.Runtime.Register ("magick/QuantizeInfo", DoNotGenerateAcw=true)]
	public class QuantizeInfo : global::Magick.Magick {
		/// <summary>
		/// Keyed by the same JNI name as the Register attribute; a mismatch would resolve a
		/// different Java class than the one registered.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("magick/QuantizeInfo", typeof (QuantizeInfo));

		/// <summary>
		/// Hides the base Magick.class_ref via new, so QuantizeInfo.class_ref gives the
		/// QuantizeInfo class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Taken from the static table rather than a per-instance reference, so every instance
			// reports the same class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Forwards the handle and ownership unchanged to the Magick base constructor without
		/// checking the class.
		/// </summary>
		protected QuantizeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
