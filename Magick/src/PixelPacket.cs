/*
 * Wraps a Java object of class magick/PixelPacket so managed code can create it, read and write
 * its red, green, blue and opacity ints, and look one up by name through a static query. Every
 * managed call goes through the shared _members table, which resolves each JNI method from its
 * name-and-signature __id string and invokes it on the Java peer. Calls from Java come in the
 * other direction through the n_ callbacks: a lazily cached delegate gets the managed wrapper for
 * the Java handle and forwards to the matching virtual property. Each channel has a getter and a
 * setter built the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {
	[global::Android.Runtime.Register ("magick/PixelPacket", DoNotGenerateAcw=true)]
	public class PixelPacket : global::Magick.Magick {

		/// <summary>
		/// JNI class handle for magick/PixelPacket, taken from the peer type held by _members, so
		/// code in the assembly can reach the class without an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's own table makes base-type code look up JNI members on
			// magick/PixelPacket rather than on a parent class.
			get { return _members; }
		}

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
		/// Used when wrapping a Java object that already exists; transfer says whether the wrapper
		/// takes over the JNI reference (TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer).
		/// </summary>
		protected PixelPacket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance and static call below; each __id string must match the Java
		/// method's name and signature exactly, and a mismatch shows up only when that call runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("magick/PixelPacket", typeof (global::Magick.PixelPacket));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/constructor[@name='PixelPacket' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(IIII)V", "")]
		public unsafe PixelPacket (int red, int green, int blue, int opacity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have attached a Java object, and in that case no
			// second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			// (IIII)V selects the Java constructor taking four ints, so __args must keep the order
			// red, green, blue, opacity.
			const string __id = "(IIII)V";
			// The argument block lives on the stack and is only needed for the two create calls
			// below.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (red);
			__args [1] = new global::Java.Interop.JniArgumentValue (green);
			__args [2] = new global::Java.Interop.JniArgumentValue (blue);
			__args [3] = new global::Java.Interop.JniArgumentValue (opacity);
			// Creation is split in two steps, with the handle attached between them.
			// StartCreateInstance gets GetType() so that a managed subclass gets its own Java
			// type, and FinishCreateInstance then completes construction on the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// The wrapper takes over the local reference returned by StartCreateInstance, so
			// nothing else may delete it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache, null until GetGetBlueHandler first runs and reused after that.
		/// </summary>
		static Delegate? cb_getBlue;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute on Blue's
		/// getter, so renaming it breaks the binding from Java.
		/// </summary>
		static Delegate GetGetBlueHandler ()
		{
			if (cb_getBlue == null)
				cb_getBlue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBlue);
			return cb_getBlue;
		}

		/// <summary>
		/// Entry point for Java calls to getBlue. It finds the managed wrapper for native__this
		/// with DoNotTransfer, because the reference still belongs to the Java caller, and then
		/// reads the virtual Blue property.
		/// </summary>
		static int n_GetBlue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Blue;
		}
#pragma warning restore 0169

		static Delegate? cb_setBlue_I;
#pragma warning disable 0169
		static Delegate GetSetBlue_IHandler ()
		{
			if (cb_setBlue_I == null)
				cb_setBlue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBlue_I);
			return cb_setBlue_I;
		}

		/// <summary>
		/// Same path as n_GetBlue, but it writes the int that Java passed into Blue.
		/// </summary>
		static void n_SetBlue_I (IntPtr jnienv, IntPtr native__this, int blue)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Blue = blue;
		}
#pragma warning restore 0169

		/// <summary>
		/// Every access crosses into Java and nothing is cached on the managed side, so a read
		/// shows any change made from Java.
		/// </summary>
		public virtual unsafe int Blue {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='getBlue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBlue", "()I", "GetGetBlueHandler")]
			get {
				const string __id = "getBlue.()I";
				// Passing null for the arguments fits getBlue's empty parameter list, ()I.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='setBlue' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setBlue", "(I)V", "GetSetBlue_IHandler")]
			set {
				const string __id = "setBlue.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A one-element block carries the new value to setBlue.(I)V.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getGreen;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy cache as for Blue, bound to getGreen.
		/// </summary>
		static Delegate GetGetGreenHandler ()
		{
			if (cb_getGreen == null)
				cb_getGreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGreen);
			return cb_getGreen;
		}

		/// <summary>
		/// Forwards a Java call to getGreen to the managed Green property of the wrapper for
		/// native__this.
		/// </summary>
		static int n_GetGreen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Green;
		}
#pragma warning restore 0169

		static Delegate? cb_setGreen_I;
#pragma warning disable 0169
		static Delegate GetSetGreen_IHandler ()
		{
			if (cb_setGreen_I == null)
				cb_setGreen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetGreen_I);
			return cb_setGreen_I;
		}

		/// <summary>
		/// Java passes the new value as green, and it is written through the managed Green setter.
		/// </summary>
		static void n_SetGreen_I (IntPtr jnienv, IntPtr native__this, int green)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Green = green;
		}
#pragma warning restore 0169

		public virtual unsafe int Green {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='getGreen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getGreen", "()I", "GetGetGreenHandler")]
			get {
				const string __id = "getGreen.()I";
				// Takes no arguments, so null goes in place of an argument block.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='setGreen' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setGreen", "(I)V", "GetSetGreen_IHandler")]
			set {
				const string __id = "setGreen.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The new value travels in a single-element block to setGreen.(I)V.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getOpacity;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on Opacity's getter and cached after its first
		/// call.
		/// </summary>
		static Delegate GetGetOpacityHandler ()
		{
			if (cb_getOpacity == null)
				cb_getOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOpacity);
			return cb_getOpacity;
		}

		/// <summary>
		/// Java-to-managed bridge for getOpacity, reading the virtual Opacity of the wrapper
		/// without taking over the Java reference.
		/// </summary>
		static int n_GetOpacity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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

		/// <summary>
		/// Writes the opacity int received from Java into the managed Opacity property.
		/// </summary>
		static void n_SetOpacity_I (IntPtr jnienv, IntPtr native__this, int opacity)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Opacity = opacity;
		}
#pragma warning restore 0169

		public virtual unsafe int Opacity {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='getOpacity' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOpacity", "()I", "GetGetOpacityHandler")]
			get {
				const string __id = "getOpacity.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='setOpacity' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setOpacity", "(I)V", "GetSetOpacity_IHandler")]
			set {
				const string __id = "setOpacity.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A single JNI argument carries value to setOpacity.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getRed;
#pragma warning disable 0169
		/// <summary>
		/// Cached the same way as the other channel getters, for getRed.
		/// </summary>
		static Delegate GetGetRedHandler ()
		{
			if (cb_getRed == null)
				cb_getRed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRed);
			return cb_getRed;
		}

		/// <summary>
		/// Returns the managed Red value to a Java caller of getRed.
		/// </summary>
		static int n_GetRed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Red;
		}
#pragma warning restore 0169

		static Delegate? cb_setRed_I;
#pragma warning disable 0169
		static Delegate GetSetRed_IHandler ()
		{
			if (cb_setRed_I == null)
				cb_setRed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRed_I);
			return cb_setRed_I;
		}

		/// <summary>
		/// Applies the red value that Java passed in through the managed Red setter.
		/// </summary>
		static void n_SetRed_I (IntPtr jnienv, IntPtr native__this, int red)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Red = red;
		}
#pragma warning restore 0169

		public virtual unsafe int Red {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='getRed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRed", "()I", "GetGetRedHandler")]
			get {
				const string __id = "getRed.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='setRed' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setRed", "(I)V", "GetSetRed_IHandler")]
			set {
				const string __id = "setRed.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Sends value as the only argument of setRed.(I)V.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='PixelPacket']/method[@name='queryColorDatabase' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("queryColorDatabase", "(Ljava/lang/String;)Lmagick/PixelPacket;", "")]
		public static unsafe global::Magick.PixelPacket? QueryColorDatabase (string? p0)
		{
			// Builds a Java string copy of p0 as a local reference, which the finally block
			// deletes even when the static call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				const string __id = "queryColorDatabase.(Ljava/lang/String;)Lmagick/PixelPacket;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper takes over the returned local reference, and the nullable return
				// type allows for the Java method returning no object.
				return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
