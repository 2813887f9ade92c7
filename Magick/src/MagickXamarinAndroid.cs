/*
 * Wraps Java objects that implement five interfaces of the magick package (ExceptionType,
 * FilterType, GeometryFlags, GravityType and ImageType) so managed code can hold them through
 * IExceptionType and the like. Every invoker class follows the same path. Its constructor first
 * checks the raw JNI handle against the Java type registered in its static _members and passes it
 * to the Java.Lang.Object base. It then keeps a global reference to the object's actual runtime
 * class. That reference backs ThresholdClass and is released in Dispose, while _members supplies
 * JniPeerMembers, ThresholdType and the type used by the check. The classes share no state with
 * one another.
 */
using System;

namespace Magick {
	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='ExceptionType']"
	[global::Android.Runtime.Register ("magick/ExceptionType", DoNotGenerateAcw=true)]
	internal class IExceptionTypeInvoker : global::Java.Lang.Object, global::Magick.IExceptionType {

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object, which can be a concrete
		/// class implementing magick/ExceptionType rather than the interface itself. It is non-zero
		/// from the end of construction until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Java type named in _members, which Validate tests incoming handles
		/// against. Unlike class_ref it belongs to the shared peer-members object, so this class
		/// never deletes it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's own runtime class, not the registered interface, and is only
		/// meaningful while Dispose has not yet cleared class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type registered in _members, here IExceptionTypeInvoker itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the inherited GetObject so callers get the result typed as IExceptionType. The
		/// transfer value states whether the caller's local or global reference passes to the
		/// runtime or stays with the caller.
		/// </summary>
		public static new IExceptionType GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IExceptionType> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base(...) argument, so a handle of the wrong Java type throws
		/// InvalidCastException before the base constructor takes it over. The message names the
		/// object's actual Java class and the expected interface, and on success the same handle is
		/// returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.ExceptionType"));
			return handle;
		}

		/// <summary>
		/// Releases class_ref before the base dispose. Zeroing it afterwards makes a second Dispose
		/// call skip DeleteGlobalRef, so the global reference is deleted at most once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Order matters here: Validate and the base constructor must finish first, because
		/// GetObjectClass reads this.Handle. The class lookup yields a local reference that is
		/// valid only in the current JNI frame. It is therefore copied into a global reference for
		/// class_ref and then deleted at once, so local references do not pile up.
		/// </summary>
		public IExceptionTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Declared last, but as the only static field initializer it runs before any static member
		/// such as java_class_ref is first used. It binds the JNI name to this invoker type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/ExceptionType", typeof (IExceptionTypeInvoker));
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='FilterType']"
	[global::Android.Runtime.Register ("magick/FilterType", DoNotGenerateAcw=true)]
	internal class IFilterTypeInvoker : global::Java.Lang.Object, global::Magick.IFilterType {

		/// <summary>
		/// Same scheme as in IExceptionTypeInvoker, for magick/FilterType: a global reference to
		/// the wrapped object's own class, owned by this instance until Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new IFilterType GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFilterType> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any object whose class does not implement magick/FilterType. The message
			// uses "magick.FilterType", the dotted form of the registered slash-separated name.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.FilterType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the wrapper in the same order as the other invokers: type check, then the base
		/// taking the handle, then the global class reference.
		/// </summary>
		public IFilterTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/FilterType", typeof (IFilterTypeInvoker));
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='GeometryFlags']"
	[global::Android.Runtime.Register ("magick/GeometryFlags", DoNotGenerateAcw=true)]
	internal class IGeometryFlagsInvoker : global::Java.Lang.Object, global::Magick.IGeometryFlags {

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new IGeometryFlags GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGeometryFlags> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.GeometryFlags"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The temporary local reference must be deleted here, because only the global copy in
		/// class_ref outlives this call.
		/// </summary>
		public IGeometryFlagsInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/GeometryFlags", typeof (IGeometryFlagsInvoker));
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='GravityType']"
	[global::Android.Runtime.Register ("magick/GravityType", DoNotGenerateAcw=true)]
	internal class IGravityTypeInvoker : global::Java.Lang.Object, global::Magick.IGravityType {

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Typed lookup for magick/GravityType handles, returning the managed peer that the base
		/// GetObject resolves for the handle.
		/// </summary>
		public static new IGravityType GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGravityType> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.GravityType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The IntPtr.Zero guard covers a repeated Dispose, because the first call leaves
			// class_ref at zero.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGravityTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/GravityType", typeof (IGravityTypeInvoker));
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='ImageType']"
	[global::Android.Runtime.Register ("magick/ImageType", DoNotGenerateAcw=true)]
	internal class IImageTypeInvoker : global::Java.Lang.Object, global::Magick.IImageType {

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new IImageType GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImageType> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "magick.ImageType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// For magick/ImageType. If Validate throws, the body never runs, so a failed construction
		/// creates no global class reference.
		/// </summary>
		public IImageTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// The string here must match the Register attribute and the name in Validate's message.
		/// Otherwise the type check and the error text would refer to different Java types.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/ImageType", typeof (IImageTypeInvoker));
	}
}
