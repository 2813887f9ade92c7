/*
 * Binds the Java class magick/MagickImage for managed code through JNI. Its constructors create
 * the Java object and attach it to this peer with SetHandle. CropImage calls Java's cropImage by
 * signature and wraps the returned Java object as a MagickImage. Register attributes name handler
 * methods that build a callback delegate once and keep it in a static field, so Java can reach a
 * managed override; the n_ method behind that delegate turns raw handles back into managed objects
 * and makes the virtual call. Warning 1591, for public members without XML docs, is turned off for
 * the file.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {

	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='MagickImage']"
	/// <summary>
	/// The head of the partial class whose members MagickImage.Properties.cs and the four
	/// MagickImage.Methods*.cs pieces bind: the Register attribute, the peer-member overrides
	/// (_members is in MagickImage.MethodsSToZ.cs), the constructors and the delegate fields the
	/// Get*Handler methods of those pieces cache into.
	/// </summary>
	[global::Android.Runtime.Register ("magick/MagickImage", DoNotGenerateAcw=true)]
	public partial class MagickImage : global::Magick.Magick {
		/// <summary>
		/// new hides Magick.class_ref, so code in this class gets the magick/MagickImage class
		/// handle from its own _members and not the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's members makes the InstanceMethods calls below resolve against
			// magick/MagickImage and not against magick/Magick.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the binding runtime the Java class and managed
		/// type this binding stands for, letting it tell the binding apart from managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this form to wrap a Java object that already exists, as GetObject does
		/// for the result of CropImage.
		/// </summary>
		protected MagickImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='magick']/class[@name='MagickImage']/constructor[@name='MagickImage' and count(parameter)=2 and parameter[1][@type='magick.ImageInfo'] and parameter[2][@type='byte[]']]"
		/// <summary>
		/// Reads an image from an in-memory blob; imageInfo tells its format (e.g. Magick = "png").
		/// </summary>
		[Register (".ctor", "(Lmagick/ImageInfo;[B)V", "")]
		public unsafe MagickImage (global::Magick.ImageInfo imageInfo, byte[] blob) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The JNI signature of the Java constructor: an ImageInfo and a byte array, returning
			// void.
			const string __id = "(Lmagick/ImageInfo;[B)V";

			// A handle is already set when this peer is being made for an existing Java object,
			// and then no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java byte array held by a local reference,
			// which the finally block frees.
			IntPtr native_blob = JNIEnv.NewArray (blob);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null imageInfo reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((imageInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageInfo).Handle);
				__args [1] = new JniArgumentValue (native_blob);
				// StartCreateInstance makes the Java object, SetHandle attaches it to this peer
				// and takes over its local reference, and FinishCreateInstance completes
				// construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (blob != null) {
					// The Java array is copied back so that any change the constructor made to it
					// shows in blob, and its local reference is then freed; a null blob skips both
					// steps.
					JNIEnv.CopyArray (native_blob, blob);
					JNIEnv.DeleteLocalRef (native_blob);
				}
				// Java received only raw handles, so these calls keep the managed objects alive
				// until the Java call has returned.
				GC.KeepAlive (imageInfo);
				GC.KeepAlive (blob);
			}
		}

		// cropImage sorts between colorFloodfillImage (end of MethodsAToC) and edgeImage (start of
		// MethodsEToM); it is bound here so the five pieces stay as they are.
		static Delegate? cb_cropImage_Lfakeawt_Rectangle_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first use and then reused. CropImage's Register attribute names
		/// this method, which is how it is found when Java must call a managed override of
		/// cropImage.
		/// </summary>
		static Delegate GetCropImage_Lfakeawt_Rectangle_Handler ()
		{
			if (cb_cropImage_Lfakeawt_Rectangle_ is null)
				cb_cropImage_Lfakeawt_Rectangle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CropImage_Lfakeawt_Rectangle_);
			return cb_cropImage_Lfakeawt_Rectangle_;
		}

		static IntPtr n_CropImage_Lfakeawt_Rectangle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Neither incoming handle is owned here, so both are wrapped without taking ownership.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fakeawt.Rectangle p0 = global::Java.Lang.Object.GetObject<global::Fakeawt.Rectangle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// CropImage is virtual, so a subclass override runs; its result goes back to Java as a
			// new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CropImage (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='cropImage' and count(parameter)=1 and parameter[1][@type='fakeawt.Rectangle']]"
		[Register ("cropImage", "(Lfakeawt/Rectangle;)Lmagick/MagickImage;", "GetCropImage_Lfakeawt_Rectangle_Handler")]
		public virtual unsafe global::Magick.MagickImage? CropImage (global::Fakeawt.Rectangle p0)
		{
			// The id pairs the Java method name with its signature, and the call is dispatched
			// virtually on the Java side.
			const string __id = "cropImage.(Lfakeawt/Rectangle;)Lmagick/MagickImage;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rectangle reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed over to the wrapper, and a null Java
				// result becomes null, which is why the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		// One field per Get*Handler of the five pieces, in their order.
		static Delegate? cb_getDispose;
		/// <summary>
		/// All of these start null, since none has an initializer, and as statics they are shared
		/// by every instance and subclass.
		/// </summary>
		static Delegate? cb_setDispose_I;
		static Delegate? cb_getFileName;
		static Delegate? cb_setFileName_Ljava_lang_String_;
		static Delegate? cb_getFilter;
		static Delegate? cb_setFilter_I;
		static Delegate? cb_getFuzz;
		static Delegate? cb_setFuzz_D;
		/// <summary>
		/// cb_getGenericProfileCount and cb_getGenericProfile_I are separate fields, one for each
		/// Java method.
		/// </summary>
		static Delegate? cb_getGenericProfileCount;
		static Delegate? cb_hasFrames;
		static Delegate? cb_getHeight;
		static Delegate? cb_getImageFormat;
		static Delegate? cb_setImageFormat_Ljava_lang_String_;
		static Delegate? cb_getImageType;
		static Delegate? cb_getIptcProfile;
		static Delegate? cb_setIptcProfile_Lmagick_ProfileInfo_;
		static Delegate? cb_isAnimatedImage;
		static Delegate? cb_isGrayImage;
		static Delegate? cb_isMonochromeImage;
		static Delegate? cb_getIterations;
		static Delegate? cb_setIterations_I;
		static Delegate? cb_getMagick;
		static Delegate? cb_setMagick_Ljava_lang_String_;
		static Delegate? cb_getMatte;
		static Delegate? cb_setMatte_Z;
		static Delegate? cb_getNumFrames;
		static Delegate? cb_getNumberColors;
		static Delegate? cb_setNumberColors_I;
		static Delegate? cb_getQuality;
		static Delegate? cb_getRenderingIntent;
		static Delegate? cb_setRenderingIntent_I;
		static Delegate? cb_getStorageClass;
		static Delegate? cb_getTotalColors;
		static Delegate? cb_getUnits;
		static Delegate? cb_setUnits_I;
		static Delegate? cb_getWidth;
		static Delegate? cb_getXResolution;
		static Delegate? cb_setXResolution_D;
		static Delegate? cb_getYResolution;
		static Delegate? cb_setYResolution_D;
		/// <summary>
		/// cb_cropImage is not among these fields because it is declared above, next to its
		/// handler.
		/// </summary>
		static Delegate? cb_addNoiseImage_I;
		static Delegate? cb_allocateImage_Lmagick_ImageInfo_;
		static Delegate? cb_annotateImage_Lmagick_DrawInfo_;
		static Delegate? cb_averageImages;
		static Delegate? cb_blobToImage_Lmagick_ImageInfo_arrayB;
		static Delegate? cb_blurImage_DD;
		static Delegate? cb_blurImageChannel_IDD;
		static Delegate? cb_borderImage_Lfakeawt_Rectangle_;
		static Delegate? cb_breakFrames;
		static Delegate? cb_charcoalImage_DD;
		static Delegate? cb_chopImage_Lfakeawt_Rectangle_;
		static Delegate? cb_cloneImage_IIZ;
		static Delegate? cb_colorFloodfillImage_Lmagick_DrawInfo_Lmagick_PixelPacket_III;
		static Delegate? cb_embossImage_DD;
		static Delegate? cb_enhanceImage;
		static Delegate? cb_equalizeImage;
		static Delegate? cb_flipImage;
		static Delegate? cb_flopImage;
		static Delegate? cb_gammaImage_Ljava_lang_String_;
		static Delegate? cb_gaussianBlurImage_DD;
		static Delegate? cb_getColormap;
		/// <summary>
		/// cb_getColormap and cb_getColormap_I stand for two overloads, and each overload needs its
		/// own delegate.
		/// </summary>
		static Delegate? cb_getColormap_I;
		static Delegate? cb_getGenericProfile_I;
		static Delegate? cb_getImageAttribute_Ljava_lang_String_;
		static Delegate? cb_getImageProfile_Ljava_lang_String_;
		static Delegate? cb_getOnePixel_II;
		static Delegate? cb_imageToBlob_Lmagick_ImageInfo_;
		static Delegate? cb_implodeImage_D;
		static Delegate? cb_levelImage_Ljava_lang_String_;
		static Delegate? cb_magnifyImage;
		static Delegate? cb_matteFloodfillImage_Lmagick_PixelPacket_IIII;
		static Delegate? cb_medianFilterImage_D;
		static Delegate? cb_minifyImage;
		static Delegate? cb_modulateImage_Ljava_lang_String_;
		static Delegate? cb_montageImages_Lmagick_MontageInfo_;
		static Delegate? cb_negateImage_I;
		static Delegate? cb_nextImage;
		static Delegate? cb_normalizeImage;
		static Delegate? cb_oilPaintImage_D;
		static Delegate? cb_opaqueImage_Lmagick_PixelPacket_Lmagick_PixelPacket_;
		static Delegate? cb_pingImage_Lmagick_ImageInfo_;
		static Delegate? cb_profileImage_Ljava_lang_String_arrayB;
		static Delegate? cb_quantizeImage_Lmagick_QuantizeInfo_;
		static Delegate? cb_raiseImage_Lfakeawt_Rectangle_Z;
		static Delegate? cb_readImage_Lmagick_ImageInfo_;
		static Delegate? cb_reduceNoiseImage_D;
		static Delegate? cb_rgbTransformImage_I;
		static Delegate? cb_rollImage_II;
		static Delegate? cb_rotateImage_D;
		static Delegate? cb_sampleImage_II;
		static Delegate? cb_scaleImage_II;
		static Delegate? cb_segmentImage_IDD;
		static Delegate? cb_setGrayscale;
		static Delegate? cb_setImageAttribute_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_setImageProfile_Ljava_lang_String_arrayB;
		static Delegate? cb_sharpenImage_DD;
		static Delegate? cb_shearImage_DD;
		static Delegate? cb_signatureImage;
		static Delegate? cb_sizeBlob;
		static Delegate? cb_solarizeImage_D;
		static Delegate? cb_sortColormapByIntensity;
		static Delegate? cb_spreadImage_I;
		static Delegate? cb_swirlImage_D;
		static Delegate? cb_syncImage;
		static Delegate? cb_textureImage_Lmagick_MagickImage_;
		static Delegate? cb_thresholdImage_D;
		static Delegate? cb_transformImage_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_transformRgbImage_I;
		static Delegate? cb_transparentImage_Lmagick_PixelPacket_I;
		static Delegate? cb_trimImage;
		static Delegate? cb_unsharpMaskImage_DDDD;
		static Delegate? cb_waveImage_DD;
		static Delegate? cb_writeImage_Lmagick_ImageInfo_;
		/// <summary>
		/// The list ends with cb_zoomImage_II; a handler added to the pieces needs a matching field
		/// here.
		/// </summary>
		static Delegate? cb_zoomImage_II;
	}
}
