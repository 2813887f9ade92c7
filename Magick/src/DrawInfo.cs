/*
 * Exposes the Java class magick/DrawInfo to .NET as a managed wrapper, linking each Java getter
 * and setter to a virtual C# property in both directions. Calls from C# go through the shared
 * _members table, which looks up a Java method by its "name.signature" key and invokes it on the
 * Java object behind Handle. Calls from Java into a managed subclass come back through the static
 * n_ callbacks, whose delegates are built lazily by the Get...Handler methods named in each
 * property's Register attribute. Each callback finds the managed peer for the incoming reference,
 * reads or writes the matching C# property, and converts values between JNI references and managed
 * strings, wrappers or primitives.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='DrawInfo']"
	[global::Android.Runtime.Register ("magick/DrawInfo", DoNotGenerateAcw=true)]
	public class DrawInfo : global::Magick.Magick {
		/// <summary>
		/// Hides the base class_ref so that code in this class gets the JNI class reference for
		/// magick/DrawInfo, taken from the type information held by _members instead of the base
		/// class's Java type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members makes the base Java.Lang.Object machinery resolve
		/// methods against magick/DrawInfo rather than against the base class's Java type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class handle and managed
		/// type at which this binding sits; both come from the static _members, so they describe
		/// magick/DrawInfo and DrawInfo even for a subclass instance that does not override them.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, as when GetObject turns a returned or incoming
		/// reference into a DrawInfo; transfer tells whether this wrapper takes over the JNI
		/// reference or leaves it with the caller. No Java constructor runs here.
		/// </summary>
		protected DrawInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_getBorderColor;
#pragma warning disable 0169
		/// <summary>
		/// Named as a string in the Register attribute on BorderColor's getter, which is how the
		/// binding finds it, so renaming it without changing that string breaks the Java-to-managed
		/// link. The null check builds the wrapper delegate on first request and the field lets
		/// later requests reuse it.
		/// </summary>
		static Delegate GetGetBorderColorHandler ()
		{
			if (cb_getBorderColor == null)
				cb_getBorderColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBorderColor);
			return cb_getBorderColor;
		}

		/// <summary>
		/// Runs when Java calls getBorderColor on an object whose managed peer is a DrawInfo.
		/// DoNotTransfer is used because native__this belongs to the JNI caller and must not be
		/// released here.
		/// </summary>
		static IntPtr n_GetBorderColor (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject maps the JNI reference to its managed peer, so if a managed subclass
			// overrides BorderColor, that override is what runs.
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed wrapper cannot be handed to Java directly; ToLocalJniHandle gives the
			// caller a new local reference to the PixelPacket's Java object, which the JNI caller
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.BorderColor);
		}
#pragma warning restore 0169

		static Delegate? cb_setBorderColor_Lmagick_PixelPacket_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type passed to CreateDelegate must match
		/// n_SetBorderColor_Lmagick_PixelPacket_'s shape: the environment and this pointers plus
		/// one reference argument, with no return value.
		/// </summary>
		static Delegate GetSetBorderColor_Lmagick_PixelPacket_Handler ()
		{
			if (cb_setBorderColor_Lmagick_PixelPacket_ == null)
				cb_setBorderColor_Lmagick_PixelPacket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBorderColor_Lmagick_PixelPacket_);
			return cb_setBorderColor_Lmagick_PixelPacket_;
		}

		/// <summary>
		/// native_p0 is the JNI reference Java passed as the new border colour; it is turned into a
		/// PixelPacket wrapper first so the managed setter receives an ordinary object.
		/// </summary>
		static void n_SetBorderColor_Lmagick_PixelPacket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_p0 owned by Java; the wrapper found or made here does
			// not free that reference.
			global::Magick.PixelPacket? p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the virtual property lets a managed subclass react to the change;
			// the base setter forwards the value back to Java's setBorderColor.
			__this.BorderColor = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Same lazy-delegate pattern for getDecorate, whose value is a plain int and so needs no
		/// reference handling.
		/// </summary>
		static Delegate? cb_getDecorate;
#pragma warning disable 0169
		static Delegate GetGetDecorateHandler ()
		{
			if (cb_getDecorate == null)
				cb_getDecorate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDecorate);
			return cb_getDecorate;
		}

		/// <summary>
		/// An int crosses JNI as a primitive, so the property value is returned as read, with no
		/// handle conversion.
		/// </summary>
		static int n_GetDecorate (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Decorate;
		}
#pragma warning restore 0169

		static Delegate? cb_setDecorate_I;
#pragma warning disable 0169
		static Delegate GetSetDecorate_IHandler ()
		{
			if (cb_setDecorate_I == null)
				cb_setDecorate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDecorate_I);
			return cb_setDecorate_I;
		}

		/// <summary>
		/// p0 arrives as a plain int, so no lookup or conversion is needed before the property is
		/// set.
		/// </summary>
		static void n_SetDecorate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Decorate = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getFill callback, handled like the border colour because Fill is
		/// also a PixelPacket.
		/// </summary>
		static Delegate? cb_getFill;
#pragma warning disable 0169
		static Delegate GetGetFillHandler ()
		{
			if (cb_getFill == null)
				cb_getFill = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFill);
			return cb_getFill;
		}

		/// <summary>
		/// Same shape as n_GetBorderColor: the PixelPacket from Fill is turned into a fresh local
		/// reference for the Java caller.
		/// </summary>
		static IntPtr n_GetFill (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Fill);
		}
#pragma warning restore 0169

		static Delegate? cb_setFill_Lmagick_PixelPacket_;
#pragma warning disable 0169
		static Delegate GetSetFill_Lmagick_PixelPacket_Handler ()
		{
			if (cb_setFill_Lmagick_PixelPacket_ == null)
				cb_setFill_Lmagick_PixelPacket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFill_Lmagick_PixelPacket_);
			return cb_setFill_Lmagick_PixelPacket_;
		}

		/// <summary>
		/// Converts Java's PixelPacket reference to its managed wrapper and stores it through the
		/// Fill property, leaving the incoming reference with Java.
		/// </summary>
		static void n_SetFill_Lmagick_PixelPacket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Magick.PixelPacket? p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Fill = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getFont callback, which returns a Java string rather than a
		/// wrapped object.
		/// </summary>
		static Delegate? cb_getFont;
#pragma warning disable 0169
		static Delegate GetGetFontHandler ()
		{
			if (cb_getFont == null)
				cb_getFont = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFont);
			return cb_getFont;
		}

		/// <summary>
		/// JNIEnv.NewString copies the managed Font string into a new Java string and returns its
		/// local reference, unlike the object getters, which use ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetFont (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Font);
		}
#pragma warning restore 0169

		static Delegate? cb_setFont_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFont_Ljava_lang_String_Handler ()
		{
			if (cb_setFont_Ljava_lang_String_ == null)
				cb_setFont_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFont_Ljava_lang_String_);
			return cb_setFont_Ljava_lang_String_;
		}

		/// <summary>
		/// JNIEnv.GetString copies the Java string into a managed string; DoNotTransfer keeps the
		/// incoming reference owned by Java.
		/// </summary>
		static void n_SetFont_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Font = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Geometry is another string property; its callbacks follow the Font pattern.
		/// </summary>
		static Delegate? cb_getGeometry;
#pragma warning disable 0169
		static Delegate GetGetGeometryHandler ()
		{
			if (cb_getGeometry == null)
				cb_getGeometry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometry);
			return cb_getGeometry;
		}

		/// <summary>
		/// The managed Geometry string is copied into a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetGeometry (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Geometry);
		}
#pragma warning restore 0169

		static Delegate? cb_setGeometry_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGeometry_Ljava_lang_String_Handler ()
		{
			if (cb_setGeometry_Ljava_lang_String_ == null)
				cb_setGeometry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGeometry_Ljava_lang_String_);
			return cb_setGeometry_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is copied into a managed string before it reaches the Geometry setter.
		/// </summary>
		static void n_SetGeometry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Geometry = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Gravity is an int, handled by value like Decorate.
		/// </summary>
		static Delegate? cb_getGravity;
#pragma warning disable 0169
		static Delegate GetGetGravityHandler ()
		{
			if (cb_getGravity == null)
				cb_getGravity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGravity);
			return cb_getGravity;
		}

		/// <summary>
		/// Returns the int from the managed Gravity property unchanged.
		/// </summary>
		static int n_GetGravity (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Gravity;
		}
#pragma warning restore 0169

		static Delegate? cb_setGravity_I;
#pragma warning disable 0169
		static Delegate GetSetGravity_IHandler ()
		{
			if (cb_setGravity_I == null)
				cb_setGravity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetGravity_I);
			return cb_setGravity_I;
		}

		/// <summary>
		/// The int argument goes straight to the Gravity property.
		/// </summary>
		static void n_SetGravity_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Gravity = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Opacity is an int in both directions, handled like Decorate and Gravity.
		/// </summary>
		static Delegate? cb_getOpacity;
#pragma warning disable 0169
		static Delegate GetGetOpacityHandler ()
		{
			if (cb_getOpacity == null)
				cb_getOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOpacity);
			return cb_getOpacity;
		}

		static int n_GetOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Opacity value unchanged to the Java caller.
			return __this.Opacity;
		}
#pragma warning restore 0169

		static Delegate? cb_setOpacity_I;
#pragma warning disable 0169
		static Delegate GetSetOpacity_IHandler ()
		{
			if (cb_setOpacity_I == null)
				cb_setOpacity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOpacity_I);
			return cb_setOpacity_I;
		}

		static void n_SetOpacity_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Opacity = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Pointsize is a double, so its delegate type differs from the int callbacks;
		/// CreateDelegate must be given one whose return type matches n_GetPointsize.
		/// </summary>
		static Delegate? cb_getPointsize;
#pragma warning disable 0169
		static Delegate GetGetPointsizeHandler ()
		{
			if (cb_getPointsize == null)
				cb_getPointsize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetPointsize);
			return cb_getPointsize;
		}

		static double n_GetPointsize (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Pointsize;
		}
#pragma warning restore 0169

		static Delegate? cb_setPointsize_D;
#pragma warning disable 0169
		static Delegate GetSetPointsize_DHandler ()
		{
			if (cb_setPointsize_D == null)
				cb_setPointsize_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetPointsize_D);
			return cb_setPointsize_D;
		}

		/// <summary>
		/// The double argument is passed to the property with no conversion.
		/// </summary>
		static void n_SetPointsize_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pointsize = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Primitive is a string property; its callbacks copy text between Java and managed strings
		/// as Font does.
		/// </summary>
		static Delegate? cb_getPrimitive;
#pragma warning disable 0169
		static Delegate GetGetPrimitiveHandler ()
		{
			if (cb_getPrimitive == null)
				cb_getPrimitive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrimitive);
			return cb_getPrimitive;
		}

		static IntPtr n_GetPrimitive (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new Java string holding the managed Primitive value is returned as a local
			// reference.
			return JNIEnv.NewString (__this.Primitive);
		}
#pragma warning restore 0169

		static Delegate? cb_setPrimitive_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPrimitive_Ljava_lang_String_Handler ()
		{
			if (cb_setPrimitive_Ljava_lang_String_ == null)
				cb_setPrimitive_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPrimitive_Ljava_lang_String_);
			return cb_setPrimitive_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is copied before it is assigned to Primitive.
		/// </summary>
		static void n_SetPrimitive_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Primitive = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Stroke is a PixelPacket property, handled like BorderColor and Fill.
		/// </summary>
		static Delegate? cb_getStroke;
#pragma warning disable 0169
		static Delegate GetGetStrokeHandler ()
		{
			if (cb_getStroke == null)
				cb_getStroke = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStroke);
			return cb_getStroke;
		}

		static IntPtr n_GetStroke (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the Stroke object's Java instance.
			return JNIEnv.ToLocalJniHandle (__this.Stroke);
		}
#pragma warning restore 0169

		static Delegate? cb_setStroke_Lmagick_PixelPacket_;
#pragma warning disable 0169
		static Delegate GetSetStroke_Lmagick_PixelPacket_Handler ()
		{
			if (cb_setStroke_Lmagick_PixelPacket_ == null)
				cb_setStroke_Lmagick_PixelPacket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStroke_Lmagick_PixelPacket_);
			return cb_setStroke_Lmagick_PixelPacket_;
		}

		static void n_SetStroke_Lmagick_PixelPacket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Magick.PixelPacket? p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The wrapper for Java's PixelPacket is assigned through the virtual Stroke setter.
			__this.Stroke = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Boolean callbacks use their own delegate types, since the JNI value is a boolean, not an
		/// int or a reference.
		/// </summary>
		static Delegate? cb_getStrokeAntialias;
#pragma warning disable 0169
		static Delegate GetGetStrokeAntialiasHandler ()
		{
			if (cb_getStrokeAntialias == null)
				cb_getStrokeAntialias = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetStrokeAntialias);
			return cb_getStrokeAntialias;
		}

		static bool n_GetStrokeAntialias (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StrokeAntialias;
		}
#pragma warning restore 0169

		static Delegate? cb_setStrokeAntialias_Z;
#pragma warning disable 0169
		static Delegate GetSetStrokeAntialias_ZHandler ()
		{
			if (cb_setStrokeAntialias_Z == null)
				cb_setStrokeAntialias_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStrokeAntialias_Z);
			return cb_setStrokeAntialias_Z;
		}

		/// <summary>
		/// The bool passes by value straight into StrokeAntialias.
		/// </summary>
		static void n_SetStrokeAntialias_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StrokeAntialias = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// StrokeWidth is a double, handled like Pointsize.
		/// </summary>
		static Delegate? cb_getStrokeWidth;
#pragma warning disable 0169
		static Delegate GetGetStrokeWidthHandler ()
		{
			if (cb_getStrokeWidth == null)
				cb_getStrokeWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetStrokeWidth);
			return cb_getStrokeWidth;
		}

		static double n_GetStrokeWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double is returned as read from the managed property.
			return __this.StrokeWidth;
		}
#pragma warning restore 0169

		static Delegate? cb_setStrokeWidth_D;
#pragma warning disable 0169
		static Delegate GetSetStrokeWidth_DHandler ()
		{
			if (cb_setStrokeWidth_D == null)
				cb_setStrokeWidth_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetStrokeWidth_D);
			return cb_setStrokeWidth_D;
		}

		static void n_SetStrokeWidth_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StrokeWidth = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Text is a string property with the same copying rules as Font.
		/// </summary>
		static Delegate? cb_getText;
#pragma warning disable 0169
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetText);
			return cb_getText;
		}

		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Text string is copied into a new Java string for the caller.
			return JNIEnv.NewString (__this.Text);
		}
#pragma warning restore 0169

		static Delegate? cb_setText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetText_Ljava_lang_String_Handler ()
		{
			if (cb_setText_Ljava_lang_String_ == null)
				cb_setText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetText_Ljava_lang_String_);
			return cb_setText_Ljava_lang_String_;
		}

		static void n_SetText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string before reaching the Text setter.
			__this.Text = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// TextAntialias is a boolean, handled like StrokeAntialias.
		/// </summary>
		static Delegate? cb_getTextAntialias;
#pragma warning disable 0169
		static Delegate GetGetTextAntialiasHandler ()
		{
			if (cb_getTextAntialias == null)
				cb_getTextAntialias = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetTextAntialias);
			return cb_getTextAntialias;
		}

		static bool n_GetTextAntialias (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextAntialias;
		}
#pragma warning restore 0169

		static Delegate? cb_setTextAntialias_Z;
#pragma warning disable 0169
		static Delegate GetSetTextAntialias_ZHandler ()
		{
			if (cb_setTextAntialias_Z == null)
				cb_setTextAntialias_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTextAntialias_Z);
			return cb_setTextAntialias_Z;
		}

		static void n_SetTextAntialias_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TextAntialias = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Tile is the only property here whose value is a MagickImage rather than a PixelPacket,
		/// string or primitive.
		/// </summary>
		static Delegate? cb_getTile;
#pragma warning disable 0169
		static Delegate GetGetTileHandler ()
		{
			if (cb_getTile == null)
				cb_getTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTile);
			return cb_getTile;
		}

		static IntPtr n_GetTile (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind the managed Tile wrapper.
			return JNIEnv.ToLocalJniHandle (__this.Tile);
		}
#pragma warning restore 0169

		static Delegate? cb_setTile_Lmagick_MagickImage_;
#pragma warning disable 0169
		static Delegate GetSetTile_Lmagick_MagickImage_Handler ()
		{
			if (cb_setTile_Lmagick_MagickImage_ == null)
				cb_setTile_Lmagick_MagickImage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTile_Lmagick_MagickImage_);
			return cb_setTile_Lmagick_MagickImage_;
		}

		static void n_SetTile_Lmagick_MagickImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject is asked for a MagickImage wrapper here, matching the Lmagick/MagickImage;
			// parameter type.
			global::Magick.MagickImage? p0 = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Tile = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// UnderColor is the last PixelPacket property, handled exactly like BorderColor, Fill and
		/// Stroke.
		/// </summary>
		static Delegate? cb_getUnderColor;
#pragma warning disable 0169
		static Delegate GetGetUnderColorHandler ()
		{
			if (cb_getUnderColor == null)
				cb_getUnderColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnderColor);
			return cb_getUnderColor;
		}

		static IntPtr n_GetUnderColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a fresh local reference to the UnderColor object.
			return JNIEnv.ToLocalJniHandle (__this.UnderColor);
		}
#pragma warning restore 0169

		static Delegate? cb_setUnderColor_Lmagick_PixelPacket_;
#pragma warning disable 0169
		static Delegate GetSetUnderColor_Lmagick_PixelPacket_Handler ()
		{
			if (cb_setUnderColor_Lmagick_PixelPacket_ == null)
				cb_setUnderColor_Lmagick_PixelPacket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUnderColor_Lmagick_PixelPacket_);
			return cb_setUnderColor_Lmagick_PixelPacket_;
		}

		static void n_SetUnderColor_Lmagick_PixelPacket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.DrawInfo? __this = global::Java.Lang.Object.GetObject<global::Magick.DrawInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Magick.PixelPacket? p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The managed setter receives the wrapper, and the base implementation passes it back
			// to Java.
			__this.UnderColor = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Shared by every instance: the string must match the Java class name so the correct class
		/// is found, and typeof(DrawInfo) ties it to this managed type. Each property resolves its
		/// __id key through this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("magick/DrawInfo", typeof (DrawInfo));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='magick']/class[@name='DrawInfo']/constructor[@name='DrawInfo' and count(parameter)=1 and parameter[1][@type='magick.ImageInfo']]"
		[Register (".ctor", "(Lmagick/ImageInfo;)V", "")]
		public unsafe DrawInfo (global::Magick.ImageInfo? imageInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when this object is being built for a Java instance that
			// already exists; in that case a second Java object must not be created, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally makes sure GC.KeepAlive runs even if creating the Java object
			// throws.
			try {
				// One stack slot holds the single constructor argument; stackalloc memory needs no
				// freeing, and its use is why the constructor is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null imageInfo is sent as IntPtr.Zero, which Java receives as null; otherwise
				// the handle of the wrapper's Java object is passed.
				__args [0] = new JniArgumentValue ((imageInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageInfo).Handle);
				// GetType() is used instead of typeof(DrawInfo) so that a managed subclass gets an
				// instance of its own Java type; the call returns a local reference to the new
				// Java object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lmagick/ImageInfo;)V", GetType (), __args);
				// SetHandle must come before FinishCreateInstance, so that any Java code running
				// during construction that calls back into managed overrides can find this peer.
				// TransferLocalRef hands the local reference over to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lmagick/ImageInfo;)V", this, __args);
			} finally {
				// Keeps imageInfo's wrapper reachable until the Java call has finished, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (imageInfo);
			}
		}

		/// <summary>
		/// Calls go through Java's virtual dispatch, so a Java override of getBorderColor or
		/// setBorderColor runs; a managed subclass can override this property in turn.
		/// </summary>
		public virtual unsafe global::Magick.PixelPacket? BorderColor {
			// The third argument names the handler method that supplies the Java-to-managed
			// delegate for this getter.
			[Register ("getBorderColor", "()Lmagick/PixelPacket;", "GetGetBorderColorHandler")]
			get {
				// The key is the Java method name plus its JNI signature: ()Lmagick/PixelPacket;
				// means no arguments and a magick.PixelPacket result.
				const string __id = "getBorderColor.()Lmagick/PixelPacket;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to GetObject, which takes
				// care of releasing it after wrapping.
				return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBorderColor", "(Lmagick/PixelPacket;)V", "GetSetBorderColor_Lmagick_PixelPacket_Handler")]
			set {
				// (Lmagick/PixelPacket;)V means one PixelPacket argument and no result.
				const string __id = "setBorderColor.(Lmagick/PixelPacket;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as IntPtr.Zero, which Java sees as null; otherwise the
					// cast reads the handle of the wrapper's Java object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value's wrapper alive until the call returns, so its Java reference
					// stays valid for the whole call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The int travels by value, so neither accessor needs reference cleanup or KeepAlive.
		/// </summary>
		public virtual unsafe int Decorate {
			[Register ("getDecorate", "()I", "GetGetDecorateHandler")]
			get {
				const string __id = "getDecorate.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setDecorate", "(I)V", "GetSetDecorate_IHandler")]
			set {
				const string __id = "setDecorate.(I)V";
				// Even a single primitive argument goes through a JniArgumentValue array, which
				// InvokeVirtualVoidMethod takes as its argument list.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same reference handling as BorderColor, for getFill and setFill.
		/// </summary>
		public virtual unsafe global::Magick.PixelPacket? Fill {
			[Register ("getFill", "()Lmagick/PixelPacket;", "GetGetFillHandler")]
			get {
				const string __id = "getFill.()Lmagick/PixelPacket;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFill", "(Lmagick/PixelPacket;)V", "GetSetFill_Lmagick_PixelPacket_Handler")]
			set {
				const string __id = "setFill.(Lmagick/PixelPacket;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The getter turns the Java string into a managed copy, and the setter creates a temporary
		/// Java string that it must delete itself.
		/// </summary>
		public virtual unsafe string? Font {
			[Register ("getFont", "()Ljava/lang/String;", "GetGetFontHandler")]
			get {
				const string __id = "getFont.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the local reference once the characters
				// are copied.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFont", "(Ljava/lang/String;)V", "GetSetFont_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFont.(Ljava/lang/String;)V";
				// NewString makes a new local reference; it is created before the try so the
				// finally block only deletes a reference that exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference in finally, even when the call throws, stops
					// references from piling up in the current JNI frame when the setter is called
					// many times.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same string handling as Font.
		/// </summary>
		public virtual unsafe string? Geometry {
			[Register ("getGeometry", "()Ljava/lang/String;", "GetGetGeometryHandler")]
			get {
				const string __id = "getGeometry.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setGeometry", "(Ljava/lang/String;)V", "GetSetGeometry_Ljava_lang_String_Handler")]
			set {
				const string __id = "setGeometry.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Int property handled like Decorate.
		/// </summary>
		public virtual unsafe int Gravity {
			[Register ("getGravity", "()I", "GetGetGravityHandler")]
			get {
				const string __id = "getGravity.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setGravity", "(I)V", "GetSetGravity_IHandler")]
			set {
				const string __id = "setGravity.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Int property handled like Decorate and Gravity.
		/// </summary>
		public virtual unsafe int Opacity {
			[Register ("getOpacity", "()I", "GetGetOpacityHandler")]
			get {
				const string __id = "getOpacity.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setOpacity", "(I)V", "GetSetOpacity_IHandler")]
			set {
				const string __id = "setOpacity.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// ()D and (D)V: the double passes by value in both directions.
		/// </summary>
		public virtual unsafe double Pointsize {
			[Register ("getPointsize", "()D", "GetGetPointsizeHandler")]
			get {
				const string __id = "getPointsize.()D";
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setPointsize", "(D)V", "GetSetPointsize_DHandler")]
			set {
				const string __id = "setPointsize.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same string handling as Font and Geometry.
		/// </summary>
		public virtual unsafe string? Primitive {
			[Register ("getPrimitive", "()Ljava/lang/String;", "GetGetPrimitiveHandler")]
			get {
				const string __id = "getPrimitive.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPrimitive", "(Ljava/lang/String;)V", "GetSetPrimitive_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPrimitive.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same reference handling as BorderColor and Fill.
		/// </summary>
		public virtual unsafe global::Magick.PixelPacket? Stroke {
			[Register ("getStroke", "()Lmagick/PixelPacket;", "GetGetStrokeHandler")]
			get {
				const string __id = "getStroke.()Lmagick/PixelPacket;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStroke", "(Lmagick/PixelPacket;)V", "GetSetStroke_Lmagick_PixelPacket_Handler")]
			set {
				const string __id = "setStroke.(Lmagick/PixelPacket;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// ()Z is JNI's boolean; InvokeVirtualBooleanMethod returns it as a C# bool.
		/// </summary>
		public virtual unsafe bool StrokeAntialias {
			[Register ("getStrokeAntialias", "()Z", "GetGetStrokeAntialiasHandler")]
			get {
				const string __id = "getStrokeAntialias.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setStrokeAntialias", "(Z)V", "GetSetStrokeAntialias_ZHandler")]
			set {
				const string __id = "setStrokeAntialias.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Double property handled like Pointsize.
		/// </summary>
		public virtual unsafe double StrokeWidth {
			[Register ("getStrokeWidth", "()D", "GetGetStrokeWidthHandler")]
			get {
				const string __id = "getStrokeWidth.()D";
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setStrokeWidth", "(D)V", "GetSetStrokeWidth_DHandler")]
			set {
				const string __id = "setStrokeWidth.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same string handling as Font, with the temporary Java string deleted after setText.
		/// </summary>
		public virtual unsafe string? Text {
			[Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler")]
			get {
				const string __id = "getText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setText", "(Ljava/lang/String;)V", "GetSetText_Ljava_lang_String_Handler")]
			set {
				const string __id = "setText.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean property handled like StrokeAntialias.
		/// </summary>
		public virtual unsafe bool TextAntialias {
			[Register ("getTextAntialias", "()Z", "GetGetTextAntialiasHandler")]
			get {
				const string __id = "getTextAntialias.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setTextAntialias", "(Z)V", "GetSetTextAntialias_ZHandler")]
			set {
				const string __id = "setTextAntialias.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// An object property like BorderColor, but GetObject builds a MagickImage wrapper,
		/// matching the ()Lmagick/MagickImage; signature.
		/// </summary>
		public virtual unsafe global::Magick.MagickImage? Tile {
			[Register ("getTile", "()Lmagick/MagickImage;", "GetGetTileHandler")]
			get {
				const string __id = "getTile.()Lmagick/MagickImage;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTile", "(Lmagick/MagickImage;)V", "GetSetTile_Lmagick_MagickImage_Handler")]
			set {
				const string __id = "setTile.(Lmagick/MagickImage;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Handled exactly like BorderColor, Fill and Stroke.
		/// </summary>
		public virtual unsafe global::Magick.PixelPacket? UnderColor {
			[Register ("getUnderColor", "()Lmagick/PixelPacket;", "GetGetUnderColorHandler")]
			get {
				const string __id = "getUnderColor.()Lmagick/PixelPacket;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUnderColor", "(Lmagick/PixelPacket;)V", "GetSetUnderColor_Lmagick_PixelPacket_Handler")]
			set {
				const string __id = "setUnderColor.(Lmagick/PixelPacket;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

	}
}
