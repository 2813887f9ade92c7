/*
 * Binds a JNI handle for a Java magick/CompositeOperator object to the managed ICompositeOperator
 * interface. The constructor validates the handle's Java type before the base class adopts it
 * under the given ownership. It then keeps a global reference to the object's concrete class.
 * ThresholdClass returns that reference, and Dispose deletes it before the base cleanup runs. The
 * static _members table is shared across instances.
 */
using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/CompositeOperator", DoNotGenerateAcw=true)]
	internal class ICompositeOperatorInvoker : global::Java.Lang.Object, ICompositeOperator {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object; zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited static lookup and returns the peer typed as ICompositeOperator, or
		/// null.
		/// </summary>
		public static new ICompositeOperator? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Magick.ICompositeOperator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Evaluated as the base-constructor argument, so a handle whose object is not a
			// magick.CompositeOperator throws InvalidCastException, naming its real class, before
			// the wrapper is built.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.CompositeOperator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset keep a second Dispose from deleting an already freed
			// global reference.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICompositeOperatorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference only lives for the current JNI frame, so a global
			// reference replaces it and the local one is released right away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/CompositeOperator", typeof (ICompositeOperatorInvoker));

		/// <summary>
		/// Handle of the magick/CompositeOperator class, taken from the shared _members and used
		/// only by Validate.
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
		/// Supplies the base class with the object's runtime class from class_ref, not the static
		/// declared class.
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
