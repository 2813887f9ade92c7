/*
 * Lets C# code read and change a Java image object, and lets Java call back into C# overrides of
 * the same members. Each managed property or method fills a stack buffer of JNI arguments. It then
 * calls, through _members, the Java method named by a "name.signature" id on this object's Java
 * peer, and turns the result into a managed value or wrapper. In the other direction, each static
 * Get...Handler builds a delegate around an n_ method once and caches it. That n_ method finds the
 * managed wrapper for the Java object, calls the virtual managed member so a C# subclass override
 * runs, and hands the result back as a JNI value or handle. The Register attribute on each member
 * names the Java method, its JNI signature and its handler, and the three must stay consistent.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick
{
	public partial class MagickImage : global::Magick.Magick {
		/// <summary>
		/// Nothing is cached on the managed side: every get is a fresh JNI call, and a set is
		/// visible to later gets only through the Java object.
		/// </summary>
		public virtual unsafe int RenderingIntent {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getRenderingIntent' and count(parameter)=0]"
			[Register ("getRenderingIntent", "()I", "GetGetRenderingIntentHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature. "()I" means no
				// parameters and an int result, and it must match the Java method exactly or the
				// method lookup fails.
				const string __id = "getRenderingIntent.()I";
				// The argument pointer is null because the Java getter takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='setRenderingIntent' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRenderingIntent", "(I)V", "GetSetRenderingIntent_IHandler")]
			set {
				// "(I)V" is one int parameter and no result.
				const string __id = "setRenderingIntent.(I)V";
				// A one-slot argument buffer on the stack. It only has to outlive this call, and
				// using it is why the accessor is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// value is passed as is, with no range check in managed code.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Only a getter here. Java reaches an override of it through n_GetStorageClass.
		/// </summary>
		public virtual unsafe int StorageClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getStorageClass' and count(parameter)=0]"
			[Register ("getStorageClass", "()I", "GetGetStorageClassHandler")]
			get {
				const string __id = "getStorageClass.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Read-only int fetched from Java on each access.
		/// </summary>
		public virtual unsafe int TotalColors {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getTotalColors' and count(parameter)=0]"
			[Register ("getTotalColors", "()I", "GetGetTotalColorsHandler")]
			get {
				const string __id = "getTotalColors.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same getter/setter pair as RenderingIntent, wired to getUnits and setUnits.
		/// </summary>
		public virtual unsafe int Units {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getUnits' and count(parameter)=0]"
			[Register ("getUnits", "()I", "GetGetUnitsHandler")]
			get {
				const string __id = "getUnits.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
 
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='setUnits' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setUnits", "(I)V", "GetSetUnits_IHandler")]
			set {
				const string __id = "setUnits.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The buffer slot order must follow the signature's parameter order; here there is
				// only slot 0.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Width has only a getter here.
		/// </summary>
		public virtual unsafe int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Uses the double variants: "()D" for the result and "(D)V" for the parameter, so the
		/// value crosses JNI as a 64-bit double with no conversion.
		/// </summary>
		public virtual unsafe double XResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getXResolution' and count(parameter)=0]"
			[Register ("getXResolution", "()D", "GetGetXResolutionHandler")]
			get {
				const string __id = "getXResolution.()D";
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
 
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='setXResolution' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setXResolution", "(D)V", "GetSetXResolution_DHandler")]
			set {
				// Setting XResolution makes no call that touches YResolution.
				const string __id = "setXResolution.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public virtual unsafe double YResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getYResolution' and count(parameter)=0]"
			[Register ("getYResolution", "()D", "GetGetYResolutionHandler")]
			get {
				// Same shape as XResolution, against the getYResolution method.
				const string __id = "getYResolution.()D";
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
 
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='setYResolution' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setYResolution", "(D)V", "GetSetYResolution_DHandler")]
			set {
				const string __id = "setYResolution.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='addNoiseImage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("addNoiseImage", "(I)Lmagick/MagickImage;", "GetAddNoiseImage_IHandler")]
		public virtual unsafe global::Magick.MagickImage? AddNoiseImage (int p0)
		{
			// "(I)Lmagick/MagickImage;" takes one int and returns an object reference of the Java
			// MagickImage class.
			const string __id = "addNoiseImage.(I)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the local reference Java returned over to the wrapper, so the
			// bridge releases it. A zero handle yields null, which is why the result type is
			// nullable.
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='allocateImage' and count(parameter)=1 and parameter[1][@type='magick.ImageInfo']]"
		[Register ("allocateImage", "(Lmagick/ImageInfo;)V", "GetAllocateImage_Lmagick_ImageInfo_Handler")]
		public virtual unsafe void AllocateImage (global::Magick.ImageInfo p0)
		{
			// Object parameters are passed as their Java handles, not as managed references.
			const string __id = "allocateImage.(Lmagick/ImageInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null C# argument becomes IntPtr.Zero, which Java receives as null. The cast to
				// Java.Lang.Object is how the Handle is reached.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned, even if it throws. Without
				// it the wrapper could be collected and its handle released while Java still uses
				// the raw handle read above.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='annotateImage' and count(parameter)=1 and parameter[1][@type='magick.DrawInfo']]"
		[Register ("annotateImage", "(Lmagick/DrawInfo;)V", "GetAnnotateImage_Lmagick_DrawInfo_Handler")]
		public virtual unsafe void AnnotateImage (global::Magick.DrawInfo p0)
		{
			// Same object-parameter marshaling as AllocateImage, with a DrawInfo.
			const string __id = "annotateImage.(Lmagick/DrawInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='averageImages' and count(parameter)=0]"
		[Register ("averageImages", "()Lmagick/MagickImage;", "GetAverageImagesHandler")]
		public virtual unsafe global::Magick.MagickImage? AverageImages ()
		{
			// No arguments, so the buffer pointer passed is null.
			const string __id = "averageImages.()Lmagick/MagickImage;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='blobToImage' and count(parameter)=2 and parameter[1][@type='magick.ImageInfo'] and parameter[2][@type='byte[]']]"
		[Register ("blobToImage", "(Lmagick/ImageInfo;[B)V", "GetBlobToImage_Lmagick_ImageInfo_arrayBHandler")]
		public virtual unsafe void BlobToImage (global::Magick.ImageInfo p0, byte[] p1)
		{
			// "[B" is a Java byte array. Managed byte arrays are not shared with Java, so they are
			// copied both ways.
			const string __id = "blobToImage.(Lmagick/ImageInfo;[B)V";
			// NewArray copies p1 into a new Java byte array and returns a local reference to it.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// With a null p1 there is no Java array to copy back from or to free.
				if (p1 != null) {
					// Copies the Java array back into p1, so changes Java made reach the caller.
					// Example: a 4-byte p1 goes out; if Java sets element 2 to 9, p1[2] is 9 after
					// return.
					JNIEnv.CopyArray (native_p1, p1);
					// The local reference from NewArray is freed here, after the copy back, since
					// nothing else owns it.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='blurImage' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("blurImage", "(DD)Lmagick/MagickImage;", "GetBlurImage_DDHandler")]
		public virtual unsafe global::Magick.MagickImage? BlurImage (double p0, double p1)
		{
			// "(DD)" is two doubles, in slots 0 and 1.
			const string __id = "blurImage.(DD)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='blurImageChannel' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[Register ("blurImageChannel", "(IDD)Lmagick/MagickImage;", "GetBlurImageChannel_IDDHandler")]
		public virtual unsafe global::Magick.MagickImage? BlurImageChannel (int p0, double p1, double p2)
		{
			// "(IDD)" is an int then two doubles. Slot 0 must hold the int and slots 1 and 2 the
			// doubles, in that order.
			const string __id = "blurImageChannel.(IDD)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='borderImage' and count(parameter)=1 and parameter[1][@type='fakeawt.Rectangle']]"
		[Register ("borderImage", "(Lfakeawt/Rectangle;)Lmagick/MagickImage;", "GetBorderImage_Lfakeawt_Rectangle_Handler")]
		public virtual unsafe global::Magick.MagickImage? BorderImage (global::Fakeawt.Rectangle p0)
		{
			// The parameter is a fakeawt/Rectangle object, passed by handle.
			const string __id = "borderImage.(Lfakeawt/Rectangle;)Lmagick/MagickImage;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The return sits inside try, so the finally (and KeepAlive) runs only after the
				// result has been converted.
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='breakFrames' and count(parameter)=0]"
		[Register ("breakFrames", "()[Lmagick/MagickImage;", "GetBreakFramesHandler")]
		public virtual unsafe global::Magick.MagickImage[]? BreakFrames ()
		{
			// "()[Lmagick/MagickImage;" returns a Java array of image objects.
			const string __id = "breakFrames.()[Lmagick/MagickImage;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a managed array of wrappers from the Java array and takes over its
			// local reference. A zero handle gives null.
			return (global::Magick.MagickImage[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Magick.MagickImage));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='charcoalImage' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("charcoalImage", "(DD)Lmagick/MagickImage;", "GetCharcoalImage_DDHandler")]
		public virtual unsafe global::Magick.MagickImage? CharcoalImage (double p0, double p1)
		{
			// Two doubles, same marshaling as BlurImage.
			const string __id = "charcoalImage.(DD)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='chopImage' and count(parameter)=1 and parameter[1][@type='fakeawt.Rectangle']]"
		[Register ("chopImage", "(Lfakeawt/Rectangle;)Lmagick/MagickImage;", "GetChopImage_Lfakeawt_Rectangle_Handler")]
		public virtual unsafe global::Magick.MagickImage? ChopImage (global::Fakeawt.Rectangle p0)
		{
			// Same rectangle-parameter pattern as BorderImage.
			const string __id = "chopImage.(Lfakeawt/Rectangle;)Lmagick/MagickImage;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='cloneImage' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("cloneImage", "(IIZ)Lmagick/MagickImage;", "GetCloneImage_IIZHandler")]
		public virtual unsafe global::Magick.MagickImage? CloneImage (int p0, int p1, bool p2)
		{
			// "(IIZ)" is two ints and a Java boolean. The C# bool in slot 2 maps to Z.
			const string __id = "cloneImage.(IIZ)Lmagick/MagickImage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in StorageClass's getter attribute. It creates the delegate on the
		/// first request and stores it in cb_getStorageClass, so later requests reuse the same
		/// delegate.
		/// </summary>
		static Delegate GetGetStorageClassHandler ()
		{
			if (cb_getStorageClass is null)
				cb_getStorageClass = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStorageClass);
			return cb_getStorageClass;
		}

		/// <summary>
		/// Entry point Java invokes with its environment pointer and the Java object's handle.
		/// </summary>
		static int n_GetStorageClass (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI caller and must not be
			// released here. The ! assumes a managed wrapper exists for it.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so an override in a C# subclass supplies the value Java
			// gets.
			var __ret = __this.StorageClass;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_getTotalColors, same pattern as the StorageClass handler.
		/// </summary>
		static Delegate GetGetTotalColorsHandler ()
		{
			if (cb_getTotalColors is null)
				cb_getTotalColors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTotalColors);
			return cb_getTotalColors;
		}

		static int n_GetTotalColors (IntPtr jnienv, IntPtr native__this)
		{
			// The ! assumes a wrapper for native__this exists.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.TotalColors;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_getUnits.
		/// </summary>
		static Delegate GetGetUnitsHandler ()
		{
			if (cb_getUnits is null)
				cb_getUnits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnits);
			return cb_getUnits;
		}

		static int n_GetUnits (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is resolved without taking ownership.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Units;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter handler; its delegate takes an extra int parameter.
		/// </summary>
		static Delegate GetSetUnits_IHandler ()
		{
			if (cb_setUnits_I is null)
				cb_setUnits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnits_I);
			return cb_setUnits_I;
		}

		static void n_SetUnits_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual property so a C# override of the setter runs.
			__this.Units = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_getWidth.
		/// </summary>
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth is null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual getter, so a C# override supplies the value Java receives.
			var __ret = __this.Width;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Double-returning handler, cached in cb_getXResolution.
		/// </summary>
		static Delegate GetGetXResolutionHandler ()
		{
			if (cb_getXResolution is null)
				cb_getXResolution = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetXResolution);
			return cb_getXResolution;
		}

		static double n_GetXResolution (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual getter; the double goes back to Java unchanged.
			var __ret = __this.XResolution;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_setXResolution_D.
		/// </summary>
		static Delegate GetSetXResolution_DHandler ()
		{
			if (cb_setXResolution_D is null)
				cb_setXResolution_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetXResolution_D);
			return cb_setXResolution_D;
		}

		static void n_SetXResolution_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual setter, so a C# override runs.
			__this.XResolution = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_getYResolution.
		/// </summary>
		static Delegate GetGetYResolutionHandler ()
		{
			if (cb_getYResolution is null)
				cb_getYResolution = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetYResolution);
			return cb_getYResolution;
		}

		static double n_GetYResolution (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual getter for YResolution.
			var __ret = __this.YResolution;
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_setYResolution_D.
		/// </summary>
		static Delegate GetSetYResolution_DHandler ()
		{
			if (cb_setYResolution_D is null)
				cb_setYResolution_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetYResolution_D);
			return cb_setYResolution_D;
		}

		static void n_SetYResolution_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual setter for YResolution.
			__this.YResolution = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_addNoiseImage_I.
		/// </summary>
		static Delegate GetAddNoiseImage_IHandler ()
		{
			if (cb_addNoiseImage_I is null)
				cb_addNoiseImage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_AddNoiseImage_I);
			return cb_addNoiseImage_I;
		}

		static IntPtr n_AddNoiseImage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a C# override produces the result.
			var __ret = __this.AddNoiseImage (p0);
			// ToLocalJniHandle gives Java a new local reference for the managed result, which the
			// Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the object-parameter method AllocateImage.
		/// </summary>
		static Delegate GetAllocateImage_Lmagick_ImageInfo_Handler ()
		{
			if (cb_allocateImage_Lmagick_ImageInfo_ is null)
				cb_allocateImage_Lmagick_ImageInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AllocateImage_Lmagick_ImageInfo_);
			return cb_allocateImage_Lmagick_ImageInfo_;
		}

		static void n_AllocateImage_Lmagick_ImageInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null in native_p0 arrives here as null despite the !, and is passed on as is.
			global::Magick.ImageInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AllocateImage (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for AnnotateImage, cached in its own field.
		/// </summary>
		static Delegate GetAnnotateImage_Lmagick_DrawInfo_Handler ()
		{
			if (cb_annotateImage_Lmagick_DrawInfo_ is null)
				cb_annotateImage_Lmagick_DrawInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AnnotateImage_Lmagick_DrawInfo_);
			return cb_annotateImage_Lmagick_DrawInfo_;
		}

		static void n_AnnotateImage_Lmagick_DrawInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The DrawInfo wrapper is looked up without taking over the caller's reference.
			global::Magick.DrawInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AnnotateImage (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_averageImages.
		/// </summary>
		static Delegate GetAverageImagesHandler ()
		{
			if (cb_averageImages is null)
				cb_averageImages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AverageImages);
			return cb_averageImages;
		}

		static IntPtr n_AverageImages (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method with no arguments.
			var __ret = __this.AverageImages ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the byte-array method, cached in cb_blobToImage_Lmagick_ImageInfo_arrayB.
		/// </summary>
		static Delegate GetBlobToImage_Lmagick_ImageInfo_arrayBHandler ()
		{
			if (cb_blobToImage_Lmagick_ImageInfo_arrayB is null)
				cb_blobToImage_Lmagick_ImageInfo_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_BlobToImage_Lmagick_ImageInfo_arrayB);
			return cb_blobToImage_Lmagick_ImageInfo_arrayB;
		}

		static void n_BlobToImage_Lmagick_ImageInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.ImageInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java bytes into a new managed array. The Java array still
			// belongs to the caller (DoNotTransfer).
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.BlobToImage (p0, p1);
			// Copies changes a C# override made back into the caller's Java array. This mirrors
			// the copy back in BlobToImage.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_blurImage_DD.
		/// </summary>
		static Delegate GetBlurImage_DDHandler ()
		{
			if (cb_blurImage_DD is null)
				cb_blurImage_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_L) n_BlurImage_DD);
			return cb_blurImage_DD;
		}

		static IntPtr n_BlurImage_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both doubles arrive as plain values and are passed straight through.
			var __ret = __this.BlurImage (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_blurImageChannel_IDD.
		/// </summary>
		static Delegate GetBlurImageChannel_IDDHandler ()
		{
			if (cb_blurImageChannel_IDD is null)
				cb_blurImageChannel_IDD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIDD_L) n_BlurImageChannel_IDD);
			return cb_blurImageChannel_IDD;
		}

		static IntPtr n_BlurImageChannel_IDD (IntPtr jnienv, IntPtr native__this, int p0, double p1, double p2)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Arguments are passed in the same order they arrived.
			var __ret = __this.BlurImageChannel (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Object-parameter handler returning an object; both directions need handle conversion.
		/// </summary>
		static Delegate GetBorderImage_Lfakeawt_Rectangle_Handler ()
		{
			if (cb_borderImage_Lfakeawt_Rectangle_ is null)
				cb_borderImage_Lfakeawt_Rectangle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BorderImage_Lfakeawt_Rectangle_);
			return cb_borderImage_Lfakeawt_Rectangle_;
		}

		static IntPtr n_BorderImage_Lfakeawt_Rectangle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fakeawt.Rectangle p0 = global::Java.Lang.Object.GetObject<global::Fakeawt.Rectangle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Converts the C# result to a local reference that Java owns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BorderImage (p0));
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for the array-returning BreakFrames.
		/// </summary>
		static Delegate GetBreakFramesHandler ()
		{
			if (cb_breakFrames is null)
				cb_breakFrames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BreakFrames);
			return cb_breakFrames;
		}

		static IntPtr n_BreakFrames (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray turns the managed result array into a new Java array returned to the
			// caller.
			return JNIEnv.NewArray (__this.BreakFrames ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_charcoalImage_DD.
		/// </summary>
		static Delegate GetCharcoalImage_DDHandler ()
		{
			if (cb_charcoalImage_DD is null)
				cb_charcoalImage_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_L) n_CharcoalImage_DD);
			return cb_charcoalImage_DD;
		}

		static IntPtr n_CharcoalImage_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method with both doubles.
			var __ret = __this.CharcoalImage (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same pattern as the BorderImage handler.
		/// </summary>
		static Delegate GetChopImage_Lfakeawt_Rectangle_Handler ()
		{
			if (cb_chopImage_Lfakeawt_Rectangle_ is null)
				cb_chopImage_Lfakeawt_Rectangle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ChopImage_Lfakeawt_Rectangle_);
			return cb_chopImage_Lfakeawt_Rectangle_;
		}

		static IntPtr n_ChopImage_Lfakeawt_Rectangle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fakeawt.Rectangle p0 = global::Java.Lang.Object.GetObject<global::Fakeawt.Rectangle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Converts the C# result to a local reference that Java owns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ChopImage (p0));
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Cached in cb_cloneImage_IIZ.
		/// </summary>
		static Delegate GetCloneImage_IIZHandler ()
		{
			if (cb_cloneImage_IIZ is null)
				cb_cloneImage_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_L) n_CloneImage_IIZ);
			return cb_cloneImage_IIZ;
		}

		static IntPtr n_CloneImage_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java boolean arrives as a C# bool and is passed through.
			var __ret = __this.CloneImage (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler named in ColorFloodfillImage's attribute below; it takes two objects and three
		/// ints and returns a bool.
		/// </summary>
		static Delegate GetColorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_IIIHandler ()
		{
			if (cb_colorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_III is null)
				cb_colorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIII_Z) n_ColorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_III);
			return cb_colorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_III;
		}

		static bool n_ColorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Magick.DrawInfo p0 = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// PixelPacket is resolved the same way as DrawInfo.
			global::Magick.PixelPacket p1 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// A C# override's bool result is returned to Java directly, with no handle conversion.
			bool __ret = __this.ColorFloodfillImage (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='colorFloodfillImage' and count(parameter)=5 and parameter[1][@type='magick.DrawInfo'] and parameter[2][@type='magick.PixelPacket'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("colorFloodfillImage", "(Lmagick/DrawInfo;Lmagick/PixelPacket;III)Z", "GetColorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_IIIHandler")]
		public virtual unsafe bool ColorFloodfillImage (global::Magick.DrawInfo p0, global::Magick.PixelPacket p1, int p2, int p3, int p4)
		{
			// Two object parameters, three ints, and a Java boolean result (Z).
			const string __id = "colorFloodfillImage.(Lmagick/DrawInfo;Lmagick/PixelPacket;III)Z";
			try {
				// Five slots: the two object handles first, then the three ints, in signature
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// The Java boolean comes back as a C# bool, so there is no handle to convert or
				// release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both object arguments stay reachable until the Java call ends.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}
}
