using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='Magick']"
	/// <summary>
	/// Binds to the Java class magick/Magick, the base of ImageInfo, DrawInfo, PixelPacket,
	/// MagickImage, MontageInfo and QuantizeInfo. The subclasses hide class_ref with their own.
	/// </summary>
	[global::Android.Runtime.Register ("magick/Magick", DoNotGenerateAcw=true)]
	public class Magick : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("magick/Magick", typeof (Magick));

		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Every subclass constructor passes a zero handle with DoNotTransfer here and binds the
		/// Java object afterwards with SetHandle.
		/// </summary>
		protected Magick (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
