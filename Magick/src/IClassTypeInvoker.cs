/*
 * Wraps a JNI handle to a Java magick/ClassType object as a managed IClassType. The constructor
 * checks the handle's Java type through Validate before the base class takes it. It then holds a
 * global reference to the instance's runtime class, which ThresholdClass reports and Dispose
 * releases. All instances share one static _members table for the Java class.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/ClassType", DoNotGenerateAcw=true)]
	internal class IClassTypeInvoker : global::Java.Lang.Object, IClassType {
		/// <summary>
		/// Global reference to the wrapped object's own Java class; zero once disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so the result comes back typed as IClassType; the nullable
		/// return means callers must handle null.
		/// </summary>
		public static new IClassType? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Magick.IClassType> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base-constructor argument, so a handle to an object that is not a
			// magick.ClassType throws InvalidCastException, naming its real class, before any
			// wrapper exists.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.ClassType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete lets a second Dispose skip the release instead of freeing
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClassTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference tied to the current JNI frame, so it is
			// promoted to a global one and the local one is freed at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/ClassType", typeof (IClassTypeInvoker));

		/// <summary>
		/// The class handle that Validate tests instances against, resolved through the shared
		/// _members.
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
		/// Gives the base class the instance's runtime class held in class_ref rather than the
		/// static magick/ClassType handle.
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
