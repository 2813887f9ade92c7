/*
 * Binds the Java class magick/MagickImage to C# for its methods from setImageProfile through
 * zoomImage, in both directions. Calling from C#, each public virtual method packs its arguments
 * into a stack-allocated JniArgumentValue array and calls the Java method through the shared
 * _members table, using a key made of the Java name and JNI signature. Calling from Java, the
 * runtime asks the Get…Handler named in the Register attribute for a delegate, built once and
 * cached in a static cb_ field, that wraps a static n_ method. That n_ method finds the managed
 * peer for the Java object and calls the matching virtual method, so a C# override is what runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {
	public partial class MagickImage : global::Magick.Magick {

		/// <summary>
		/// Shared by every method in this file: "magick/MagickImage" is the JNI class name used to
		/// look up method IDs by their key strings. The managed type passed with it lets the
		/// invoker tell a plain MagickImage from a managed subclass when dispatching the
		/// InvokeVirtual… calls.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("magick/MagickImage", typeof (MagickImage));
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='setImageProfile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("setImageProfile", "(Ljava/lang/String;[B)Z", "GetSetImageProfile_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe bool SetImageProfile (string? p0, byte[]? p1)
		{
			// Makes a Java string local reference from p0. It has to be released in the finally
			// block, or local references pile up while the calling thread stays in native code.
			var __id = JNIEnv.NewString (p0);
			// Copies the managed bytes into a new Java byte[] local reference, so Java works on
			// its own copy and not on the managed array.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				// The argument buffer lives on the stack only for this call, so building it costs
				// no heap allocation. Its length of 2 must match the two parameters in the
				// "(Ljava/lang/String;[B)Z" signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (__id);
				__args [1] = new JniArgumentValue (native_p1);
				// The key is the Java method name, a dot, then the JNI signature; it must match
				// the Register attribute exactly for the method ID to be found. Z in the signature
				// means a Java boolean comes back.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setImageProfile.(Ljava/lang/String;[B)Z", this, __args);
				return __rm;
			} finally {
				// Cleanup runs in finally, so the Java references are released even when the Java
				// call throws.
				JNIEnv.DeleteLocalRef (__id);
				// With a null p1 there is no managed array to copy back into, so the copy and its
				// delete are skipped together.
				if (p1 != null) {
					// Copies the Java array's contents back into p1, so any change Java made to
					// the bytes during the call shows up in the caller's managed array.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the copy-back has finished, so the collector cannot
				// reclaim it while native code still uses the data.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Runs when the runtime registers native methods for a Java-side override. The delegate is
		/// created on first request and then reused. The marshaler type name encodes the native
		/// shape: PP are the env and this pointers, DD two doubles, and L a reference returned as
		/// IntPtr.
		/// </summary>
		static Delegate GetSharpenImage_DDHandler ()
		{
			if (cb_sharpenImage_DD == null)
				cb_sharpenImage_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_L) n_SharpenImage_DD);
			return cb_sharpenImage_DD;
		}

		/// <summary>
		/// Entry point for a Java call into the managed peer; it simply forwards to the virtual
		/// SharpenImage, so a C# override is what runs.
		/// </summary>
		static IntPtr n_SharpenImage_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller, so this lookup
			// neither deletes nor takes over that reference.
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result becomes a new local JNI handle, which is what the Java caller
			// receives as the returned object.
			return JNIEnv.ToLocalJniHandle (__this.SharpenImage (p0, p1));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='sharpenImage' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("sharpenImage", "(DD)Lmagick/MagickImage;", "GetSharpenImage_DDHandler")]
		public virtual unsafe global::Magick.MagickImage SharpenImage (double p0, double p1)
		{
			// Two doubles fill slots 0 and 1 in parameter order, matching (DD) in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sharpenImage.(DD)Lmagick/MagickImage;", this, __args);
			// TransferLocalRef hands the returned local reference to the managed wrapper, so no
			// separate DeleteLocalRef is needed here. The ! operator only silences the compiler;
			// it does not check for null at runtime.
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Built the same way as the sharpen handler: the delegate is created once and cached, and
		/// it has the same PPDD_L native shape.
		/// </summary>
		static Delegate GetShearImage_DDHandler ()
		{
			if (cb_shearImage_DD == null)
				cb_shearImage_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_L) n_ShearImage_DD);
			return cb_shearImage_DD;
		}

		/// <summary>
		/// Forwards a Java call for shearImage to the virtual ShearImage, then returns the result
		/// as a new local handle for the Java side.
		/// </summary>
		static IntPtr n_ShearImage_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ShearImage (p0, p1));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='shearImage' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("shearImage", "(DD)Lmagick/MagickImage;", "GetShearImage_DDHandler")]
		public virtual unsafe global::Magick.MagickImage ShearImage (double p0, double p1)
		{
			// Worked signature example: "(DD)Lmagick/MagickImage;" reads as two doubles in, one
			// MagickImage reference out, which is why two slots are filled and an object method is
			// invoked.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("shearImage.(DD)Lmagick/MagickImage;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// The marshaler PP_Z takes only the env and this pointers and returns a Java boolean,
		/// matching a method that has no parameters.
		/// </summary>
		static Delegate GetSignatureImageHandler ()
		{
			if (cb_signatureImage == null)
				cb_signatureImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_SignatureImage);
			return cb_signatureImage;
		}

		/// <summary>
		/// Primitive results cross JNI by value, so the bool is returned directly with no handle
		/// conversion.
		/// </summary>
		static bool n_SignatureImage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SignatureImage ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='signatureImage' and count(parameter)=0]"
		[Register ("signatureImage", "()Z", "GetSignatureImageHandler")]
		public virtual unsafe bool SignatureImage ()
		{
			// A null argument pointer is passed because "()Z" declares no parameters, so no buffer
			// is allocated.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("signatureImage.()Z", this, null);
			return __rm;
		}

		/// <summary>
		/// PP_I is the shape for no parameters and an int result, the shape used by sizeBlob.
		/// </summary>
		static Delegate GetSizeBlobHandler ()
		{
			if (cb_sizeBlob == null)
				cb_sizeBlob = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SizeBlob);
			return cb_sizeBlob;
		}

		/// <summary>
		/// Returns the int from the possibly overridden SizeBlob straight back to Java.
		/// </summary>
		static int n_SizeBlob (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SizeBlob ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='sizeBlob' and count(parameter)=0]"
		[Register ("sizeBlob", "()I", "GetSizeBlobHandler")]
		public virtual unsafe int SizeBlob ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("sizeBlob.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// PPD_V is one double in and nothing back, the only void-with-a-double shape in this file.
		/// </summary>
		static Delegate GetSolarizeImage_DHandler ()
		{
			if (cb_solarizeImage_D == null)
				cb_solarizeImage_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SolarizeImage_D);
			return cb_solarizeImage_D;
		}

		/// <summary>
		/// No result is returned, so there is nothing to convert; any exception from SolarizeImage
		/// is left to the wrapper built by CreateDelegate.
		/// </summary>
		static void n_SolarizeImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SolarizeImage (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='solarizeImage' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("solarizeImage", "(D)V", "GetSolarizeImage_DHandler")]
		public virtual unsafe void SolarizeImage (double p0)
		{
			// One slot for the single double in "(D)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A void invoke; the method's effect, if any, stays inside the Java object, since
			// nothing comes back here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("solarizeImage.(D)V", this, __args);
		}

		/// <summary>
		/// The handler's delegate is cached in its own field, separate from the other boolean
		/// methods, even though they share the PP_Z shape.
		/// </summary>
		static Delegate GetSortColormapByIntensityHandler ()
		{
			if (cb_sortColormapByIntensity == null)
				cb_sortColormapByIntensity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_SortColormapByIntensity);
			return cb_sortColormapByIntensity;
		}

		/// <summary>
		/// Forwards to the virtual method and returns its boolean directly.
		/// </summary>
		static bool n_SortColormapByIntensity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SortColormapByIntensity ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='sortColormapByIntensity' and count(parameter)=0]"
		[Register ("sortColormapByIntensity", "()Z", "GetSortColormapByIntensityHandler")]
		public virtual unsafe bool SortColormapByIntensity ()
		{
			// No parameters, so null is passed in place of an argument buffer.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("sortColormapByIntensity.()Z", this, null);
			return __rm;
		}

		/// <summary>
		/// PPI_L means one int in and a reference out.
		/// </summary>
		static Delegate GetSpreadImage_IHandler ()
		{
			if (cb_spreadImage_I == null)
				cb_spreadImage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SpreadImage_I);
			return cb_spreadImage_I;
		}

		/// <summary>
		/// Same forwarding pattern, with an int argument taken straight from the JNI call.
		/// </summary>
		static IntPtr n_SpreadImage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SpreadImage (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='spreadImage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("spreadImage", "(I)Lmagick/MagickImage;", "GetSpreadImage_IHandler")]
		public virtual unsafe global::Magick.MagickImage SpreadImage (int p0)
		{
			// An int is boxed into a JniArgumentValue by value; no reference has to be managed for
			// it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("spreadImage.(I)Lmagick/MagickImage;", this, __args);
			// The returned object is wrapped with ownership of its local reference, as for the
			// other methods that return an image.
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// One double in and a reference out (PPD_L).
		/// </summary>
		static Delegate GetSwirlImage_DHandler ()
		{
			if (cb_swirlImage_D == null)
				cb_swirlImage_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SwirlImage_D);
			return cb_swirlImage_D;
		}

		/// <summary>
		/// Forwards to SwirlImage and returns a fresh local handle for the resulting MagickImage.
		/// </summary>
		static IntPtr n_SwirlImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SwirlImage (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='swirlImage' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("swirlImage", "(D)Lmagick/MagickImage;", "GetSwirlImage_DHandler")]
		public virtual unsafe global::Magick.MagickImage SwirlImage (double p0)
		{
			// A single slot for the one double parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("swirlImage.(D)Lmagick/MagickImage;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// PP_V takes only the env and this pointers and returns nothing, the simplest shape here.
		/// </summary>
		static Delegate GetSyncImageHandler ()
		{
			if (cb_syncImage == null)
				cb_syncImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SyncImage);
			return cb_syncImage;
		}

		/// <summary>
		/// Resolves the managed peer and calls SyncImage; no result goes back to Java.
		/// </summary>
		static void n_SyncImage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SyncImage ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='syncImage' and count(parameter)=0]"
		[Register ("syncImage", "()V", "GetSyncImageHandler")]
		public virtual unsafe void SyncImage ()
		{
			// A null buffer and a void invoke: "()V" has neither parameters nor a result.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("syncImage.()V", this, null);
		}

		/// <summary>
		/// PPL_V: one reference argument arrives as an IntPtr that still has to be resolved to a
		/// managed object.
		/// </summary>
		static Delegate GetTextureImage_Lmagick_MagickImage_Handler ()
		{
			if (cb_textureImage_Lmagick_MagickImage_ == null)
				cb_textureImage_Lmagick_MagickImage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TextureImage_Lmagick_MagickImage_);
			return cb_textureImage_Lmagick_MagickImage_;
		}

		/// <summary>
		/// Both the receiver and the argument arrive as raw JNI handles and are resolved
		/// separately.
		/// </summary>
		static void n_TextureImage_Lmagick_MagickImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer again: the Java caller still owns native_p0, so the wrapper must not
			// delete it.
			var p0 = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.TextureImage (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='textureImage' and count(parameter)=1 and parameter[1][@type='magick.MagickImage']]"
		[Register ("textureImage", "(Lmagick/MagickImage;)V", "GetTextureImage_Lmagick_MagickImage_Handler")]
		public virtual unsafe void TextureImage (global::Magick.MagickImage? p0)
		{
			// The try exists only so the finally can keep p0 alive; there are no local references
			// to free.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes a zero handle, which Java receives as null; otherwise the
				// existing peer handle is passed without making a new reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("textureImage.(Lmagick/MagickImage;)V", this, __args);
			} finally {
				// Keeps p0's managed peer from being collected while its handle is in use by the
				// Java call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// PPD_Z: one double in and a boolean out.
		/// </summary>
		static Delegate GetThresholdImage_DHandler ()
		{
			if (cb_thresholdImage_D == null)
				cb_thresholdImage_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_Z) n_ThresholdImage_D);
			return cb_thresholdImage_D;
		}

		/// <summary>
		/// Forwards the double and returns the boolean result unchanged.
		/// </summary>
		static bool n_ThresholdImage_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ThresholdImage (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='thresholdImage' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("thresholdImage", "(D)Z", "GetThresholdImage_DHandler")]
		public virtual unsafe bool ThresholdImage (double p0)
		{
			// One slot for the double in "(D)Z".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("thresholdImage.(D)Z", this, __args);
			return __rm;
		}

		/// <summary>
		/// PPLL_V: two reference arguments, here two strings, and no result.
		/// </summary>
		static Delegate GetTransformImage_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_transformImage_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_transformImage_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_TransformImage_Ljava_lang_String_Ljava_lang_String_);
			return cb_transformImage_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings arrive as Java references and are converted before the managed call.
		/// </summary>
		static void n_TransformImage_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string; with DoNotTransfer the
			// caller's reference is left intact.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.TransformImage (p0, p1);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='transformImage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("transformImage", "(Ljava/lang/String;Ljava/lang/String;)V", "GetTransformImage_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TransformImage (string? p0, string? p1)
		{
			// Two local string references are created before the try, and both are released in the
			// finally even if the Java call throws.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				// Slot order follows the signature: p0 first, then p1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("transformImage.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the reference to p0 made above, so each call ends with no extra local
				// references.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// PPI_Z: one int in and a boolean out.
		/// </summary>
		static Delegate GetTransformRgbImage_IHandler ()
		{
			if (cb_transformRgbImage_I == null)
				cb_transformRgbImage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_TransformRgbImage_I);
			return cb_transformRgbImage_I;
		}

		/// <summary>
		/// Forwards the int and returns the boolean straight through.
		/// </summary>
		static bool n_TransformRgbImage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TransformRgbImage (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='transformRgbImage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("transformRgbImage", "(I)Z", "GetTransformRgbImage_IHandler")]
		public virtual unsafe bool TransformRgbImage (int p0)
		{
			// One slot holding the int from "(I)Z".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("transformRgbImage.(I)Z", this, __args);
			return __rm;
		}

		/// <summary>
		/// PPLI_Z: a reference then an int, with a boolean result; the argument order matches
		/// "(Lmagick/PixelPacket;I)Z".
		/// </summary>
		static Delegate GetTransparentImage_Lmagick_PixelPacket_IHandler ()
		{
			if (cb_transparentImage_Lmagick_PixelPacket_I == null)
				cb_transparentImage_Lmagick_PixelPacket_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_TransparentImage_Lmagick_PixelPacket_I);
			return cb_transparentImage_Lmagick_PixelPacket_I;
		}

		/// <summary>
		/// The PixelPacket argument is resolved to its managed peer before the call, and the int
		/// passes through as it is.
		/// </summary>
		static bool n_TransparentImage_Lmagick_PixelPacket_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java caller keeps ownership of native_p0, so DoNotTransfer is used.
			var p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.TransparentImage (p0, p1);
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='transparentImage' and count(parameter)=2 and parameter[1][@type='magick.PixelPacket'] and parameter[2][@type='int']]"
		[Register ("transparentImage", "(Lmagick/PixelPacket;I)Z", "GetTransparentImage_Lmagick_PixelPacket_IHandler")]
		public virtual unsafe bool TransparentImage (global::Magick.PixelPacket? p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null p0 is sent as a zero handle; otherwise the peer's existing handle is
				// used.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int goes into slot 1, after the object reference, as the signature requires.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("transparentImage.(Lmagick/PixelPacket;I)Z", this, __args);
				return __rm;
			} finally {
				// Keeps the PixelPacket peer alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// PP_L: no arguments and a reference result.
		/// </summary>
		static Delegate GetTrimImageHandler ()
		{
			if (cb_trimImage == null)
				cb_trimImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_TrimImage);
			return cb_trimImage;
		}

		/// <summary>
		/// Returns the trimmed image as a new local handle for the Java caller.
		/// </summary>
		static IntPtr n_TrimImage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TrimImage ());
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='trimImage' and count(parameter)=0]"
		[Register ("trimImage", "()Lmagick/MagickImage;", "GetTrimImageHandler")]
		public virtual unsafe global::Magick.MagickImage TrimImage ()
		{
			// No parameters, so a null buffer; the object invoker returns a reference that is
			// wrapped next.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("trimImage.()Lmagick/MagickImage;", this, null);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// PPDDDD_L: four doubles in and a reference out, the widest argument list in this file.
		/// </summary>
		static Delegate GetUnsharpMaskImage_DDDDHandler ()
		{
			if (cb_unsharpMaskImage_DDDD == null)
				cb_unsharpMaskImage_DDDD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDDDD_L) n_UnsharpMaskImage_DDDD);
			return cb_unsharpMaskImage_DDDD;
		}

		/// <summary>
		/// All four doubles are passed on in the order they arrive.
		/// </summary>
		static IntPtr n_UnsharpMaskImage_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.UnsharpMaskImage (p0, p1, p2, p3));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='unsharpMaskImage' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("unsharpMaskImage", "(DDDD)Lmagick/MagickImage;", "GetUnsharpMaskImage_DDDDHandler")]
		public virtual unsafe global::Magick.MagickImage UnsharpMaskImage (double p0, double p1, double p2, double p3)
		{
			// Four slots, filled p0 to p3, matching each D in "(DDDD)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("unsharpMaskImage.(DDDD)Lmagick/MagickImage;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Same PPDD_L shape as sharpen and shear, but with its own cached delegate field.
		/// </summary>
		static Delegate GetWaveImage_DDHandler ()
		{
			if (cb_waveImage_DD == null)
				cb_waveImage_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_L) n_WaveImage_DD);
			return cb_waveImage_DD;
		}

		/// <summary>
		/// Forwards both doubles to WaveImage and returns the result as a local handle.
		/// </summary>
		static IntPtr n_WaveImage_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WaveImage (p0, p1));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='waveImage' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("waveImage", "(DD)Lmagick/MagickImage;", "GetWaveImage_DDHandler")]
		public virtual unsafe global::Magick.MagickImage WaveImage (double p0, double p1)
		{
			// Two slots for the two doubles.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("waveImage.(DD)Lmagick/MagickImage;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// PPL_Z: one reference argument and a boolean result.
		/// </summary>
		static Delegate GetWriteImage_Lmagick_ImageInfo_Handler ()
		{
			if (cb_writeImage_Lmagick_ImageInfo_ == null)
				cb_writeImage_Lmagick_ImageInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_WriteImage_Lmagick_ImageInfo_);
			return cb_writeImage_Lmagick_ImageInfo_;
		}

		/// <summary>
		/// Resolves the ImageInfo argument to its peer and returns the boolean from WriteImage.
		/// </summary>
		static bool n_WriteImage_Lmagick_ImageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves native_p0 owned by the Java caller.
			var p0 = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.WriteImage (p0);
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='writeImage' and count(parameter)=1 and parameter[1][@type='magick.ImageInfo']]"
		[Register ("writeImage", "(Lmagick/ImageInfo;)Z", "GetWriteImage_Lmagick_ImageInfo_Handler")]
		public virtual unsafe bool WriteImage (global::Magick.ImageInfo? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ImageInfo is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("writeImage.(Lmagick/ImageInfo;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps the ImageInfo peer alive until the write call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// PPII_L: two ints in and a reference out.
		/// </summary>
		static Delegate GetZoomImage_IIHandler ()
		{
			if (cb_zoomImage_II == null)
				cb_zoomImage_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ZoomImage_II);
			return cb_zoomImage_II;
		}

		/// <summary>
		/// Forwards both ints and wraps the resulting image for Java.
		/// </summary>
		static IntPtr n_ZoomImage_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ZoomImage (p0, p1));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='zoomImage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("zoomImage", "(II)Lmagick/MagickImage;", "GetZoomImage_IIHandler")]
		public virtual unsafe global::Magick.MagickImage ZoomImage (int p0, int p1)
		{
			// Two int slots, in order, for "(II)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("zoomImage.(II)Lmagick/MagickImage;", this, __args);
			// The returned local reference is owned by the wrapper, as for every method here that
			// returns an image.
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
