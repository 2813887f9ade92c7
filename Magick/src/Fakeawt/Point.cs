/*
 * Binds the Java class fakeawt/Point, an integer (x, y) location, to a managed peer. Coordinates
 * can be reached in two ways. X and Y read and write the Java int fields directly through JNI
 * field access. Location, GetX, GetY, Move, SetLocation and Translate instead call Java methods by
 * name and JNI signature through the shared _members table. Java calls into a managed subclass
 * come back through the static n_ methods, whose delegates the Get...Handler methods create on
 * first use and then cache. Constructors create the Java object only when no handle exists yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fakeawt {

	/// <summary>
	///  A point representing a location in (x,y) space, specified in integer precision.
	/// 
	///  This is a subset of the java.awt.Point class, with operations found useful for the GraphicsMagick library.
	/// </summary>
	[global::Android.Runtime.Register ("fakeawt/Point", DoNotGenerateAcw=true)]
	public class Point : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared lookup table for fakeawt/Point. Its keys are "name.signature": "x.I" is the int
		/// field x, and "move.(II)V" is move taking two ints and returning void.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("fakeawt/Point", typeof (Point));

		// Metadata.xml XPath field reference: path="/api/package[@name='fakeawt']/class[@name='Point']/field[@name='x']"
		[global::Android.Runtime.Register ("x")]
		public int X {
			// Reads the Java field x directly instead of calling getX, so no Java method and no
			// managed override runs.
			get {
				int __ret = _members.InstanceFields.GetInt32Value ("x.I", this);
				return __ret;
			}
			// Writes the Java field x directly, bypassing setLocation, move and translate.
			set {
				_members.InstanceFields.SetValue ("x.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='fakeawt']/class[@name='Point']/field[@name='y']"
		[global::Android.Runtime.Register ("y")]
		public int Y {
			// Same direct field read as X, for field y.
			get {
				int __ret = _members.InstanceFields.GetInt32Value ("y.I", this);
				return __ret;
			}
			// Same direct field write as X, for field y.
			set {
				_members.InstanceFields.SetValue ("y.I", this, value);
			}
		}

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
		/// Java.Lang.Object, which uses them to tell a plain binding instance from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object, with transfer saying
		/// whether this peer owns javaReference.
		/// </summary>
		protected Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Point']/method[@name='getLocation' and count(parameter)=0]"
		public virtual unsafe global::Fakeawt.Point Location {
			[global::Android.Runtime.Register ("getLocation", "()Lfakeawt/Point;", "GetGetLocationHandler")]
			get {
				// Calls Java getLocation. The returned reference is wrapped, and the wrapper takes
				// over its local reference (TransferLocalRef).
				global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLocation.()Lfakeawt/Point;", this, null);
				return global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setLocation", "(Lfakeawt/Point;)V", "GetSetLocation_Lfakeawt_Point_Handler")]
			set {
				const string __id = "setLocation.(Lfakeawt/Point;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value reaches Java as a null reference; otherwise the bound object's
					// handle is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until Java has returned, so its handle is not released
					// during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Point']/method[@name='getX' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getX", "()D", "GetGetXHandler")]
		public virtual unsafe double GetX ()
		{
			const string __id = "getX.()D";
			// Unlike X, this goes through the Java getX method, whose "()D" signature returns a
			// double even though the field is an int.
			double __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Point']/method[@name='getY' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getY", "()D", "GetGetYHandler")]
		public virtual unsafe double GetY ()
		{
			const string __id = "getY.()D";
			double __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Point']/method[@name='move' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("move", "(II)V", "GetMove_IIHandler")]
		public virtual unsafe void Move (int x, int y)
		{
			const string __id = "move.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			// Passes x and then y to Java move in a single call, unlike setting X and Y one field
			// at a time.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='fakeawt']/class[@name='Point']/constructor[@name='Point' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Point ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the runtime wraps a Java-created Point; creating
			// another Java instance then would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			// Create the Java object, bind it to this peer and take over the local reference, then
			// complete construction, in this order.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='fakeawt']/class[@name='Point']/constructor[@name='Point' and count(parameter)=1 and parameter[1][@type='fakeawt.Point']]"
		[global::Android.Runtime.Register (".ctor", "(Lfakeawt/Point;)V", "")]
		public unsafe Point (global::Fakeawt.Point p)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Copy constructor: Java receives p's handle, or a null reference when p is null.
				// KeepAlive in the finally block holds p until the Java constructor returns.
				__args [0] = new JniArgumentValue ((p == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p).Handle);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lfakeawt/Point;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lfakeawt/Point;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Point']/method[@name='setLocation' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("setLocation", "(DD)V", "GetSetLocation_DDHandler")]
		public virtual unsafe void SetLocation (double x, double y)
		{
			const string __id = "setLocation.(DD)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			// The doubles are passed as JNI doubles to setLocation(DD)V. Any conversion to the int
			// fields happens in the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='fakeawt']/class[@name='Point']/constructor[@name='Point' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(II)V", "")]
		public unsafe Point (int x, int y)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Slots are filled in Java parameter order, x then y, for the (II)V constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Point']/method[@name='setLocation' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setLocation", "(II)V", "GetSetLocation_IIHandler")]
		public virtual unsafe void SetLocation (int x, int y)
		{
			const string __id = "setLocation.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			// The "(II)V" key selects Java's int overload of setLocation, not the double one.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='fakeawt']/class[@name='Point']/method[@name='translate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("translate", "(II)V", "GetTranslate_IIHandler")]
		public virtual unsafe void Translate (int dx, int dy)
		{
			const string __id = "translate.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dx);
			__args [1] = new JniArgumentValue (dy);
			// dx and dy go to Java translate in that order. How they change x and y is decided by
			// the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls of getLocation, built on first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_getLocation;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Location getter. The runtime asks for it when
		/// registering native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the caller's receiver reference (DoNotTransfer) to find the managed peer,
			// then reads the virtual Location so an override can answer.
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the managed result; the JNI caller then owns
			// that reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Location);
		}
#pragma warning restore 0169

		static Delegate cb_setLocation_Lfakeawt_Point_;
#pragma warning disable 0169
		static Delegate GetSetLocation_Lfakeawt_Point_Handler ()
		{
			if (cb_setLocation_Lfakeawt_Point_ == null)
				cb_setLocation_Lfakeawt_Point_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocation_Lfakeawt_Point_);
			return cb_setLocation_Lfakeawt_Point_;
		}

		static void n_SetLocation_Lfakeawt_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p)
		{
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Point is also borrowed from the caller and wrapped before the virtual
			// setter runs.
			global::Fakeawt.Point p0 = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (native_p, JniHandleOwnership.DoNotTransfer);
			__this.Location = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getX;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on GetX.
		/// </summary>
		static Delegate GetGetXHandler ()
		{
			if (cb_getX == null)
				cb_getX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetX);
			return cb_getX;
		}

		static double n_GetX (IntPtr jnienv, IntPtr native__this)
		{
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual GetX, so a managed override supplies the double that Java
			// receives.
			return __this.GetX ();
		}
#pragma warning restore 0169

		static Delegate cb_getY;
#pragma warning disable 0169
		static Delegate GetGetYHandler ()
		{
			if (cb_getY == null)
				cb_getY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetY);
			return cb_getY;
		}

		static double n_GetY (IntPtr jnienv, IntPtr native__this)
		{
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual GetY, so a managed override answers Java's getY.
			return __this.GetY ();
		}
#pragma warning restore 0169

		static Delegate cb_move_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on Move.
		/// </summary>
		static Delegate GetMove_IIHandler ()
		{
			if (cb_move_II == null)
				cb_move_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_Move_II);
			return cb_move_II;
		}

		static void n_Move_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's move call to the virtual Move, which a managed subclass may
			// override.
			__this.Move (x, y);
		}
#pragma warning restore 0169

		static Delegate cb_setLocation_DD;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on SetLocation(double, double).
		/// </summary>
		static Delegate GetSetLocation_DDHandler ()
		{
			if (cb_setLocation_DD == null)
				cb_setLocation_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_V) n_SetLocation_DD);
			return cb_setLocation_DD;
		}

		static void n_SetLocation_DD (IntPtr jnienv, IntPtr native__this, double x, double y)
		{
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passing double arguments selects the SetLocation(double, double) overload, matching
			// the (DD)V Java method.
			__this.SetLocation (x, y);
		}
#pragma warning restore 0169

		static Delegate cb_setLocation_II;
#pragma warning disable 0169
		static Delegate GetSetLocation_IIHandler ()
		{
			if (cb_setLocation_II == null)
				cb_setLocation_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetLocation_II);
			return cb_setLocation_II;
		}

		static void n_SetLocation_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passing int arguments selects the SetLocation(int, int) overload, matching the (II)V
			// Java method.
			__this.SetLocation (x, y);
		}
#pragma warning restore 0169

		static Delegate cb_translate_II;
#pragma warning disable 0169
		static Delegate GetTranslate_IIHandler ()
		{
			if (cb_translate_II == null)
				cb_translate_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_Translate_II);
			return cb_translate_II;
		}

		static void n_Translate_II (IntPtr jnienv, IntPtr native__this, int dx, int dy)
		{
			global::Fakeawt.Point __this = global::Java.Lang.Object.GetObject<global::Fakeawt.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's translate call to the virtual Translate, passing dx and dy
			// unchanged.
			__this.Translate (dx, dy);
		}
#pragma warning restore 0169

	}
}
