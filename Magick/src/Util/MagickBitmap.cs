/*
 * Wraps the Java utility class magick/util/MagickBitmap, whose static methods convert between
 * MagickImage and Android Bitmap objects and turn byte arrays into int arrays. Every call goes
 * through the static-method invoker of the shared _members table, keyed by Java name and JNI
 * signature. Object results are wrapped with TransferLocalRef, so each wrapper takes over its
 * returned local reference. Array arguments are copied into a Java array for the call and copied
 * back afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick.Util {
	/// <summary>
	///  Utilitary class to transform MagickImage into bitmap.
	/// </summary>
	[global::Android.Runtime.Register ("magick/util/MagickBitmap", DoNotGenerateAcw=true)]
	public class MagickBitmap : global::Java.Lang.Object {

		/// <summary>
		/// Compile-time copy of the Java LOGTAG constant; reading it makes no JNI call.
		/// </summary>
		[Register ("LOGTAG")]
		public const string Logtag = "MagickBitmap.java";

		static readonly JniPeerMembers _members = new XAPeerMembers ("magick/util/MagickBitmap", typeof (MagickBitmap));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MagickBitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MagickBitmap ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound this peer to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("ToBitmap", "(Lmagick/MagickImage;)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap ToBitmap (global::Magick.MagickImage img)
		{
			const string __id = "ToBitmap.(Lmagick/MagickImage;)Landroid/graphics/Bitmap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null img is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((img == null) ? IntPtr.Zero : img.Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds img until Java returns, so its handle stays valid during the call.
				global::System.GC.KeepAlive (img);
			}
		}

		[global::Android.Runtime.Register ("ToReducedBitmap", "(Lmagick/MagickImage;I)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap ToReducedBitmap (global::Magick.MagickImage img, int maxDimension)
		{
			const string __id = "ToReducedBitmap.(Lmagick/MagickImage;I)Landroid/graphics/Bitmap;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((img == null) ? IntPtr.Zero : img.Handle);
				// maxDimension is passed unchanged as a JNI int; the Java method decides how the
				// size is reduced.
				__args [1] = new JniArgumentValue (maxDimension);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (img);
			}
		}

		[global::Android.Runtime.Register ("bytesToInts", "([B)[I", "")]
		public static unsafe int[] BytesToInts (byte[] p0)
		{
			const string __id = "bytesToInts.([B)[I";
			// Copies p0 into a new Java byte[] local reference before the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetArray copies the returned Java int[] into a new managed array and releases
				// the local reference.
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				if (p0 != null) {
					// Copies the Java array back into p0, so any change Java made to the bytes
					// appears in the caller's array, and then frees the local reference. This is
					// skipped when p0 is null.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("fromBitmap", "(Landroid/graphics/Bitmap;)Lmagick/MagickImage;", "")]
		public static unsafe global::Magick.MagickImage FromBitmap (global::Android.Graphics.Bitmap bmp)
		{
			const string __id = "fromBitmap.(Landroid/graphics/Bitmap;)Lmagick/MagickImage;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((bmp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bmp).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned MagickImage reference is wrapped, and the wrapper takes over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (bmp);
			}
		}

		[global::Android.Runtime.Register ("toIntArray", "([B)[I", "")]
		public static unsafe int[] ToIntArray (byte[] barr)
		{
			const string __id = "toIntArray.([B)[I";
			// Same marshaling as BytesToInts: copy barr in, call Java, copy out the int[] result,
			// then copy barr back and free the Java array.
			IntPtr native_barr = JNIEnv.NewArray (barr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_barr);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				if (barr != null) {
					JNIEnv.CopyArray (native_barr, barr);
					JNIEnv.DeleteLocalRef (native_barr);
				}
				global::System.GC.KeepAlive (barr);
			}
		}
	}
}
