/*
 * Connects a set of Java image methods on `magick/MagickImage` to the managed `MagickImage` type,
 * in both directions. Calls from .NET go through a virtual managed method. It packs the arguments
 * into JNI argument values on the stack and invokes the Java method through `_members`, using a
 * "name.signature" id. Calls from Java arrive at a static `n_` callback. The callback wraps the
 * incoming handles as managed objects and calls the same virtual method, so a managed override
 * runs. Each `Get...Handler` creates that callback's delegate on first request and keeps it in a
 * static `cb_` field. Strings and byte arrays are copied into Java local references that are
 * deleted after the call, and byte arrays are copied back so changes made by the callee reach the
 * caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {
	public partial class MagickImage : global::Magick.Magick {

#pragma warning disable 0169
		/// <summary>
		/// Java calls into this when it dispatches `montageImages` to a managed override. Both
		/// incoming handles are wrapped with `DoNotTransfer` because the local references belong to
		/// the Java caller's frame and must not be released here. `ToLocalJniHandle` hands Java a
		/// new local reference to the returned image's Java object.
		/// </summary>
		static IntPtr n_MontageImages_Lmagick_MontageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.MontageInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.MontageInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Calling the virtual method, rather than the Java method, is what lets a managed
			// subclass's override answer the Java call.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MontageImages (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The attribute ties this method to the Java name, the JNI signature (one `MontageInfo`
		/// argument, returning a `MagickImage`) and the name of the static method that supplies the
		/// callback delegate.
		/// </summary>
		[global::Android.Runtime.Register ("montageImages", "(Lmagick/MontageInfo;)Lmagick/MagickImage;", "GetMontageImages_Lmagick_MontageInfo_Handler")]
		public unsafe virtual global::Magick.MagickImage MontageImages (global::Magick.MontageInfo? p0)
		{
			// The id is the Java method name, a dot, and the exact JNI descriptor; `_members` uses
			// it to find the Java method, so it must match the Java declaration character for
			// character.
			const string __id = "montageImages.(Lmagick/MontageInfo;)Lmagick/MagickImage;";
			try {
				// One stack slot per Java parameter; the buffer lives only for this call and needs
				// no heap allocation.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null managed argument is sent as a zero handle, which Java receives as null;
				// otherwise the existing handle of the wrapper is passed without creating a new
				// reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call dispatches virtually on the Java side, so a Java subclass override of
				// `montageImages` runs too.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// `TransferLocalRef` hands ownership of the returned local reference to the
				// wrapper lookup, so the reference is released by it rather than left to
				// accumulate in the current JNI frame.
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps `p0` reachable until the Java call has returned, so the collector cannot
				// finalize the wrapper and release the handle that is still in use inside the
				// call.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate only on the first request and reuses the stored one
		/// afterwards; the name matches the connector named in the `Register` attribute on
		/// `NegateImage`.
		/// </summary>
		static Delegate GetNegateImage_IHandler ()
		{
			if (cb_negateImage_I is null)
				cb_negateImage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_NegateImage_I);
			return cb_negateImage_I;
		}

		/// <summary>
		/// Receives the JNI environment, the Java `this` and the int argument as raw values,
		/// matching the `(I)Z` signature: one int in, boolean out.
		/// </summary>
		static bool n_NegateImage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NegateImage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// `(I)Z`: one Java int argument, boolean result, passed straight through as `int` and
		/// `bool` with no reference handling.
		/// </summary>
		[global::Android.Runtime.Register ("negateImage", "(I)Z", "GetNegateImage_IHandler")]
		public virtual unsafe bool NegateImage (int p0)
		{
			const string __id = "negateImage.(I)Z";
			try {
				// Primitive arguments are copied by value into the slot, so there is nothing to
				// keep alive, and the `finally` block has no work.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and stores the delegate for `n_NextImage`; later requests return the same
		/// instance.
		/// </summary>
		static Delegate GetNextImageHandler ()
		{
			if (cb_nextImage is null)
				cb_nextImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NextImage);
			return cb_nextImage;
		}

		/// <summary>
		/// Takes no arguments besides the environment and `this`; the returned managed image is
		/// turned into a new local reference for Java.
		/// </summary>
		static IntPtr n_NextImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NextImage ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only this type and subclasses call it from .NET, but Java can still reach
		/// it through the registered connector.
		/// </summary>
		[global::Android.Runtime.Register ("nextImage", "()Lmagick/MagickImage;", "GetNextImageHandler")]
		protected unsafe virtual global::Magick.MagickImage NextImage ()
		{
			const string __id = "nextImage.()Lmagick/MagickImage;";
			try {
				// With no parameters, a null argument pointer is passed instead of an allocated
				// buffer.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result handle's local reference is transferred to the wrapper that is
				// returned.
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy create-and-store pattern as the other handlers, here for the no-argument
		/// boolean callback.
		/// </summary>
		static Delegate GetNormalizeImageHandler ()
		{
			if (cb_normalizeImage is null)
				cb_normalizeImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NormalizeImage);
			return cb_normalizeImage;
		}

		/// <summary>
		/// Forwards the Java call to the virtual method and returns its boolean unchanged.
		/// </summary>
		static bool n_NormalizeImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NormalizeImage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// `()Z`: no arguments, boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("normalizeImage", "()Z", "GetNormalizeImageHandler")]
		public virtual unsafe bool NormalizeImage ()
		{
			const string __id = "normalizeImage.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the double-argument callback once and keeps it in its static
		/// field.
		/// </summary>
		static Delegate GetOilPaintImage_DHandler ()
		{
			if (cb_oilPaintImage_D is null)
				cb_oilPaintImage_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_OilPaintImage_D);
			return cb_oilPaintImage_D;
		}

		/// <summary>
		/// The Java double arrives as a C# `double` with no conversion; the resulting image is
		/// returned as a new local reference.
		/// </summary>
		static IntPtr n_OilPaintImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OilPaintImage (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// `(D)Lmagick/MagickImage;`: one double in, a Java `MagickImage` out, wrapped on return.
		/// </summary>
		[global::Android.Runtime.Register ("oilPaintImage", "(D)Lmagick/MagickImage;", "GetOilPaintImage_DHandler")]
		public virtual unsafe global::Magick.MagickImage OilPaintImage (double p0)
		{
			const string __id = "oilPaintImage.(D)Lmagick/MagickImage;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the two-object-argument boolean callback delegate on first use.
		/// </summary>
		static Delegate GetOpaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_Handler ()
		{
			if (cb_opaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_ is null)
				cb_opaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_OpaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_);
			return cb_opaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_;
		}

		/// <summary>
		/// Both `PixelPacket` handles are wrapped without taking ownership; the Java caller still
		/// owns them.
		/// </summary>
		static bool n_OpaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.PixelPacket p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.PixelPacket p1 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OpaqueImage (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two `PixelPacket` arguments, in the order the signature lists them, and a boolean
		/// result.
		/// </summary>
		[global::Android.Runtime.Register ("opaqueImage", "(Lmagick/PixelPacket;Lmagick/PixelPacket;)Z", "GetOpaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_Handler")]
		public virtual unsafe bool OpaqueImage (global::Magick.PixelPacket? p0, global::Magick.PixelPacket? p1)
		{
			const string __id = "opaqueImage.(Lmagick/PixelPacket;Lmagick/PixelPacket;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Each nullable argument is turned into a zero handle when null, independently, so
				// either one may be null on its own.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both arguments are kept alive through the call, since each one's handle is in
				// the argument buffer.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the void callback delegate for `pingImage` once.
		/// </summary>
		static Delegate GetPingImage_Lmagick_ImageInfo_Handler ()
		{
			if (cb_pingImage_Lmagick_ImageInfo_ is null)
				cb_pingImage_Lmagick_ImageInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PingImage_Lmagick_ImageInfo_);
			return cb_pingImage_Lmagick_ImageInfo_;
		}

		/// <summary>
		/// Returns nothing to Java; any exception thrown by the managed method is left to the
		/// delegate wrapper created by `JNINativeWrapper`.
		/// </summary>
		static void n_PingImage_Lmagick_ImageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.ImageInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PingImage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// `(Lmagick/ImageInfo;)V`: one `ImageInfo` argument, no result.
		/// </summary>
		[global::Android.Runtime.Register ("pingImage", "(Lmagick/ImageInfo;)V", "GetPingImage_Lmagick_ImageInfo_Handler")]
		public virtual unsafe void PingImage (global::Magick.ImageInfo? p0)
		{
			const string __id = "pingImage.(Lmagick/ImageInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The void invoke is used because the signature ends in `V`; there is no result to
				// wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the string-plus-byte-array callback on first request.
		/// </summary>
		static Delegate GetProfileImage_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_profileImage_Ljava_lang_String_arrayB is null)
				cb_profileImage_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_ProfileImage_Ljava_lang_String_arrayB);
			return cb_profileImage_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Called from Java with a string handle and a byte-array handle that are still owned by
		/// the Java caller.
		/// </summary>
		static bool n_ProfileImage_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string's contents into a managed string.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array; the override works on this
			// copy, not on Java memory.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ProfileImage (p0, p1);
			// Writes the managed array back into the Java array after the call, so changes made by
			// the override are visible to the Java caller; for example, if the override sets
			// element 0 to 5, Java sees 5 there after return.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// `(Ljava/lang/String;[B)Z`: a string and a byte array in, boolean out.
		/// </summary>
		[global::Android.Runtime.Register ("profileImage", "(Ljava/lang/String;[B)Z", "GetProfileImage_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe bool ProfileImage (string? p0, byte[]? p1)
		{
			const string __id = "profileImage.(Ljava/lang/String;[B)Z";
			// Creates a Java string holding a copy of `p0`; its local reference is deleted in the
			// `finally` block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Creates a Java byte array holding a copy of `p1`, which the Java method receives in
			// place of the managed array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Deleting the local references right after the call keeps them from piling up
				// when this is called many times from one thread without returning to Java.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					// The Java array is copied back into `p1` before its reference is deleted,
					// since the handle is invalid after deletion; this makes changes made by the
					// Java method visible to the managed caller.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and stores the delegate for the `QuantizeInfo` callback on first use.
		/// </summary>
		static Delegate GetQuantizeImage_Lmagick_QuantizeInfo_Handler ()
		{
			if (cb_quantizeImage_Lmagick_QuantizeInfo_ is null)
				cb_quantizeImage_Lmagick_QuantizeInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_QuantizeImage_Lmagick_QuantizeInfo_);
			return cb_quantizeImage_Lmagick_QuantizeInfo_;
		}

		/// <summary>
		/// Wraps the `QuantizeInfo` handle without ownership and forwards to the virtual method.
		/// </summary>
		static bool n_QuantizeImage_Lmagick_QuantizeInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.QuantizeInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.QuantizeInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.QuantizeImage (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// One `QuantizeInfo` argument, boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("quantizeImage", "(Lmagick/QuantizeInfo;)Z", "GetQuantizeImage_Lmagick_QuantizeInfo_Handler")]
		public virtual unsafe bool QuantizeImage (global::Magick.QuantizeInfo? p0)
		{
			const string __id = "quantizeImage.(Lmagick/QuantizeInfo;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the rectangle-plus-boolean callback once.
		/// </summary>
		static Delegate GetRaiseImage_Lfakeawt_Rectangle_ZHandler ()
		{
			if (cb_raiseImage_Lfakeawt_Rectangle_Z is null)
				cb_raiseImage_Lfakeawt_Rectangle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_RaiseImage_Lfakeawt_Rectangle_Z);
			return cb_raiseImage_Lfakeawt_Rectangle_Z;
		}

		/// <summary>
		/// The rectangle arrives as a handle and is wrapped; the boolean arrives as a plain value.
		/// </summary>
		static bool n_RaiseImage_Lfakeawt_Rectangle_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fakeawt.Rectangle p0 = global::Java.Lang.Object.GetObject<global::Fakeawt.Rectangle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RaiseImage (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// `(Lfakeawt/Rectangle;Z)Z`: a `Rectangle` and a boolean in, boolean out.
		/// </summary>
		[global::Android.Runtime.Register ("raiseImage", "(Lfakeawt/Rectangle;Z)Z", "GetRaiseImage_Lfakeawt_Rectangle_ZHandler")]
		public virtual unsafe bool RaiseImage (global::Fakeawt.Rectangle? p0, bool p1)
		{
			const string __id = "raiseImage.(Lfakeawt/Rectangle;Z)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The boolean goes into its slot by value; only the object argument in slot 0
				// needs a `KeepAlive`.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the void callback delegate for `readImage` on first use.
		/// </summary>
		static Delegate GetReadImage_Lmagick_ImageInfo_Handler ()
		{
			if (cb_readImage_Lmagick_ImageInfo_ is null)
				cb_readImage_Lmagick_ImageInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadImage_Lmagick_ImageInfo_);
			return cb_readImage_Lmagick_ImageInfo_;
		}

		/// <summary>
		/// Wraps the `ImageInfo` handle and forwards; there is no result to send back.
		/// </summary>
		static void n_ReadImage_Lmagick_ImageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.ImageInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadImage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// `(Lmagick/ImageInfo;)V`: same shape as `PingImage`, one `ImageInfo` in and nothing out.
		/// </summary>
		[global::Android.Runtime.Register ("readImage", "(Lmagick/ImageInfo;)V", "GetReadImage_Lmagick_ImageInfo_Handler")]
		public virtual unsafe void ReadImage (global::Magick.ImageInfo? p0)
		{
			const string __id = "readImage.(Lmagick/ImageInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the double-argument image-returning callback delegate once.
		/// </summary>
		static Delegate GetReduceNoiseImage_DHandler ()
		{
			if (cb_reduceNoiseImage_D is null)
				cb_reduceNoiseImage_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_ReduceNoiseImage_D);
			return cb_reduceNoiseImage_D;
		}

		/// <summary>
		/// Forwards the double and returns the resulting image as a new local reference for Java.
		/// </summary>
		static IntPtr n_ReduceNoiseImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReduceNoiseImage (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// One double in, a new `MagickImage` wrapper out.
		/// </summary>
		[global::Android.Runtime.Register ("reduceNoiseImage", "(D)Lmagick/MagickImage;", "GetReduceNoiseImage_DHandler")]
		public virtual unsafe global::Magick.MagickImage ReduceNoiseImage (double p0)
		{
			const string __id = "reduceNoiseImage.(D)Lmagick/MagickImage;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the int-argument boolean callback delegate on first request.
		/// </summary>
		static Delegate GetRgbTransformImage_IHandler ()
		{
			if (cb_rgbTransformImage_I is null)
				cb_rgbTransformImage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_RgbTransformImage_I);
			return cb_rgbTransformImage_I;
		}

		/// <summary>
		/// Passes the int from Java unchanged and returns the boolean result.
		/// </summary>
		static bool n_RgbTransformImage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RgbTransformImage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// `(I)Z`: one int in, boolean out.
		/// </summary>
		[global::Android.Runtime.Register ("rgbTransformImage", "(I)Z", "GetRgbTransformImage_IHandler")]
		public virtual unsafe bool RgbTransformImage (int p0)
		{
			const string __id = "rgbTransformImage.(I)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the two-int image-returning callback delegate once.
		/// </summary>
		static Delegate GetRollImage_IIHandler ()
		{
			if (cb_rollImage_II is null)
				cb_rollImage_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_RollImage_II);
			return cb_rollImage_II;
		}

		/// <summary>
		/// Both ints pass through in order; the result image becomes a new local reference.
		/// </summary>
		static IntPtr n_RollImage_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RollImage (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// `(II)Lmagick/MagickImage;`: two ints in, an image out.
		/// </summary>
		[global::Android.Runtime.Register ("rollImage", "(II)Lmagick/MagickImage;", "GetRollImage_IIHandler")]
		public virtual unsafe global::Magick.MagickImage RollImage (int p0, int p1)
		{
			const string __id = "rollImage.(II)Lmagick/MagickImage;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Slots are positional, so slot 0 must hold `p0` and slot 1 `p1`; swapping them
				// would send the values to the wrong Java parameters.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the double-argument callback delegate once.
		/// </summary>
		static Delegate GetRotateImage_DHandler ()
		{
			if (cb_rotateImage_D is null)
				cb_rotateImage_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_RotateImage_D);
			return cb_rotateImage_D;
		}

		/// <summary>
		/// Forwards the double to the virtual method and hands back the resulting image.
		/// </summary>
		static IntPtr n_RotateImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RotateImage (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// One double in, a `MagickImage` out.
		/// </summary>
		[global::Android.Runtime.Register ("rotateImage", "(D)Lmagick/MagickImage;", "GetRotateImage_DHandler")]
		public virtual unsafe global::Magick.MagickImage RotateImage (double p0)
		{
			const string __id = "rotateImage.(D)Lmagick/MagickImage;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the two-int callback delegate once.
		/// </summary>
		static Delegate GetSampleImage_IIHandler ()
		{
			if (cb_sampleImage_II is null)
				cb_sampleImage_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_SampleImage_II);
			return cb_sampleImage_II;
		}

		/// <summary>
		/// Passes both ints through and returns the resulting image to Java.
		/// </summary>
		static IntPtr n_SampleImage_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SampleImage (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Two ints in, an image out, same shape as `RollImage`.
		/// </summary>
		[global::Android.Runtime.Register ("sampleImage", "(II)Lmagick/MagickImage;", "GetSampleImage_IIHandler")]
		public virtual unsafe global::Magick.MagickImage SampleImage (int p0, int p1)
		{
			const string __id = "sampleImage.(II)Lmagick/MagickImage;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the two-int callback delegate once.
		/// </summary>
		static Delegate GetScaleImage_IIHandler ()
		{
			if (cb_scaleImage_II is null)
				cb_scaleImage_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ScaleImage_II);
			return cb_scaleImage_II;
		}

		/// <summary>
		/// Passes both ints through and returns the resulting image to Java.
		/// </summary>
		static IntPtr n_ScaleImage_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ScaleImage (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Two ints in, an image out.
		/// </summary>
		[global::Android.Runtime.Register ("scaleImage", "(II)Lmagick/MagickImage;", "GetScaleImage_IIHandler")]
		public virtual unsafe global::Magick.MagickImage ScaleImage (int p0, int p1)
		{
			const string __id = "scaleImage.(II)Lmagick/MagickImage;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the int-double-double callback returning an int.
		/// </summary>
		static Delegate GetSegmentImage_IDDHandler ()
		{
			if (cb_segmentImage_IDD is null)
				cb_segmentImage_IDD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIDD_I) n_SegmentImage_IDD);
			return cb_segmentImage_IDD;
		}

		/// <summary>
		/// The raw parameters line up with `(IDD)I`: one int and two doubles after the environment
		/// and `this`, returning an int.
		/// </summary>
		static int n_SegmentImage_IDD (IntPtr jnienv, IntPtr native__this, int p0, double p1, double p2)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SegmentImage (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// `(IDD)I`: an int, then two doubles, returning a Java int.
		/// </summary>
		[global::Android.Runtime.Register ("segmentImage", "(IDD)I", "GetSegmentImage_IDDHandler")]
		public virtual unsafe int SegmentImage (int p0, double p1, double p2)
		{
			const string __id = "segmentImage.(IDD)I";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// Uses the int-returning invoke because the signature ends in `I`; the value comes
				// back as a C# `int`.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Marked obsolete so that its use of the obsolete `SetGrayscale` does not produce a
		/// compiler warning, because C# suppresses such warnings inside obsolete members.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetGrayscaleHandler ()
		{
			if (cb_setGrayscale is null)
				cb_setGrayscale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetGrayscale);
			return cb_setGrayscale;
		}

		/// <summary>
		/// Also obsolete for the same reason, since it calls `SetGrayscale` directly.
		/// </summary>
		[global::System.Obsolete]
		static void n_SetGrayscale (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetGrayscale ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed callers get a compiler warning carrying the message "deprecated"; the Java
		/// method is still called as usual.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("setGrayscale", "()V", "GetSetGrayscaleHandler")]
		public virtual unsafe void SetGrayscale ()
		{
			const string __id = "setGrayscale.()V";
			try {
				// No arguments and no result, so a null argument pointer and the void invoke are
				// used.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the two-string boolean callback delegate on first request.
		/// </summary>
		static Delegate GetSetImageAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setImageAttribute_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_setImageAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_SetImageAttribute_Ljava_lang_String_Ljava_lang_String_);
			return cb_setImageAttribute_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are copied into managed strings; nothing is copied back because
		/// strings cannot be changed in place.
		/// </summary>
		static bool n_SetImageAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetImageAttribute (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two strings in, boolean out.
		/// </summary>
		[global::Android.Runtime.Register ("setImageAttribute", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetSetImageAttribute_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetImageAttribute (string? p0, string? p1)
		{
			const string __id = "setImageAttribute.(Ljava/lang/String;Ljava/lang/String;)Z";
			// Each string is copied into a new Java string whose local reference is deleted after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both references are always deleted, whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the string-plus-byte-array callback delegate for `setImageProfile` on first
		/// request.
		/// </summary>
		static Delegate GetSetImageProfile_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_setImageProfile_Ljava_lang_String_arrayB is null)
				cb_setImageProfile_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_SetImageProfile_Ljava_lang_String_arrayB);
			return cb_setImageProfile_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Follows the same path as the `profileImage` callback: it copies the string and the array
		/// in, calls the override, then copies the array back.
		/// </summary>
		static bool n_SetImageProfile_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed array is a copy of the Java one, so writes to it reach Java only through
			// the copy-back below.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.SetImageProfile (p0, p1);
			// Copies any changes the override made to the array back into the Java caller's array
			// before returning.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169
	}
}
