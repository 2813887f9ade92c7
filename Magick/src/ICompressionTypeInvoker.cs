/*
 * Presents a JNI handle for a Java magick/CompressionType object as a managed ICompressionType.
 * Validate runs on the handle before the base constructor adopts it under the caller's ownership
 * mode. The constructor then keeps a global reference to the object's runtime class in class_ref.
 * ThresholdClass returns that reference and Dispose deletes it. Every instance shares the static
 * _members table.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/CompressionType", DoNotGenerateAcw=true)]
	internal class ICompressionTypeInvoker : global::Java.Lang.Object, ICompressionType {
		/// <summary>
		/// Global reference to the wrapped object's concrete class; reset to zero on Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base static GetObject to return the peer typed as ICompressionType; null is a
		/// possible result.
		/// </summary>
		public static new ICompressionType? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Magick.ICompressionType> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor argument list, so an object that is not a
			// magick.CompressionType throws InvalidCastException, naming its real class, before
			// construction goes on.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.CompressionType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field to zero after the delete keeps a later Dispose from releasing the
			// same reference again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICompressionTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass hands back a frame-local reference; a global copy is stored so it
			// outlives the frame, and the local one is deleted at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/CompressionType", typeof (ICompressionTypeInvoker));

		/// <summary>
		/// magick/CompressionType class handle, resolved via the shared _members, against which
		/// Validate tests instances.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Returns the runtime class in class_ref to the base class rather than the static
		/// magick/CompressionType handle.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return this.class_ref;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
	}
}
