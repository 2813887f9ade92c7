/*
 * Wraps the Java class magick/ProfileInfo, which pairs a string name with a byte array, so managed
 * code can construct one and read or replace both parts; Java reaches the same members through
 * registered callbacks. Strings and arrays cross the boundary as new JNI local references built
 * from managed values, and these are released in finally blocks once the call ends. Byte arrays
 * are copied, not shared. After any call that passes an array to Java, the Java contents are
 * copied back into the managed array, so changes made on the Java side are visible to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {
	// Metadata.xml XPath class reference: path="/api/package[@name='magick']/class[@name='ProfileInfo']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("magick/ProfileInfo", DoNotGenerateAcw=true)]
	public class ProfileInfo : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for magick/ProfileInfo, read from the peer type held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Makes base-type member lookups resolve against magick/ProfileInfo.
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
		/// Wraps an existing Java object, and transfer decides who owns the reference.
		/// </summary>
		protected ProfileInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolves every method below from its __id string, so each string must match the Java
		/// signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("magick/ProfileInfo", typeof (global::Magick.ProfileInfo));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='magick']/class[@name='ProfileInfo']/constructor[@name='ProfileInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ProfileInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops here when the base constructor has already attached a Java object, so that a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// ()V selects the no-argument Java constructor, so null is passed for the arguments.
			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='magick']/class[@name='ProfileInfo']/constructor[@name='ProfileInfo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;[B)V", "")]
		public unsafe ProfileInfo (string? name, byte[]? info) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both values become Java copies held as local references, which the finally block
			// releases.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_info = JNIEnv.NewArray (info);
			try {
				const string __id = "(Ljava/lang/String;[B)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_info);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The wrapper takes over the new object's local reference before
				// FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// Before deleting the array reference, its Java contents are copied back into
				// info. For example, if the Java constructor set byte 0 to 7, info[0] is 7 after
				// construction.
				if (info != null) {
					JNIEnv.CopyArray (native_info, info);
					JNIEnv.DeleteLocalRef (native_info);
				}
				// Keeps info reachable until the copy-back has finished.
				GC.KeepAlive (info);
			}
		}

		static Delegate? cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Builds a new Java string from the managed Name and returns it to the Java caller as the
		/// result.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.ProfileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		static Delegate? cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.ProfileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string argument belongs to the Java caller, so it is read with DoNotTransfer and
			// not deleted here.
			var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			__this.Name = name;
		}
#pragma warning restore 0169

		public virtual unsafe string? Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='ProfileInfo']/method[@name='getName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				// GetString converts the returned Java string and takes over its local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='ProfileInfo']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
			set {
				// Creates a Java copy of value, which the finally block deletes even if setName
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					const string __id = "setName.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getInfo;
#pragma warning disable 0169
		static Delegate GetGetInfoHandler ()
		{
			if (cb_getInfo == null)
				cb_getInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInfo);
			return cb_getInfo;
		}

		static IntPtr n_GetInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.ProfileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bytes make a round trip: GetInfo copies the Java array into managed memory, and
			// NewArray copies them into a new Java array returned to the caller.
			return JNIEnv.NewArray (__this.GetInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='ProfileInfo']/method[@name='getInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getInfo", "()[B", "GetGetInfoHandler")]
		public virtual unsafe byte[]? GetInfo ()
		{
			const string __id = "getInfo.()[B";
			// GetArray with typeof(byte) copies the Java byte[] into a new managed array and takes
			// over the reference; the cast narrows GetArray's general Array result.
			return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_setInfo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetInfo_arrayBHandler ()
		{
			if (cb_setInfo_arrayB == null)
				cb_setInfo_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInfo_arrayB);
			return cb_setInfo_arrayB;
		}

		static void n_SetInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_info)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Magick.ProfileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// info is a managed copy of the Java argument. After SetInfo runs, its contents are
			// written back into the Java array, so changes made by a managed override reach the
			// Java caller.
			var info = (byte[]?) JNIEnv.GetArray (native_info, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetInfo (info);
			if (info != null)
				JNIEnv.CopyArray (info, native_info);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='ProfileInfo']/method[@name='setInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setInfo", "([B)V", "GetSetInfo_arrayBHandler")]
		public virtual unsafe void SetInfo (byte[]? info)
		{
			// Java receives a copy of info, and the finally block copies the Java array's contents
			// back into info before releasing the reference.
			IntPtr native_info = JNIEnv.NewArray (info);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_info);
				const string __id = "setInfo.([B)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (info != null) {
					JNIEnv.CopyArray (native_info, info);
					JNIEnv.DeleteLocalRef (native_info);
				}
				GC.KeepAlive (info);
			}
		}

	}
}
