/*
 * Binds the Java class fakeawt/Dimension to a managed peer, so C# code can create, read and resize
 * Java dimension objects, and Java code can call back into managed overrides. Managed-to-Java
 * calls go through the shared _members table, which resolves each Java method by name plus JNI
 * signature and invokes it on this object's Java handle. Java-to-managed calls arrive at the
 * static n_ methods. Their delegates are built on first request by the Get...Handler methods named
 * in each Register attribute. Each constructor creates a Java counterpart only when the peer does
 * not already have a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fakeawt {

	/// <summary>
	///  The Dimension class encapsulates the width and height of a component (in integer precision) in a single object. 
	/// </summary>
	[global::Android.Runtime.Register ("fakeawt/Dimension", DoNotGenerateAcw=true)]
	public class Dimension : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared by every member of this type. Each call names a Java member by a "name.signature"
		/// key, and this table does the JNI lookup for that key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("fakeawt/Dimension", typeof (Dimension));

		/// <summary>
		/// Raw JNI handle of the Java class, for other binding code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two properties report this binding's Java class and managed type to the base
		/// Java.Lang.Object. The base compares them with the run-time type to tell a plain binding
		/// instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. The transfer argument
		/// says whether this peer takes ownership of javaReference or only borrows it.
		/// </summary>
		protected Dimension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/method[@name='getHeight' and count(parameter)=0]"
		public virtual unsafe double Height {
			[global::Android.Runtime.Register ("getHeight", "()D", "GetGetHeightHandler")]
			get {
				// Calls Java getHeight with no arguments. The "()D" signature means no parameters
				// and a double result, so the height comes back as a double even though the
				// constructor takes ints.
				double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getHeight.()D", this, null);
				return __ret;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/method[@name='getSize' and count(parameter)=0]"
		public virtual unsafe global::Fakeawt.Dimension Size {
			[global::Android.Runtime.Register ("getSize", "()Lfakeawt/Dimension;", "GetGetSizeHandler")]
			get {
				global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSize.()Lfakeawt/Dimension;", this, null);
				// TransferLocalRef makes the wrapper take over the local reference returned by
				// JNI, so that reference is released here rather than left in the local reference
				// table.
				return global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSize", "(Lfakeawt/Dimension;)V", "GetSetSize_Lfakeawt_Dimension_Handler")]
			set {
				const string __id = "setSize.(Lfakeawt/Dimension;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value reaches Java as a null reference (IntPtr.Zero). Otherwise the
					// handle of the bound object is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the JNI call returns, so it cannot be finalized,
					// and its Java handle released, while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/method[@name='getWidth' and count(parameter)=0]"
		public virtual unsafe double Width {
			[global::Android.Runtime.Register ("getWidth", "()D", "GetGetWidthHandler")]
			get {
				double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getWidth.()D", this, null);
				return __ret;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/constructor[@name='Dimension' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(II)V", "")]
		public unsafe Dimension (int width, int height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this peer for an object created on
			// the Java side. In that case a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			// StartCreateInstance creates the Java object for the run-time type, SetHandle binds
			// it to this peer and takes over the local reference, and FinishCreateInstance
			// completes construction with the same arguments. The steps must run in this order
			// because the last one works on the handle set by the second.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/constructor[@name='Dimension' and count(parameter)=1 and parameter[1][@type='fakeawt.Dimension']]"
		[global::Android.Runtime.Register (".ctor", "(Lfakeawt/Dimension;)V", "")]
		public unsafe Dimension (global::Fakeawt.Dimension d)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Copy constructor: Java receives d's handle, or a null reference when d is null.
				// The finally block keeps d alive until the Java constructor has returned.
				__args [0] = new JniArgumentValue ((d == null) ? IntPtr.Zero : ((global::Java.Lang.Object) d).Handle);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lfakeawt/Dimension;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lfakeawt/Dimension;)V", this, __args);
			}
			finally {
				global::System.GC.KeepAlive (d);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/constructor[@name='Dimension' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Dimension ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// No-argument form of the same three-step creation; the null argument pointer means
			// the constructor takes no arguments.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getHeight. It is built on the first request
		/// and reused on every later one.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Height. The runtime asks for it when registering
		/// native methods, so that Java calls to getHeight on a managed subclass reach n_GetHeight.
		/// </summary>
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeight);
			return cb_getHeight;
		}

		static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java receiver. DoNotTransfer is used because the
			// reference belongs to the JNI caller. Reading the virtual Height lets a managed
			// override supply the value Java receives.
			global::Fakeawt.Dimension __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSize);
			return cb_getSize;
		}

		static IntPtr n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Fakeawt.Dimension __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the managed result, and the JNI
			// caller then owns it.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Size);
		}
#pragma warning restore 0169

		static Delegate cb_setSize_Lfakeawt_Dimension_;
#pragma warning disable 0169
		static Delegate GetSetSize_Lfakeawt_Dimension_Handler ()
		{
			if (cb_setSize_Lfakeawt_Dimension_ == null)
				cb_setSize_Lfakeawt_Dimension_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSize_Lfakeawt_Dimension_);
			return cb_setSize_Lfakeawt_Dimension_;
		}

		static void n_SetSize_Lfakeawt_Dimension_ (IntPtr jnienv, IntPtr native__this, IntPtr native_d)
		{
			global::Fakeawt.Dimension __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both the receiver and the incoming Dimension are borrowed from the caller
			// (DoNotTransfer). Both are wrapped before the managed setter runs, so an override of
			// Size sees a managed object.
			global::Fakeawt.Dimension p0 = global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (native_d, JniHandleOwnership.DoNotTransfer);
			__this.Size = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetWidth);
			return cb_getWidth;
		}

		static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Fakeawt.Dimension __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		static Delegate cb_setSize_DD;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on SetSize(double, double).
		/// </summary>
		static Delegate GetSetSize_DDHandler ()
		{
			if (cb_setSize_DD == null)
				cb_setSize_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_V) n_SetSize_DD);
			return cb_setSize_DD;
		}

		static void n_SetSize_DD (IntPtr jnienv, IntPtr native__this, double width, double height)
		{
			global::Fakeawt.Dimension __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSize (width, height);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/method[@name='setSize' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("setSize", "(DD)V", "GetSetSize_DDHandler")]
		public virtual unsafe void SetSize (double width, double height)
		{
			const string __id = "setSize.(DD)V";
			// Arguments fill stack-allocated JNI slots in Java parameter order: width first, then
			// height.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setSize_II;
#pragma warning disable 0169
		static Delegate GetSetSize_IIHandler ()
		{
			if (cb_setSize_II == null)
				cb_setSize_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetSize_II);
			return cb_setSize_II;
		}

		static void n_SetSize_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Fakeawt.Dimension __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passing int arguments selects the SetSize(int, int) overload, which matches the
			// (II)V Java method that made the call.
			__this.SetSize (width, height);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Dimension']/method[@name='setSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setSize", "(II)V", "GetSetSize_IIHandler")]
		public virtual unsafe void SetSize (int width, int height)
		{
			// Same call shape as SetSize(double, double), but the "(II)V" key selects Java's int
			// overload of setSize.
			const string __id = "setSize.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
