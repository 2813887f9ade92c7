/*
 * Turns a JNI handle to a Java magick/ColorspaceType object into a managed IColorspaceType.
 * Construction first passes the handle through Validate, then lets the base class take it under
 * the given ownership. It then pins the object's runtime class as a global reference in class_ref.
 * ThresholdClass exposes that reference and Dispose frees it. One static _members instance is
 * shared by every wrapper.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/ColorspaceType", DoNotGenerateAcw=true)]
	internal class IColorspaceTypeInvoker : global::Java.Lang.Object, IColorspaceType {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, or zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The new modifier hides the base lookup so the result is typed as IColorspaceType; the
		/// result may be null.
		/// </summary>
		public static new IColorspaceType? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Magick.IColorspaceType> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked inside the base-constructor call, so a mismatched handle throws
			// InvalidCastException with both class names before the base class takes the handle.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.ColorspaceType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to zero makes repeated Dispose calls release the global reference only
			// once.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IColorspaceTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local to this JNI frame, so a global copy
			// is kept and the local one deleted immediately.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/ColorspaceType", typeof (IColorspaceTypeInvoker));

		/// <summary>
		/// Class handle for magick/ColorspaceType that Validate checks against.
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
		/// Reports the instance's actual runtime class from class_ref instead of the static
		/// magick/ColorspaceType handle.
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
