/*
 * Exposes the getters and setters of the Java class magick.MagickImage as C# properties over JNI,
 * and lets Java calls reach managed overrides of those properties. Each accessor builds a
 * "name.signature" key, packs any argument into a stack-allocated JniArgumentValue and invokes the
 * Java method virtually through the _members table. It then turns a returned handle into a managed
 * string or wrapper. The Register attribute on each accessor names the Java method, its JNI
 * signature and a static connector. The connector lazily builds and caches a delegate over an n_
 * method, which receives a raw JNI environment and object handle, finds the managed object and
 * reads or writes the same virtual property.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Magick {
	public partial class MagickImage : global::Magick.Magick {
		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getDimension' and count(parameter)=0]"
		public virtual unsafe global::Fakeawt.Dimension? Dimension {
			// Binds this getter to the Java method getDimension; the signature
			// ()Lfakeawt/Dimension; means no arguments and a fakeawt.Dimension object result, and
			// the third argument names the static connector used to route Java calls to managed
			// code.
			[Register ("getDimension", "()Lfakeawt/Dimension;", "GetGetDimensionHandler")]
			get {
				const string __id = "getDimension.()Lfakeawt/Dimension;";
				// The id is the method name, a dot and the JNI signature, and serves as the key
				// under which the member table looks up the Java method; null is passed because
				// the method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper lookup, which
				// takes ownership and releases it, so repeated reads do not pile up references;
				// the nullable return type lets a null Java result come back as null.
				return global::Java.Lang.Object.GetObject<global::Fakeawt.Dimension> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-callable delegate for getDispose on first request and caches it in
		/// cb_getDispose, so later requests return the same instance instead of wrapping
		/// n_GetDispose again.
		/// </summary>
		static Delegate GetGetDisposeHandler ()
		{
			// The cached field keeps the delegate referenced for as long as the class is loaded,
			// which matters because a delegate handed to native registration must not be garbage
			// collected while Java may still call it.
			if (cb_getDispose == null)
				cb_getDispose = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDispose);
			return cb_getDispose;
		}

		/// <summary>
		/// Target of the getDispose delegate; jnienv is the calling thread's JNI environment and
		/// native__this the handle of the Java object whose method was called.
		/// </summary>
		static int n_GetDispose (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the JNI caller and must not be deleted
			// here; the ! only silences nullable analysis and adds no runtime check.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property means a managed override of Dispose, if any, produces
			// the value Java receives.
			return __this.Dispose;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached construction as the getter connector, for setDispose; the delegate
		/// shape adds the int argument and returns nothing.
		/// </summary>
		static Delegate GetSetDispose_IHandler ()
		{
			if (cb_setDispose_I == null)
				cb_setDispose_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispose_I);
			return cb_setDispose_I;
		}

		/// <summary>
		/// Runs when Java calls setDispose(int); p0 already arrives as a C# int, so it is stored
		/// through the virtual setter without conversion.
		/// </summary>
		static void n_SetDispose_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dispose = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getDispose' and count(parameter)=0]"
		public virtual unsafe int Dispose {
			// getDispose with signature ()I: no arguments and a Java int result, which maps
			// directly onto C# int.
			[Register ("getDispose", "()I", "GetGetDisposeHandler")]
			get {
				const string __id = "getDispose.()I";
				// InvokeVirtualInt32Method returns the primitive itself, so unlike the object and
				// string getters there is no reference to release afterwards.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// (I)V means one int argument and a void result.
			[Register ("setDispose", "(I)V", "GetSetDispose_IHandler")]
			set {
				const string __id = "setDispose.(I)V";
				// One slot per Java argument; stackalloc keeps the argument array on the stack, so
				// a setter call allocates nothing on the heap, and the pointer is valid only for
				// this call, which is why the accessor is declared unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetFileNameHandler ()
		{
			if (cb_getFileName == null)
				cb_getFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileName);
			return cb_getFileName;
		}

		/// <summary>
		/// Called from Java for getFileName; it reads the managed property and hands the text back
		/// as a Java string.
		/// </summary>
		static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed string into a new Java string and returns a local
			// reference as the callback result; JNI frees local references created in a native
			// method when that method returns, so none is deleted here.
			return JNIEnv.NewString (__this.FileName);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector name derived from the Java signature: setFileName with (Ljava/lang/String;)V
		/// becomes SetFileName_Ljava_lang_String_, with / and ; each replaced by _, matching the
		/// third argument of the Register attribute on the setter.
		/// </summary>
		static Delegate GetSetFileName_Ljava_lang_String_Handler ()
		{
			if (cb_setFileName_Ljava_lang_String_ == null)
				cb_setFileName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFileName_Ljava_lang_String_);
			return cb_setFileName_Ljava_lang_String_;
		}

		static void n_SetFileName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java characters into a managed string; DoNotTransfer leaves the
			// argument reference to the JNI caller, which owns it.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FileName = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getFileName' and count(parameter)=0]"
		public virtual unsafe string? FileName {
			// ()Ljava/lang/String; means no arguments and a java.lang.String reference result.
			[Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler")]
			get {
				const string __id = "getFileName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString with TransferLocalRef copies the text and then deletes the returned
				// local reference; the ! only silences nullable analysis and performs no check at
				// run time.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setFileName", "(Ljava/lang/String;)V", "GetSetFileName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFileName.(Ljava/lang/String;)V";
				// NewString creates a Java string and a local reference that this accessor owns;
				// unlike the int and double setters, that reference has to be released explicitly.
				IntPtr native_value = JNIEnv.NewString (value);
				// try/finally makes sure the reference is deleted even when the Java call throws;
				// local references otherwise live until the thread returns to Java, and the
				// per-frame local reference table is limited in size.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// If Java stored the string, it holds its own reference, so deleting this
					// local one does not invalidate the stored value.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getFilter, named in the Register attribute of the Filter getter; it is
		/// requested when natives are registered for a managed subclass, and it returns the cached
		/// delegate after the first call.
		/// </summary>
		static Delegate GetGetFilterHandler ()
		{
			if (cb_getFilter == null)
				cb_getFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFilter);
			return cb_getFilter;
		}

		/// <summary>
		/// Called from Java for getFilter; forwards to the virtual Filter property of the managed
		/// peer.
		/// </summary>
		static int n_GetFilter (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int is returned unchanged; any meaning of its values is decided on the Java
			// side.
			return __this.Filter;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetFilter_IHandler ()
		{
			if (cb_setFilter_I == null)
				cb_setFilter_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFilter_I);
			return cb_setFilter_I;
		}

		/// <summary>
		/// Called from Java for setFilter(int); the value passes straight into the virtual setter.
		/// </summary>
		static void n_SetFilter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Filter = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getFilter' and count(parameter)=0]"
		public virtual unsafe int Filter {
			[Register ("getFilter", "()I", "GetGetFilterHandler")]
			get {
				// getFilter.()I: a getter returning a Java int, invoked virtually on this object's
				// Java instance.
				const string __id = "getFilter.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setFilter", "(I)V", "GetSetFilter_IHandler")]
			set {
				// setFilter.(I)V: one int argument, void result; the argument array below holds
				// exactly that one value.
				const string __id = "setFilter.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetFuzzHandler ()
		{
			if (cb_getFuzz == null)
				cb_getFuzz = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetFuzz);
			return cb_getFuzz;
		}

		static double n_GetFuzz (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java double and a C# double share the same 64-bit IEEE 754 format, so the value
			// crosses the boundary unchanged.
			return __this.Fuzz;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetFuzz_DHandler ()
		{
			if (cb_setFuzz_D == null)
				cb_setFuzz_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetFuzz_D);
			return cb_setFuzz_D;
		}

		static void n_SetFuzz_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stores the double from Java through the virtual Fuzz setter, so a managed override
			// sees the same value Java passed.
			__this.Fuzz = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getFuzz' and count(parameter)=0]"
		public virtual unsafe double Fuzz {
			[Register ("getFuzz", "()D", "GetGetFuzzHandler")]
			get {
				const string __id = "getFuzz.()D";
				// InvokeVirtualDoubleMethod is the primitive-returning variant, so there is no
				// reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setFuzz", "(D)V", "GetSetFuzz_DHandler")]
			set {
				// For setFuzz.(D)V the single slot holds a double; the JniArgumentValue
				// constructor overload is chosen by the C# type of value.
				const string __id = "setFuzz.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// GenericProfileCount has only a get accessor, so this getter connector is the only one it
		/// has.
		/// </summary>
		static Delegate GetGetGenericProfileCountHandler ()
		{
			if (cb_getGenericProfileCount == null)
				cb_getGenericProfileCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGenericProfileCount);
			return cb_getGenericProfileCount;
		}

		static int n_GetGenericProfileCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the count from the managed property unchanged as a Java int.
			return __this.GenericProfileCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getGenericProfileCount' and count(parameter)=0]"
		public virtual unsafe int GenericProfileCount {
			[Register ("getGenericProfileCount", "()I", "GetGetGenericProfileCountHandler")]
			get {
				// getGenericProfileCount.()I: no arguments, int result.
				const string __id = "getGenericProfileCount.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		static Delegate GetHasFramesHandler ()
		{
			if (cb_hasFrames == null)
				cb_hasFrames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasFrames);
			return cb_hasFrames;
		}

		static bool n_HasFrames (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed HasFrames value to Java as a JNI boolean.
			return __this.HasFrames;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='hasFrames' and count(parameter)=0]"
		public virtual unsafe bool HasFrames {
			[Register ("hasFrames", "()Z", "GetHasFramesHandler")]
			get {
				// hasFrames.()Z: no arguments, boolean result; the Java name starts with has, and
				// the key uses it exactly as written.
				const string __id = "hasFrames.()Z";
				// InvokeVirtualBooleanMethod returns the primitive directly, so nothing has to be
				// released.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Height has only a get accessor, so only this getter connector is cached for it.
		/// </summary>
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's getHeight to the managed Height property.
			return __this.Height;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getHeight' and count(parameter)=0]"
		public virtual unsafe int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				// getHeight.()I: no arguments, int result.
				const string __id = "getHeight.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		static Delegate GetGetImageFormatHandler ()
		{
			if (cb_getImageFormat == null)
				cb_getImageFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageFormat);
			return cb_getImageFormat;
		}

		/// <summary>
		/// Called from Java for getImageFormat; the managed string is copied into a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetImageFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The local reference from NewString is the callback's return value, and JNI releases
			// it when the native method returns.
			return JNIEnv.NewString (__this.ImageFormat);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetImageFormat_Ljava_lang_String_Handler ()
		{
			if (cb_setImageFormat_Ljava_lang_String_ == null)
				cb_setImageFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageFormat_Ljava_lang_String_);
			return cb_setImageFormat_Ljava_lang_String_;
		}

		static void n_SetImageFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageFormat)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java argument into a managed string; the argument reference stays owned
			// by the caller.
			string? p0 = JNIEnv.GetString (native_imageFormat, JniHandleOwnership.DoNotTransfer);
			__this.ImageFormat = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getImageFormat' and count(parameter)=0]"
		public virtual unsafe string? ImageFormat {
			[Register ("getImageFormat", "()Ljava/lang/String;", "GetGetImageFormatHandler")]
			get {
				// getImageFormat.()Ljava/lang/String;: no arguments, Java string result.
				const string __id = "getImageFormat.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same conversion as FileName: copy the text and delete the local reference the
				// call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setImageFormat", "(Ljava/lang/String;)V", "GetSetImageFormat_Ljava_lang_String_Handler")]
			set {
				const string __id = "setImageFormat.(Ljava/lang/String;)V";
				// Local reference for the new Java string; deleted in the finally block below
				// whether or not the call succeeds.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting here, after the call, keeps the handle valid for the whole Java
					// invocation.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetImageTypeHandler ()
		{
			if (cb_getImageType == null)
				cb_getImageType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageType);
			// Cached delegate for getImageType; ImageType has only a get accessor, so no setter
			// connector exists for it.
			return cb_getImageType;
		}

		static int n_GetImageType (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed ImageType value unchanged as a Java int.
			return __this.ImageType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getImageType' and count(parameter)=0]"
		public virtual unsafe int ImageType {
			[Register ("getImageType", "()I", "GetGetImageTypeHandler")]
			get {
				// getImageType.()I: no arguments, int result.
				const string __id = "getImageType.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		static Delegate GetGetIptcProfileHandler ()
		{
			if (cb_getIptcProfile == null)
				cb_getIptcProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIptcProfile);
			return cb_getIptcProfile;
		}

		/// <summary>
		/// Called from Java for getIptcProfile; it returns the Java object behind the managed
		/// ProfileInfo.
		/// </summary>
		static IntPtr n_GetIptcProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle produces a local reference to the Java object behind the managed
			// wrapper, which JNI releases when the callback returns.
			return JNIEnv.ToLocalJniHandle (__this.IptcProfile);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetIptcProfile_Lmagick_ProfileInfo_Handler ()
		{
			if (cb_setIptcProfile_Lmagick_ProfileInfo_ == null)
				cb_setIptcProfile_Lmagick_ProfileInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIptcProfile_Lmagick_ProfileInfo_);
			return cb_setIptcProfile_Lmagick_ProfileInfo_;
		}

		static void n_SetIptcProfile_Lmagick_ProfileInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates the managed ProfileInfo wrapper for the Java argument;
			// DoNotTransfer leaves the caller's reference untouched.
			global::Magick.ProfileInfo? p0 = global::Java.Lang.Object.GetObject<global::Magick.ProfileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IptcProfile = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getIptcProfile' and count(parameter)=0]"
		public virtual unsafe global::Magick.ProfileInfo? IptcProfile {
			[Register ("getIptcProfile", "()Lmagick/ProfileInfo;", "GetGetIptcProfileHandler")]
			get {
				// getIptcProfile.()Lmagick/ProfileInfo;: no arguments, magick.ProfileInfo object
				// result.
				const string __id = "getIptcProfile.()Lmagick/ProfileInfo;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the wrapper lookup ownership of the returned reference,
				// so this getter leaks no local reference per read.
				return global::Java.Lang.Object.GetObject<global::Magick.ProfileInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIptcProfile", "(Lmagick/ProfileInfo;)V", "GetSetIptcProfile_Lmagick_ProfileInfo_Handler")]
			set {
				const string __id = "setIptcProfile.(Lmagick/ProfileInfo;)V";
				// No new reference is created for an object argument: the wrapper's existing
				// Handle is passed, so the finally block has nothing to delete and keeps the
				// wrapper alive instead.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as IntPtr.Zero, the JNI form of a Java null;
					// otherwise the cast to Java.Lang.Object exposes the Handle of the Java object
					// behind the wrapper.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// GC.KeepAlive keeps value reachable until the Java call has finished;
					// otherwise the wrapper could be collected after its Handle was read and its
					// reference released while Java was still using it.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for isAnimatedImage; the property is read-only, so this is its only
		/// connector.
		/// </summary>
		static Delegate GetIsAnimatedImageHandler ()
		{
			if (cb_isAnimatedImage == null)
				cb_isAnimatedImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnimatedImage);
			return cb_isAnimatedImage;
		}

		static bool n_IsAnimatedImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's isAnimatedImage to the managed property and returns the bool as a
			// JNI boolean.
			return __this.IsAnimatedImage;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='isAnimatedImage' and count(parameter)=0]"
		public virtual unsafe bool IsAnimatedImage {
			[Register ("isAnimatedImage", "()Z", "GetIsAnimatedImageHandler")]
			get {
				// isAnimatedImage.()Z: no arguments, boolean result.
				const string __id = "isAnimatedImage.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isGrayImage, built once and reused on every request.
		/// </summary>
		static Delegate GetIsGrayImageHandler ()
		{
			if (cb_isGrayImage == null)
				cb_isGrayImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGrayImage);
			return cb_isGrayImage;
		}

		static bool n_IsGrayImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's isGrayImage to the managed property, so an override decides the
			// answer Java sees.
			return __this.IsGrayImage;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='isGrayImage' and count(parameter)=0]"
		public virtual unsafe bool IsGrayImage {
			[Register ("isGrayImage", "()Z", "GetIsGrayImageHandler")]
			get {
				// isGrayImage.()Z: no arguments, boolean result.
				const string __id = "isGrayImage.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isMonochromeImage, built once and reused on every request.
		/// </summary>
		static Delegate GetIsMonochromeImageHandler ()
		{
			if (cb_isMonochromeImage == null)
				cb_isMonochromeImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMonochromeImage);
			return cb_isMonochromeImage;
		}

		static bool n_IsMonochromeImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's isMonochromeImage to the managed property.
			return __this.IsMonochromeImage;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='isMonochromeImage' and count(parameter)=0]"
		public virtual unsafe bool IsMonochromeImage {
			[Register ("isMonochromeImage", "()Z", "GetIsMonochromeImageHandler")]
			get {
				// isMonochromeImage.()Z: no arguments, boolean result.
				const string __id = "isMonochromeImage.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter connector for getIterations; its setter counterpart follows with the same
		/// caching.
		/// </summary>
		static Delegate GetGetIterationsHandler ()
		{
			if (cb_getIterations == null)
				cb_getIterations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIterations);
			return cb_getIterations;
		}

		static int n_GetIterations (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Iterations;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetIterations_IHandler ()
		{
			if (cb_setIterations_I == null)
				cb_setIterations_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIterations_I);
			return cb_setIterations_I;
		}

		static void n_SetIterations_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stores the int from Java through the virtual Iterations setter.
			__this.Iterations = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getIterations' and count(parameter)=0]"
		public virtual unsafe int Iterations {
			[Register ("getIterations", "()I", "GetGetIterationsHandler")]
			get {
				// getIterations.()I: no arguments, int result.
				const string __id = "getIterations.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setIterations", "(I)V", "GetSetIterations_IHandler")]
			set {
				// setIterations.(I)V: one int argument, void result.
				const string __id = "setIterations.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetMagickHandler ()
		{
			if (cb_getMagick == null)
				cb_getMagick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMagick);
			return cb_getMagick;
		}

		static IntPtr n_GetMagick (IntPtr jnienv, IntPtr native__this)
		{
			// The type is written as global::Magick.MagickImage because inside this class the
			// simple name Magick resolves to the Magick property, not to the namespace.
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the string property Magick of the managed object and returns it to Java as a
			// new Java string.
			return JNIEnv.NewString (__this.Magick);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetMagick_Ljava_lang_String_Handler ()
		{
			if (cb_setMagick_Ljava_lang_String_ == null)
				cb_setMagick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMagick_Ljava_lang_String_);
			return cb_setMagick_Ljava_lang_String_;
		}

		static void n_SetMagick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java argument into a managed string without taking ownership of the
			// caller's reference.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Magick = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getMagick' and count(parameter)=0]"
		public virtual unsafe string? Magick {
			[Register ("getMagick", "()Ljava/lang/String;", "GetGetMagickHandler")]
			get {
				// getMagick.()Ljava/lang/String;: no arguments, Java string result.
				const string __id = "getMagick.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setMagick", "(Ljava/lang/String;)V", "GetSetMagick_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMagick.(Ljava/lang/String;)V";
				// The string setters all follow one rule: create a local reference, pass it, and
				// delete it in finally so it cannot outlive the call.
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

#pragma warning disable 0169
		static Delegate GetGetMatteHandler ()
		{
			// Java boolean maps to C# bool in this delegate shape for getMatte.
			if (cb_getMatte == null)
				cb_getMatte = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetMatte);
			return cb_getMatte;
		}

		static bool n_GetMatte (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed Matte value to Java as a JNI boolean.
			return __this.Matte;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetMatte_ZHandler ()
		{
			if (cb_setMatte_Z == null)
				cb_setMatte_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMatte_Z);
			return cb_setMatte_Z;
		}

		static void n_SetMatte_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stores the boolean from Java through the virtual Matte setter.
			__this.Matte = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getMatte' and count(parameter)=0]"
		public virtual unsafe bool Matte {
			[Register ("getMatte", "()Z", "GetGetMatteHandler")]
			get {
				// getMatte.()Z: no arguments, boolean result.
				const string __id = "getMatte.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setMatte", "(Z)V", "GetSetMatte_ZHandler")]
			set {
				// setMatte.(Z)V: one boolean argument, void result; the bool overload of
				// JniArgumentValue is chosen.
				const string __id = "setMatte.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// NumFrames has only a get accessor, so only a getter connector exists for it.
		/// </summary>
		static Delegate GetGetNumFramesHandler ()
		{
			if (cb_getNumFrames == null)
				cb_getNumFrames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumFrames);
			return cb_getNumFrames;
		}

		static int n_GetNumFrames (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's getNumFrames to the managed property unchanged.
			return __this.NumFrames;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getNumFrames' and count(parameter)=0]"
		public virtual unsafe int NumFrames {
			[Register ("getNumFrames", "()I", "GetGetNumFramesHandler")]
			get {
				// getNumFrames.()I: no arguments, int result.
				const string __id = "getNumFrames.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter connector for getNumberColors; the setter connector follows with the same lazy
		/// caching.
		/// </summary>
		static Delegate GetGetNumberColorsHandler ()
		{
			if (cb_getNumberColors == null)
				cb_getNumberColors = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumberColors);
			return cb_getNumberColors;
		}

		static int n_GetNumberColors (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumberColors;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetNumberColors_IHandler ()
		{
			if (cb_setNumberColors_I == null)
				cb_setNumberColors_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetNumberColors_I);
			return cb_setNumberColors_I;
		}

		static void n_SetNumberColors_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stores the int from Java through the virtual NumberColors setter.
			__this.NumberColors = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getNumberColors' and count(parameter)=0]"
		public virtual unsafe int NumberColors {
			[Register ("getNumberColors", "()I", "GetGetNumberColorsHandler")]
			get {
				// getNumberColors.()I: no arguments, int result.
				const string __id = "getNumberColors.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setNumberColors", "(I)V", "GetSetNumberColors_IHandler")]
			set {
				// setNumberColors.(I)V: one int argument, void result.
				const string __id = "setNumberColors.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Quality has only a get accessor, so this getter connector is its only one.
		/// </summary>
		static Delegate GetGetQualityHandler ()
		{
			if (cb_getQuality == null)
				cb_getQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQuality);
			return cb_getQuality;
		}

		static int n_GetQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's getQuality to the managed Quality property.
			return __this.Quality;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='magick']/class[@name='MagickImage']/method[@name='getQuality' and count(parameter)=0]"
		public virtual unsafe int Quality {
			[Register ("getQuality", "()I", "GetGetQualityHandler")]
			get {
				// getQuality.()I: no arguments, int result.
				const string __id = "getQuality.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		static Delegate GetGetRenderingIntentHandler ()
		{
			// Getter connector for getRenderingIntent, built on first request and cached in
			// cb_getRenderingIntent.
			if (cb_getRenderingIntent == null)
				cb_getRenderingIntent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRenderingIntent);
			return cb_getRenderingIntent;
		}

		static int n_GetRenderingIntent (IntPtr jnienv, IntPtr native__this)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed RenderingIntent value to Java as an int.
			return __this.RenderingIntent;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetRenderingIntent_IHandler ()
		{
			// Setter connector for setRenderingIntent(int), cached in the same way as the
			// getter's.
			if (cb_setRenderingIntent_I == null)
				cb_setRenderingIntent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRenderingIntent_I);
			return cb_setRenderingIntent_I;
		}

		static void n_SetRenderingIntent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Magick.MagickImage __this = global::Java.Lang.Object.GetObject<global::Magick.MagickImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stores the int from Java through the virtual RenderingIntent setter, so a managed
			// override receives it.
			__this.RenderingIntent = p0;
		}
#pragma warning restore 0169

	}
}
