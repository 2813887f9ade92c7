/*
 * Exposes methods of the Java class magick/MagickImage to C# through JNI, and lets Java calls
 * reach C# overrides of those same methods. Each public virtual method builds a lookup key from
 * the Java name plus its JNI signature, packs its arguments into a stack-allocated
 * JniArgumentValue array, calls through the shared _members table, and turns the returned handle
 * back into a managed object, string, array or bool. In the other direction, each static
 * Get...Handler builds and caches a delegate in a static cb_ field on first request. That delegate
 * points at an n_ method, which wraps the incoming Java handles in managed objects and calls the
 * virtual method, so an override in a C# subclass runs. Handles received from Java are borrowed
 * (DoNotTransfer), while handles returned by Java calls are taken over (TransferLocalRef) and
 * released by the wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick
{
    public partial class MagickImage : global::Magick.Magick {

		/// <summary>
		/// The Register attribute ties this method to the Java method edgeImage.
		/// "(D)Lmagick/MagickImage;" means it takes one Java double and returns a
		/// magick/MagickImage. The third argument names the static connector method that supplies
		/// the delegate for Java-to-C# calls.
		/// </summary>
		[global::Android.Runtime.Register ("edgeImage", "(D)Lmagick/MagickImage;", "GetEdgeImage_DHandler")]
		public virtual unsafe global::Magick.MagickImage EdgeImage (double p0)
		{
			// The key is the Java name, a dot, then the exact JNI signature. It must match the
			// Java declaration character for character, or the method lookup fails at call time.
			const string __id = "edgeImage.(D)Lmagick/MagickImage;";
			// Allocates one argument slot per Java parameter on the stack, so no heap allocation
			// is made; the slot count must equal the number of parameters in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Runs the Java method on this object's Java peer; a Java double passes straight
			// through as a C# double.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it, so the caller has no JNI reference to free; a null Java result comes back as
			// null.
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Called by name through the Register attribute's third argument. It creates the delegate
		/// only on the first request and reuses the cached cb_ field afterwards, which keeps the
		/// delegate reachable while Java may still call it.
		/// </summary>
		static Delegate GetEmbossImage_DDHandler ()
		{
			if (cb_embossImage_DD == null)
				cb_embossImage_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, IntPtr>) n_EmbossImage_DD);
			return cb_embossImage_DD;
		}

		/// <summary>
		/// Entry point when Java code invokes embossImage on an object whose peer is a managed
		/// MagickImage; the call is routed to the virtual EmbossImage so C# overrides take effect.
		/// </summary>
		static IntPtr n_EmbossImage_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			// DoNotTransfer is used because the this handle belongs to the calling JNI frame;
			// taking ownership here would release a reference Java still expects to hold.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the result, which the Java
			// caller's frame then owns.
			return JNIEnv.ToLocalJniHandle (__this.EmbossImage (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("embossImage", "(DD)Lmagick/MagickImage;", "GetEmbossImage_DDHandler")]
		public virtual unsafe global::Magick.MagickImage EmbossImage (double p0, double p1)
		{
			const string __id = "embossImage.(DD)Lmagick/MagickImage;";
			// Two slots, filled in declaration order: p0 goes to the first D and p1 to the second
			// D of "(DD)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Dispatches through _members, the same table every method in this class uses for
			// lookups.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetEnhanceImageHandler ()
		{
			if (cb_enhanceImage == null)
				cb_enhanceImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_EnhanceImage);
			return cb_enhanceImage;
		}

		static IntPtr n_EnhanceImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EnhanceImage ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("enhanceImage", "()Lmagick/MagickImage;", "GetEnhanceImageHandler")]
		public virtual unsafe global::Magick.MagickImage EnhanceImage ()
		{
			const string __id = "enhanceImage.()Lmagick/MagickImage;";
			// null stands for an empty argument list, matching the "()" in the signature; no
			// stackalloc is needed when there are no parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetEqualizeImageHandler ()
		{
			if (cb_equalizeImage == null)
				cb_equalizeImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_EqualizeImage);
			return cb_equalizeImage;
		}

		/// <summary>
		/// The result is already a plain bool, so no handle conversion is needed on the way back to
		/// Java.
		/// </summary>
		static bool n_EqualizeImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EqualizeImage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Z" means no parameters and a Java boolean result; the matching
		/// InvokeVirtualBooleanMethod returns the value directly, with no reference to release.
		/// </summary>
		[global::Android.Runtime.Register ("equalizeImage", "()Z", "GetEqualizeImageHandler")]
		public virtual unsafe bool EqualizeImage ()
		{
			const string __id = "equalizeImage.()Z";
			// Passing null again signals zero arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate GetFlipImageHandler ()
		{
			if (cb_flipImage == null)
				cb_flipImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FlipImage);
			return cb_flipImage;
		}

		static IntPtr n_FlipImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FlipImage ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("flipImage", "()Lmagick/MagickImage;", "GetFlipImageHandler")]
		public virtual unsafe global::Magick.MagickImage FlipImage ()
		{
			const string __id = "flipImage.()Lmagick/MagickImage;";
			// Uses the same object-returning call pattern as EnhanceImage, differing only in the
			// lookup key.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetFlopImageHandler ()
		{
			if (cb_flopImage == null)
				cb_flopImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FlopImage);
			return cb_flopImage;
		}

		static IntPtr n_FlopImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FlopImage ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("flopImage", "()Lmagick/MagickImage;", "GetFlopImageHandler")]
		public virtual unsafe global::Magick.MagickImage FlopImage ()
		{
			const string __id = "flopImage.()Lmagick/MagickImage;";
			// The key differs from flipImage only in the method name; the signature is identical.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetGammaImage_Ljava_lang_String_Handler ()
		{
			if (cb_gammaImage_Ljava_lang_String_ == null)
				cb_gammaImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_GammaImage_Ljava_lang_String_);
			return cb_gammaImage_Ljava_lang_String_;
		}

		static bool n_GammaImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over the handle, because
			// the calling Java frame still owns native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GammaImage (p0);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("gammaImage", "(Ljava/lang/String;)Z", "GetGammaImage_Ljava_lang_String_Handler")]
		public virtual unsafe bool GammaImage (string p0)
		{
			// Creates a JNI local reference holding a Java copy of p0; that reference must be
			// released by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try/finally guarantees the local reference is deleted even if the Java call
			// throws. Local references are a limited per-thread JNI resource, so leaking one per
			// call would exhaust the table in a loop.
			try {
				const string __id = "gammaImage.(Ljava/lang/String;)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java string is passed by its handle, not by value.
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Runs after the boolean has been read, so deleting the argument's reference
				// cannot affect the result.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetGaussianBlurImage_DDHandler ()
		{
			if (cb_gaussianBlurImage_DD == null)
				cb_gaussianBlurImage_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, IntPtr>) n_GaussianBlurImage_DD);
			return cb_gaussianBlurImage_DD;
		}

		static IntPtr n_GaussianBlurImage_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			// Same shape as the emboss callback: two doubles in, a MagickImage handle out.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GaussianBlurImage (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("gaussianBlurImage", "(DD)Lmagick/MagickImage;", "GetGaussianBlurImage_DDHandler")]
		public virtual unsafe global::Magick.MagickImage GaussianBlurImage (double p0, double p1)
		{
			// The lookup key mirrors the Register signature on this method; both must change
			// together.
			const string __id = "gaussianBlurImage.(DD)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetGetColormapHandler ()
		{
			if (cb_getColormap == null)
				cb_getColormap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColormap);
			return cb_getColormap;
		}

		/// <summary>
		/// Called when Java requests the full colormap from a managed override.
		/// </summary>
		static IntPtr n_GetColormap (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a new Java array from the managed PixelPacket array, and its handle
			// becomes the return value for the Java caller.
			return JNIEnv.NewArray (__this.GetColormap ());
		}
#pragma warning restore 0169

		/// <summary>
		/// "[Lmagick/PixelPacket;" means the result is a Java array of magick/PixelPacket, with no
		/// parameters.
		/// </summary>
		[global::Android.Runtime.Register ("getColormap", "()[Lmagick/PixelPacket;", "GetGetColormapHandler")]
		public virtual unsafe global::Magick.PixelPacket[] GetColormap ()
		{
			const string __id = "getColormap.()[Lmagick/PixelPacket;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a managed PixelPacket array and, under
			// TransferLocalRef, releases the array's local reference afterwards.
			return (global::Magick.PixelPacket[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Magick.PixelPacket));
		}

#pragma warning disable 0169
		/// <summary>
		/// A separate connector and cached delegate exist for the int overload, because JNI
		/// identifies methods by name plus signature, not by name alone.
		/// </summary>
		static Delegate GetGetColormap_IHandler ()
		{
			if (cb_getColormap_I == null)
				cb_getColormap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetColormap_I);
			return cb_getColormap_I;
		}

		static IntPtr n_GetColormap_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetColormap (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same Java name as the array form, but "(I)" selects the overload that takes one int and
		/// returns a single PixelPacket.
		/// </summary>
		[global::Android.Runtime.Register ("getColormap", "(I)Lmagick/PixelPacket;", "GetGetColormap_IHandler")]
		public virtual unsafe global::Magick.PixelPacket GetColormap (int p0)
		{
			const string __id = "getColormap.(I)Lmagick/PixelPacket;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A C# int maps directly to a Java int, so the index needs no conversion.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetGetGenericProfile_IHandler ()
		{
			if (cb_getGenericProfile_I == null)
				cb_getGenericProfile_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetGenericProfile_I);
			return cb_getGenericProfile_I;
		}

		/// <summary>
		/// Forwards the int argument unchanged to the managed GetGenericProfile.
		/// </summary>
		static IntPtr n_GetGenericProfile_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetGenericProfile (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getGenericProfile", "(I)Lmagick/ProfileInfo;", "GetGetGenericProfile_IHandler")]
		public virtual unsafe global::Magick.ProfileInfo GetGenericProfile (int p0)
		{
			// Returns a magick/ProfileInfo wrapper; the lookup key must keep the "(I)" parameter
			// so it resolves to this overload.
			const string __id = "getGenericProfile.(I)Lmagick/ProfileInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.ProfileInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetGetImageAttribute_Ljava_lang_String_Handler ()
		{
			if (cb_getImageAttribute_Ljava_lang_String_ == null)
				cb_getImageAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetImageAttribute_Ljava_lang_String_);
			return cb_getImageAttribute_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes a String and expects a String back, so both directions need conversion here.
		/// </summary>
		static IntPtr n_GetImageAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed result into a new Java string, whose local reference
			// Java then owns.
			IntPtr __ret = JNIEnv.NewString (__this.GetImageAttribute (p0));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getImageAttribute", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetImageAttribute_Ljava_lang_String_Handler")]
		public virtual unsafe string GetImageAttribute (string p0)
		{
			// Created before the try block so the finally below only ever deletes a reference that
			// was actually created.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "getImageAttribute.(Ljava/lang/String;)Ljava/lang/String;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string to a managed string and releases its local
				// reference; the argument reference is freed separately in finally.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetImageProfile_Ljava_lang_String_Handler ()
		{
			if (cb_getImageProfile_Ljava_lang_String_ == null)
				cb_getImageProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetImageProfile_Ljava_lang_String_);
			return cb_getImageProfile_Ljava_lang_String_;
		}

		static IntPtr n_GetImageProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the managed byte array into a new Java byte[] before returning its handle.
			IntPtr __ret = JNIEnv.NewArray (__this.GetImageProfile (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// "[B" is the JNI code for a Java byte[] result.
		/// </summary>
		[global::Android.Runtime.Register ("getImageProfile", "(Ljava/lang/String;)[B", "GetGetImageProfile_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] GetImageProfile (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "getImageProfile.(Ljava/lang/String;)[B";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java byte[] is copied into a new managed byte array; the Java array's local
				// reference is released right after the copy.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetOnePixel_IIHandler ()
		{
			if (cb_getOnePixel_II == null)
				cb_getOnePixel_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetOnePixel_II);
			return cb_getOnePixel_II;
		}

		/// <summary>
		/// The two ints arrive in declaration order and are passed on unchanged.
		/// </summary>
		static IntPtr n_GetOnePixel_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetOnePixel (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getOnePixel", "(II)Lmagick/PixelPacket;", "GetGetOnePixel_IIHandler")]
		public virtual unsafe global::Magick.PixelPacket GetOnePixel (int p0, int p1)
		{
			const string __id = "getOnePixel.(II)Lmagick/PixelPacket;";
			// Two int slots, filled in the same order as "(II)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetImageToBlob_Lmagick_ImageInfo_Handler ()
		{
			if (cb_imageToBlob_Lmagick_ImageInfo_ == null)
				cb_imageToBlob_Lmagick_ImageInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImageToBlob_Lmagick_ImageInfo_);
			return cb_imageToBlob_Lmagick_ImageInfo_;
		}

		static IntPtr n_ImageToBlob_Lmagick_ImageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ImageInfo argument is wrapped without taking ownership, because the handle
			// belongs to the Java caller.
			global::Magick.ImageInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.ImageToBlob (p0));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("imageToBlob", "(Lmagick/ImageInfo;)[B", "GetImageToBlob_Lmagick_ImageInfo_Handler")]
		public virtual unsafe byte[] ImageToBlob (global::Magick.ImageInfo p0)
		{
			// The try block exists only so the finally can keep p0 alive until the Java call
			// returns; no JNI reference is created here.
			try {
				const string __id = "imageToBlob.(Lmagick/ImageInfo;)[B";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ImageInfo is sent to Java as a null reference (IntPtr.Zero); otherwise
				// the wrapper's existing handle is passed, with no new reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps the p0 wrapper reachable until the call finishes. Without it, the wrapper
				// could be collected, and its handle released, while Java still uses it.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetImplodeImage_DHandler ()
		{
			if (cb_implodeImage_D == null)
				cb_implodeImage_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_ImplodeImage_D);
			return cb_implodeImage_D;
		}

		/// <summary>
		/// Single-double callback, the same pattern as edgeImage.
		/// </summary>
		static IntPtr n_ImplodeImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImplodeImage (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("implodeImage", "(D)Lmagick/MagickImage;", "GetImplodeImage_DHandler")]
		public virtual unsafe global::Magick.MagickImage ImplodeImage (double p0)
		{
			const string __id = "implodeImage.(D)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// One double slot, matching "(D)".
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetLevelImage_Ljava_lang_String_Handler ()
		{
			if (cb_levelImage_Ljava_lang_String_ == null)
				cb_levelImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_LevelImage_Ljava_lang_String_);
			return cb_levelImage_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java String argument, then returns the managed bool unchanged.
		/// </summary>
		static bool n_LevelImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.LevelImage (p0);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("levelImage", "(Ljava/lang/String;)Z", "GetLevelImage_Ljava_lang_String_Handler")]
		public virtual unsafe bool LevelImage (string p0)
		{
			// Same ownership rule as GammaImage: this method creates the argument reference, so it
			// must delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "levelImage.(Ljava/lang/String;)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Releases the argument reference on both the normal and the exception path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetMagnifyImageHandler ()
		{
			if (cb_magnifyImage == null)
				cb_magnifyImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MagnifyImage);
			return cb_magnifyImage;
		}

		static IntPtr n_MagnifyImage (IntPtr jnienv, IntPtr native__this)
		{
			// The result of the managed MagnifyImage becomes a new local reference for the Java
			// caller.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MagnifyImage ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("magnifyImage", "()Lmagick/MagickImage;", "GetMagnifyImageHandler")]
		public virtual unsafe global::Magick.MagickImage MagnifyImage ()
		{
			const string __id = "magnifyImage.()Lmagick/MagickImage;";
			// No arguments, so null replaces the argument pointer.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetMatteFloodfillImage_Lmagick_PixelPacket_IIIIHandler ()
		{
			if (cb_matteFloodfillImage_Lmagick_PixelPacket_IIII == null)
				cb_matteFloodfillImage_Lmagick_PixelPacket_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int, bool>) n_MatteFloodfillImage_Lmagick_PixelPacket_IIII);
			return cb_matteFloodfillImage_Lmagick_PixelPacket_IIII;
		}

		static bool n_MatteFloodfillImage_Lmagick_PixelPacket_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming PixelPacket handle without ownership before passing it to the
			// virtual method along with the four ints.
			global::Magick.PixelPacket p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.MatteFloodfillImage (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("matteFloodfillImage", "(Lmagick/PixelPacket;IIII)Z", "GetMatteFloodfillImage_Lmagick_PixelPacket_IIIIHandler")]
		public virtual unsafe bool MatteFloodfillImage (global::Magick.PixelPacket p0, int p1, int p2, int p3, int p4)
		{
			try {
				const string __id = "matteFloodfillImage.(Lmagick/PixelPacket;IIII)Z";
				// Five slots: the PixelPacket handle first, then the four ints in declaration
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null PixelPacket becomes a Java null; otherwise its existing handle is passed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the PixelPacket wrapper and its handle alive until the Java call returns.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetMedianFilterImage_DHandler ()
		{
			if (cb_medianFilterImage_D == null)
				cb_medianFilterImage_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_MedianFilterImage_D);
			return cb_medianFilterImage_D;
		}

		/// <summary>
		/// Forwards the single double to the managed MedianFilterImage and returns a new local
		/// reference to the result.
		/// </summary>
		static IntPtr n_MedianFilterImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MedianFilterImage (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("medianFilterImage", "(D)Lmagick/MagickImage;", "GetMedianFilterImage_DHandler")]
		public virtual unsafe global::Magick.MagickImage MedianFilterImage (double p0)
		{
			// Same "(D)Lmagick/MagickImage;" shape as edgeImage and implodeImage; only the name
			// differs.
			const string __id = "medianFilterImage.(D)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetMinifyImageHandler ()
		{
			if (cb_minifyImage == null)
				cb_minifyImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MinifyImage);
			return cb_minifyImage;
		}

		static IntPtr n_MinifyImage (IntPtr jnienv, IntPtr native__this)
		{
			// No arguments beyond the JNIEnv pointer and the this handle.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MinifyImage ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("minifyImage", "()Lmagick/MagickImage;", "GetMinifyImageHandler")]
		public virtual unsafe global::Magick.MagickImage MinifyImage ()
		{
			const string __id = "minifyImage.()Lmagick/MagickImage;";
			// A null result from Java yields a null MagickImage here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetModulateImage_Ljava_lang_String_Handler ()
		{
			if (cb_modulateImage_Ljava_lang_String_ == null)
				cb_modulateImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ModulateImage_Ljava_lang_String_);
			return cb_modulateImage_Ljava_lang_String_;
		}

		static bool n_ModulateImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is borrowed from the Java caller, so it is copied without taking
			// ownership of the handle.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ModulateImage (p0);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("modulateImage", "(Ljava/lang/String;)Z", "GetModulateImage_Ljava_lang_String_Handler")]
		public virtual unsafe bool ModulateImage (string p0)
		{
			// The Java copy of p0 lives only for this call and is deleted in the finally below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "modulateImage.(Ljava/lang/String;)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for montageImages: the cached Func takes the JNIEnv pointer, the this handle
		/// and a magick/MontageInfo handle, and returns an object handle.
		/// </summary>
		static Delegate GetMontageImages_Lmagick_MontageInfo_Handler ()
		{
			if (cb_montageImages_Lmagick_MontageInfo_ == null)
				cb_montageImages_Lmagick_MontageInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MontageImages_Lmagick_MontageInfo_);
			return cb_montageImages_Lmagick_MontageInfo_;
		}
#pragma warning restore 0169
	}
}
