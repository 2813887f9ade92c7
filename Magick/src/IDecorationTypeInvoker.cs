/*
 * Wraps a JNI handle to a Java magick/DecorationType object behind the managed IDecorationType
 * interface. The handle is type-checked by Validate before the base constructor takes it with the
 * given ownership. A global reference to the object's own class is then stored for ThresholdClass.
 * Dispose releases it before the base cleanup. The static _members table is common to all
 * instances.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/DecorationType", DoNotGenerateAcw=true)]
	internal class IDecorationTypeInvoker : global::Java.Lang.Object, IDecorationType {
		/// <summary>
		/// Global reference to the runtime Java class of the wrapped object, zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base lookup so callers get the peer as IDecorationType, which may be null.
		/// </summary>
		public static new IDecorationType? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Magick.IDecorationType> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Called from the base-constructor argument, so an object that is not a
			// magick.DecorationType throws InvalidCastException, naming its real class, before the
			// base class takes the handle.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.DecorationType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion makes Dispose release the global reference at most once,
			// however often it is called.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDecorationTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is only valid in this JNI frame, so it is
			// made global and the local reference dropped straight away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/DecorationType", typeof (IDecorationTypeInvoker));

		/// <summary>
		/// Class handle for magick/DecorationType from the shared _members; Validate compares
		/// instances against it.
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
		/// Hands the base class the object's concrete runtime class from class_ref instead of the
		/// static declared class.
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
