/*
 * Wraps a Java object of class magick/ImageInfo so .NET code can create it, read and write its
 * settings, and call its init and setImageOption methods. Every member forwards over JNI to the
 * Java instance and holds no state of its own. Each getter or setter looks up its Java method by
 * name and signature through the shared static _members table, then invokes it on this object's
 * handle, converting strings and object references on the way in and out. The reverse path works
 * through a handler getter registered for each Java method. That getter lazily builds a delegate
 * to a static n_ callback, which finds the managed wrapper for the Java this and runs the .NET
 * member, so overrides in managed subclasses are reached from Java. Values live only on the Java
 * side, so reading a property after setting it returns whatever the Java object stored.
 */
using System;
using Android.Runtime;

namespace Magick
{
    /// <summary>
    /// Binds this type to the Java class magick/ImageInfo, and DoNotGenerateAcw stops a Java
    /// callable wrapper from being produced for it because that Java class already exists. The base
    /// class is written fully qualified as global::Magick.Magick because, inside this class, the
    /// bare name Magick would resolve to the string property Magick declared further down.
    /// </summary>
    [global::Android.Runtime.Register ("magick/ImageInfo", DoNotGenerateAcw=true)]
    public class ImageInfo : global::Magick.Magick {
        /// <summary>
        /// Returns the JNI class reference for magick/ImageInfo held by _members. The new modifier
        /// hides the base class's member of the same name, so code going through ImageInfo gets
        /// this class rather than the base's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                // The handle stays owned by the peer type inside _members, so callers use it
                // without deleting it.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Exposes the per-class member table to the interop layer, and every invoke helper below
        /// goes through it. The two attributes only hide the member from the debugger and editor
        /// completion and do not change what it returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the single static table, so all instances share one set of cached method
            // IDs.
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base wrapper which Java class and which
        /// managed type this binding stands for. They are read from _members so that they match the
        /// table used for calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            // Same jclass handle that class_ref returns.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type recorded when _members was built, which is typeof(ImageInfo) and not
        /// the runtime type of a subclass instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            // ManagedPeerType comes from the typeof(ImageInfo) passed to the XAPeerMembers
            // constructor below.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists, for example when the n_
        /// callbacks below need a wrapper for a Java this with none registered. The transfer
        /// argument decides whether the wrapper takes over javaReference or only refers to it.
        /// </summary>
        protected ImageInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Shared by every instance and every member. It caches the jclass for magick/ImageInfo and
        /// the method IDs looked up by the name.signature keys used below, so each Java method is
        /// resolved on first use and reused after that. Passing typeof(ImageInfo) records the
        /// declaring managed type, which the invoke helpers compare with an instance's runtime type
        /// when choosing between virtual and non-virtual dispatch.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("magick/ImageInfo", typeof (ImageInfo));

        /// <summary>
        /// Creates a fresh Java magick/ImageInfo through its no-argument constructor and attaches
        /// it to this wrapper. The base call starts the wrapper with IntPtr.Zero, so normally no
        /// handle exists yet.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ImageInfo () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached when control reaches here, a Java object is already
            // bound to this wrapper, and creating another would leave a second Java instance with
            // no link to it. The constructor therefore stops.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passes the runtime type rather than typeof(ImageInfo), so a managed subclass is
                // created as its own Java peer type. The null argument pointer matches the ()V
                // signature, which takes no arguments.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // TransferLocalRef lets the wrapper take over the local reference produced by the
                // start step, so it is not deleted here. From this point Handle is non-zero.
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Uses the same signature and argument pointer as the start step. SetHandle sits
                // between the two steps, so the wrapper already owns the new reference when this
                // step runs.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Creates the Java object through its one-String constructor, passing fileName across as a
        /// Java string. It follows the same handle check and two-step creation as the no-argument
        /// constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe ImageInfo (string fileName) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the no-argument constructor: an already bound handle means the
            // Java object exists and must not be created again.
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is made before the try block, so the finally block only runs once
            // there is a reference to delete.
            IntPtr native_fileName = global::Android.Runtime.JNIEnv.NewString (fileName);
            try {
                // One argument slot on the stack for the single String parameter, so no heap
                // allocation happens per construction.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_fileName);
                // The (Ljava/lang/String;)V signature selects the constructor that takes one
                // String, and __args supplies that string.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // The finish step receives the same argument array, so both steps see the
                // identical fileName reference.
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                // Releases only this frame's local reference to the Java string. Anything the Java
                // constructor kept holds its own reference, and freeing the local one stops such
                // references from piling up on a thread that stays in managed code.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileName);
            }
        }

        /// <summary>
        /// Holds the delegate that lets Java call n_GetAdjoin. It stays null until
        /// GetGetAdjoinHandler is first asked for it, and being static it is then shared by every
        /// instance.
        /// </summary>
        static Delegate cb_getAdjoin;
#pragma warning disable 0169
        /// <summary>
        /// Named as the handler in the getAdjoin registration below. The runtime asks for it when
        /// binding Java's getAdjoin to managed code for a type that overrides Adjoin, and later
        /// calls return the cached delegate.
        /// </summary>
        static Delegate GetGetAdjoinHandler ()
        {
            // CreateDelegate puts the runtime's exception handling around n_GetAdjoin, so a
            // managed exception does not pass straight across the JNI boundary. The cast fixes the
            // delegate's shape to two pointers in and an int out, matching n_GetAdjoin.
            if (cb_getAdjoin == null)
                cb_getAdjoin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAdjoin);
            return cb_getAdjoin;
        }

        /// <summary>
        /// Entry point Java reaches when getAdjoin runs on an object whose managed type overrides
        /// Adjoin. The jnienv parameter is the calling thread's JNI environment, and native__this
        /// is the Java object.
        /// </summary>
        static int n_GetAdjoin (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the Java call frame. The
            // lookup finds or builds the managed wrapper without taking over that reference.
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Reads through the virtual property, so the subclass override runs, and its int
            // becomes the JNI return value unchanged.
            return __this.Adjoin;
        }
#pragma warning restore 0169

        static Delegate cb_setAdjoin_I;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setter-side delegate on first request. Its shape differs from the getter's:
        /// it takes an extra int and returns nothing.
        /// </summary>
        static Delegate GetSetAdjoin_IHandler ()
        {
            if (cb_setAdjoin_I == null)
                cb_setAdjoin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAdjoin_I);
            return cb_setAdjoin_I;
        }

        static void n_SetAdjoin_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Assigning through the virtual setter runs the managed override, which may in turn
            // call base.Adjoin to reach Java.
            __this.Adjoin = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Backed only by the Java object, with no managed field, so every read and write is a JNI
        /// call. A managed subclass that overrides this and calls base.Adjoin does not loop back.
        /// Because the runtime type is not ImageInfo, the invoke helpers call ImageInfo's Java
        /// method non-virtually, so the call lands in Java's own getAdjoin rather than going back
        /// through n_GetAdjoin.
        /// </summary>
        public virtual unsafe int Adjoin {
            [global::Android.Runtime.Register ("getAdjoin", "()I", "GetGetAdjoinHandler")]
            get {
                const string __id = "getAdjoin.()I";
                // Passing null means no arguments, and the int that comes back is the Java return
                // value with no conversion.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setAdjoin", "(I)V", "GetSetAdjoin_IHandler")]
            set {
                // The (I)V signature takes one int and returns nothing.
                const string __id = "setAdjoin.(I)V";
                try {
                    // One argument slot on the stack. The pointer is valid only inside this block,
                    // which is why the Java call is made right here.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // For example, Adjoin = 1 writes 1 into the slot, and Java's setAdjoin
                    // receives 1.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for n_GetAffirm. The marshal type in its handler returns bool rather than
        /// int, because getAffirm is declared ()Z, a Java boolean.
        /// </summary>
        static Delegate cb_getAffirm;
#pragma warning disable 0169
        /// <summary>
        /// Follows the same lazy-create-then-reuse pattern as the Adjoin handlers, with a delegate
        /// shape that returns bool.
        /// </summary>
        static Delegate GetGetAffirmHandler ()
        {
            if (cb_getAffirm == null)
                cb_getAffirm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAffirm);
            return cb_getAffirm;
        }

        /// <summary>
        /// Returns the override's bool, which the interop layer maps to a JNI boolean on the way
        /// back to Java.
        /// </summary>
        static bool n_GetAffirm (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Affirm;
        }
#pragma warning restore 0169

        static Delegate cb_setAffirm_Z;
#pragma warning disable 0169
        /// <summary>
        /// Setter-side handler for Affirm, whose delegate takes a bool after the two pointers.
        /// </summary>
        static Delegate GetSetAffirm_ZHandler ()
        {
            if (cb_setAffirm_Z == null)
                cb_setAffirm_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAffirm_Z);
            return cb_setAffirm_Z;
        }

        /// <summary>
        /// p0 already arrives as a managed bool, so it is assigned without conversion.
        /// </summary>
        static void n_SetAffirm_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Runs the virtual setter, so a managed override sees the value Java passed in.
            __this.Affirm = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Affirm and Ping are declared boolean on the Java side, unlike int-typed members such as
        /// Adjoin or Antialias. They therefore use the Boolean invoke helper and Z signatures.
        /// </summary>
        public virtual unsafe bool Affirm {
            [global::Android.Runtime.Register ("getAffirm", "()Z", "GetGetAffirmHandler")]
            get {
                const string __id = "getAffirm.()Z";
                // InvokeVirtualBooleanMethod returns a managed bool directly, so no comparison
                // with zero is needed here.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setAffirm", "(Z)V", "GetSetAffirm_ZHandler")]
            set {
                // The (Z)V signature takes one boolean and returns nothing.
                const string __id = "setAffirm.(Z)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // JniArgumentValue has a bool overload, so true or false goes into the slot as
                    // a JNI boolean.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the Antialias getter callback, created on first request by
        /// GetGetAntialiasHandler.
        /// </summary>
        static Delegate cb_getAntialias;
#pragma warning disable 0169
        /// <summary>
        /// Returns the same delegate on every call after the first, so registration does not build
        /// a new wrapper each time.
        /// </summary>
        static Delegate GetGetAntialiasHandler ()
        {
            if (cb_getAntialias == null)
                cb_getAntialias = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAntialias);
            return cb_getAntialias;
        }

        /// <summary>
        /// Java calls this for getAntialias on an overriding managed type. It resolves the wrapper
        /// and returns the override's int.
        /// </summary>
        static int n_GetAntialias (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Antialias;
        }
#pragma warning restore 0169

        static Delegate cb_setAntialias_I;
#pragma warning disable 0169
        static Delegate GetSetAntialias_IHandler ()
        {
            if (cb_setAntialias_I == null)
                cb_setAntialias_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAntialias_I);
            return cb_setAntialias_I;
        }

        /// <summary>
        /// Receives the int Java passed to setAntialias and hands it to the virtual setter.
        /// </summary>
        static void n_SetAntialias_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Antialias = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Typed int on both sides, so any int passes through unchanged. For example, Antialias = 2
        /// reaches setAntialias as 2, and a later read returns whatever the Java object then holds.
        /// </summary>
        public virtual unsafe int Antialias {
            [global::Android.Runtime.Register ("getAntialias", "()I", "GetGetAntialiasHandler")]
            get {
                const string __id = "getAntialias.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setAntialias", "(I)V", "GetSetAntialias_IHandler")]
            set {
                const string __id = "setAntialias.(I)V";
                try {
                    // Stack space for the single int argument, released when the block exits.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for n_GetBorderColor. Its marshal type returns a pointer because the Java
        /// method returns an object reference.
        /// </summary>
        static Delegate cb_getBorderColor;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getBorderColor registration and built on first request, like the other
        /// handler getters.
        /// </summary>
        static Delegate GetGetBorderColorHandler ()
        {
            if (cb_getBorderColor == null)
                cb_getBorderColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBorderColor);
            return cb_getBorderColor;
        }

        /// <summary>
        /// Returns a JNI object reference, not a value, because getBorderColor is declared
        /// ()Lmagick/PixelPacket;.
        /// </summary>
        static IntPtr n_GetBorderColor (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle hands back a new local reference to the Java peer of the
            // PixelPacket the override returned. The JVM releases local references made during a
            // native call when that call returns.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BorderColor);
        }
#pragma warning restore 0169

        static Delegate cb_setBorderColor_Lmagick_PixelPacket_;
#pragma warning disable 0169
        /// <summary>
        /// Setter-side handler. Its delegate takes a third pointer for the PixelPacket argument.
        /// </summary>
        static Delegate GetSetBorderColor_Lmagick_PixelPacket_Handler ()
        {
            if (cb_setBorderColor_Lmagick_PixelPacket_ == null)
                cb_setBorderColor_Lmagick_PixelPacket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBorderColor_Lmagick_PixelPacket_);
            return cb_setBorderColor_Lmagick_PixelPacket_;
        }

        /// <summary>
        /// Java passes the new PixelPacket as a raw reference in native_p0.
        /// </summary>
        static void n_SetBorderColor_Lmagick_PixelPacket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Looks up the managed wrapper for the argument. DoNotTransfer leaves the reference
            // with the JVM frame that owns it.
            global::Magick.PixelPacket p0 = global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The override receives a managed PixelPacket wrapper, not the raw pointer.
            __this.BorderColor = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Each read asks Java for its current PixelPacket reference and wraps it, and nothing is
        /// stored on the managed side.
        /// </summary>
        public virtual unsafe global::Magick.PixelPacket BorderColor {
            [global::Android.Runtime.Register ("getBorderColor", "()Lmagick/PixelPacket;", "GetGetBorderColorHandler")]
            get {
                // The ()Lmagick/PixelPacket; signature means no arguments and a result of Java
                // class magick/PixelPacket.
                const string __id = "getBorderColor.()Lmagick/PixelPacket;";
                // The object result comes back as a reference that this code must release or hand
                // over.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef gives that local reference to GetObject, which takes ownership,
                // so it is not deleted here.
                return global::Java.Lang.Object.GetObject<global::Magick.PixelPacket> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setBorderColor", "(Lmagick/PixelPacket;)V", "GetSetBorderColor_Lmagick_PixelPacket_Handler")]
            set {
                // The (Lmagick/PixelPacket;)V signature takes one PixelPacket reference and
                // returns nothing.
                const string __id = "setBorderColor.(Lmagick/PixelPacket;)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null value is sent as IntPtr.Zero, which Java receives as null. Otherwise
                    // the wrapper's raw handle is passed.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call has returned. Only its raw handle
                    // sits in the argument slot, so without this the wrapper could be collected,
                    // and its reference released, while setBorderColor is still running.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the Colorspace getter callback, created lazily by
        /// GetGetColorspaceHandler.
        /// </summary>
        static Delegate cb_getColorspace;
#pragma warning disable 0169
        /// <summary>
        /// The handler getter named in the getColorspace registration. Because the field is checked
        /// for null before creation, every call after the first returns the same delegate.
        /// </summary>
        static Delegate GetGetColorspaceHandler ()
        {
            if (cb_getColorspace == null)
                cb_getColorspace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetColorspace);
            return cb_getColorspace;
        }

        /// <summary>
        /// Java reaches this when getColorspace runs on an object whose managed type overrides
        /// Colorspace.
        /// </summary>
        static int n_GetColorspace (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The override's int goes back to Java as is, with no range check on either side of
            // the boundary.
            return __this.Colorspace;
        }
#pragma warning restore 0169

        static Delegate cb_setColorspace_I;
#pragma warning disable 0169
        static Delegate GetSetColorspace_IHandler ()
        {
            if (cb_setColorspace_I == null)
                cb_setColorspace_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetColorspace_I);
            return cb_setColorspace_I;
        }

        /// <summary>
        /// Called with the int Java passed to setColorspace, on whichever thread made that Java
        /// call.
        /// </summary>
        static void n_SetColorspace_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Colorspace = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Int on both sides with no validation here. For example, Colorspace = 3 reaches
        /// setColorspace as 3, and the getter returns whatever int Java reports, negative values
        /// included.
        /// </summary>
        public virtual unsafe int Colorspace {
            [global::Android.Runtime.Register ("getColorspace", "()I", "GetGetColorspaceHandler")]
            get {
                const string __id = "getColorspace.()I";
                // A single JNI call per read, so reading Colorspace twice calls Java twice.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setColorspace", "(I)V", "GetSetColorspace_IHandler")]
            set {
                const string __id = "setColorspace.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The value goes into the slot unchanged, since int maps directly to the Java
                    // int in the (I)V signature.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Compression getter callback.
        /// </summary>
        static Delegate cb_getCompression;
#pragma warning disable 0169
        /// <summary>
        /// Builds the wrapped delegate once and reuses it on every later registration request.
        /// </summary>
        static Delegate GetGetCompressionHandler ()
        {
            if (cb_getCompression == null)
                cb_getCompression = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCompression);
            return cb_getCompression;
        }

        /// <summary>
        /// Resolves the wrapper for native__this and returns its Compression, so a managed override
        /// supplies the value Java sees.
        /// </summary>
        static int n_GetCompression (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Compression;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the Compression setter callback.
        /// </summary>
        static Delegate cb_setCompression_I;
#pragma warning disable 0169
        static Delegate GetSetCompression_IHandler ()
        {
            if (cb_setCompression_I == null)
                cb_setCompression_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCompression_I);
            return cb_setCompression_I;
        }

        /// <summary>
        /// Passes Java's int argument to the virtual setter, so an override can act on it before or
        /// instead of calling base.
        /// </summary>
        static void n_SetCompression_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Compression = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// No managed copy of the value exists. A set followed by a get makes two JNI calls, and
        /// the get returns what the Java object stored.
        /// </summary>
        public virtual unsafe int Compression {
            [global::Android.Runtime.Register ("getCompression", "()I", "GetGetCompressionHandler")]
            get {
                const string __id = "getCompression.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setCompression", "(I)V", "GetSetCompression_IHandler")]
            set {
                const string __id = "setCompression.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // For example, Compression = 5 places 5 in the argument slot, and
                    // setCompression receives 5.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Density getter callback. Its marshal type returns a pointer
        /// because the Java result is a String object.
        /// </summary>
        static Delegate cb_getDensity;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on first request and returns the cached one afterwards.
        /// </summary>
        static Delegate GetGetDensityHandler ()
        {
            if (cb_getDensity == null)
                cb_getDensity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDensity);
            return cb_getDensity;
        }

        /// <summary>
        /// Entry point for Java's getDensity on an overriding managed type. It returns a reference
        /// to a Java string.
        /// </summary>
        static IntPtr n_GetDensity (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewString turns the override's .NET string into a new Java string local reference,
            // which becomes the method's return value. The JVM frees local references made here
            // when the native call returns.
            return global::Android.Runtime.JNIEnv.NewString (__this.Density);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the Density setter callback, which receives a String reference.
        /// </summary>
        static Delegate cb_setDensity_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetDensity_Ljava_lang_String_Handler ()
        {
            if (cb_setDensity_Ljava_lang_String_ == null)
                cb_setDensity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDensity_Ljava_lang_String_);
            return cb_setDensity_Ljava_lang_String_;
        }

        /// <summary>
        /// Java passes the new Density as a Java string reference in native_p0.
        /// </summary>
        static void n_SetDensity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // GetString converts the Java string into a .NET string. DoNotTransfer leaves the
            // argument reference with the JVM frame that owns it.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Density = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-valued. Each read converts the Java string into a new .NET string, and each write
        /// builds a Java string from the .NET one.
        /// </summary>
        public virtual unsafe string Density {
            [global::Android.Runtime.Register ("getDensity", "()Ljava/lang/String;", "GetGetDensityHandler")]
            get {
                // The ()Ljava/lang/String; signature means no arguments and a java.lang.String
                // result.
                const string __id = "getDensity.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetString with TransferLocalRef converts the returned Java string and takes over
                // its local reference, so this getter leaves no local reference behind.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setDensity", "(Ljava/lang/String;)V", "GetSetDensity_Ljava_lang_String_Handler")]
            set {
                const string __id = "setDensity.(Ljava/lang/String;)V";
                // The Java string is created before the try block, so DeleteLocalRef in the
                // finally block only runs on a reference that exists.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the local reference even when setDensity throws. Without this, each
                    // set would leave a reference in the thread's finite local reference table.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Depth getter callback.
        /// </summary>
        static Delegate cb_getDepth;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named in the getDepth registration. It wraps n_GetDepth once and returns
        /// that delegate from then on.
        /// </summary>
        static Delegate GetGetDepthHandler ()
        {
            if (cb_getDepth == null)
                cb_getDepth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDepth);
            return cb_getDepth;
        }

        /// <summary>
        /// Called from Java for getDepth. It reads the virtual property so a managed override
        /// answers.
        /// </summary>
        static int n_GetDepth (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Depth;
        }
#pragma warning restore 0169

        static Delegate cb_setDepth_I;
#pragma warning disable 0169
        static Delegate GetSetDepth_IHandler ()
        {
            if (cb_setDepth_I == null)
                cb_setDepth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDepth_I);
            return cb_setDepth_I;
        }

        /// <summary>
        /// Receives Java's int argument and forwards it to the virtual Depth setter.
        /// </summary>
        static void n_SetDepth_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Depth = p0;
        }
#pragma warning restore 0169

        public virtual unsafe int Depth {
            [global::Android.Runtime.Register ("getDepth", "()I", "GetGetDepthHandler")]
            get {
                const string __id = "getDepth.()I";
                // Int result straight from Java, with no conversion or caching.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setDepth", "(I)V", "GetSetDepth_IHandler")]
            set {
                const string __id = "setDepth.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The value is stored as a JNI int, with no widening or narrowing, since both
                    // sides are 32-bit.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Dither getter callback.
        /// </summary>
        static Delegate cb_getDither;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate the first time it is requested, then keeps handing out the cached
        /// instance.
        /// </summary>
        static Delegate GetGetDitherHandler ()
        {
            if (cb_getDither == null)
                cb_getDither = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDither);
            return cb_getDither;
        }

        /// <summary>
        /// Resolves the managed wrapper for the Java object and returns its Dither value as the JNI
        /// int result.
        /// </summary>
        static int n_GetDither (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Dither;
        }
#pragma warning restore 0169

        static Delegate cb_setDither_I;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter for the Dither setter. Its delegate takes the two pointers plus an int.
        /// </summary>
        static Delegate GetSetDither_IHandler ()
        {
            if (cb_setDither_I == null)
                cb_setDither_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDither_I);
            return cb_setDither_I;
        }

        /// <summary>
        /// Assigns the int Java passed in, going through the virtual setter so an override runs.
        /// </summary>
        static void n_SetDither_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Dither = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Declared int on the Java side. Any int, not only 0 or 1, round-trips unchanged: Dither =
        /// 7 is sent as 7.
        /// </summary>
        public virtual unsafe int Dither {
            [global::Android.Runtime.Register ("getDither", "()I", "GetGetDitherHandler")]
            get {
                const string __id = "getDither.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setDither", "(I)V", "GetSetDither_IHandler")]
            set {
                const string __id = "setDither.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The single slot carries the value to setDither, matching its (I)V signature.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the FileName getter callback, which returns a Java string reference.
        /// </summary>
        static Delegate cb_getFileName;
#pragma warning disable 0169
        /// <summary>
        /// Builds the wrapped delegate on first request and reuses it after that.
        /// </summary>
        static Delegate GetGetFileNameHandler ()
        {
            if (cb_getFileName == null)
                cb_getFileName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileName);
            return cb_getFileName;
        }

        /// <summary>
        /// Runs when Java calls getFileName on an object whose managed type overrides FileName.
        /// </summary>
        static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the override's result into a fresh Java string local reference, which Java
            // receives as the return value.
            return global::Android.Runtime.JNIEnv.NewString (__this.FileName);
        }
#pragma warning restore 0169

        static Delegate cb_setFileName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetFileName_Ljava_lang_String_Handler ()
        {
            if (cb_setFileName_Ljava_lang_String_ == null)
                cb_setFileName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFileName_Ljava_lang_String_);
            return cb_setFileName_Ljava_lang_String_;
        }

        /// <summary>
        /// Java hands the new file name over as a java.lang.String reference.
        /// </summary>
        static void n_SetFileName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the argument to a .NET string without taking over the reference, which
            // still belongs to the calling frame.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.FileName = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the same Java state that the ImageInfo(string fileName) constructor
        /// passes across.
        /// </summary>
        public virtual unsafe string FileName {
            [global::Android.Runtime.Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler")]
            get {
                const string __id = "getFileName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the Java result and frees its local reference in one step through
                // TransferLocalRef.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setFileName", "(Ljava/lang/String;)V", "GetSetFileName_Ljava_lang_String_Handler")]
            set {
                const string __id = "setFileName.(Ljava/lang/String;)V";
                // Makes a Java copy of the .NET string for the call. It is freed in the finally
                // block whether or not setFileName throws.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the temporary Java string, so repeated sets do not accumulate local
                    // references.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Font getter callback.
        /// </summary>
        static Delegate cb_getFont;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached Font getter delegate, creating it on the first call.
        /// </summary>
        static Delegate GetGetFontHandler ()
        {
            if (cb_getFont == null)
                cb_getFont = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFont);
            return cb_getFont;
        }

        /// <summary>
        /// Java entry for getFont on an overriding type. The override's string is returned to Java
        /// as a new Java string.
        /// </summary>
        static IntPtr n_GetFont (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Each call creates a new Java string, even when the .NET value has not changed.
            return global::Android.Runtime.JNIEnv.NewString (__this.Font);
        }
#pragma warning restore 0169

        static Delegate cb_setFont_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetFont_Ljava_lang_String_Handler ()
        {
            if (cb_setFont_Ljava_lang_String_ == null)
                cb_setFont_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFont_Ljava_lang_String_);
            return cb_setFont_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the Java string Java passed to setFont.
        /// </summary>
        static void n_SetFont_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The .NET string built here is what the managed override receives.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Font = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-valued, and no managed copy is kept: reading Font always asks the Java object.
        /// </summary>
        public virtual unsafe string Font {
            [global::Android.Runtime.Register ("getFont", "()Ljava/lang/String;", "GetGetFontHandler")]
            get {
                const string __id = "getFont.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The returned local reference is handed over through TransferLocalRef and
                // released once converted.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setFont", "(Ljava/lang/String;)V", "GetSetFont_Ljava_lang_String_Handler")]
            set {
                const string __id = "setFont.(Ljava/lang/String;)V";
                // The Java string is built before the try block so the cleanup in the finally
                // block has a valid reference.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Always frees the temporary Java string, including when the Java call throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Interlace getter callback.
        /// </summary>
        static Delegate cb_getInterlace;
#pragma warning disable 0169
        /// <summary>
        /// Creates the Interlace getter delegate once and returns the same instance on later calls.
        /// </summary>
        static Delegate GetGetInterlaceHandler ()
        {
            if (cb_getInterlace == null)
                cb_getInterlace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInterlace);
            return cb_getInterlace;
        }

        /// <summary>
        /// Returns the managed Interlace value to Java for getInterlace calls on overriding types.
        /// </summary>
        static int n_GetInterlace (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Interlace;
        }
#pragma warning restore 0169

        static Delegate cb_setInterlace_I;
#pragma warning disable 0169
        static Delegate GetSetInterlace_IHandler ()
        {
            if (cb_setInterlace_I == null)
                cb_setInterlace_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetInterlace_I);
            return cb_setInterlace_I;
        }

        /// <summary>
        /// Forwards the int from Java's setInterlace to the virtual setter.
        /// </summary>
        static void n_SetInterlace_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Interlace = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// The __id strings below must match the Java method names and signatures exactly. A
        /// mismatch only shows up as a failed method lookup the first time the member is used.
        /// </summary>
        public virtual unsafe int Interlace {
            [global::Android.Runtime.Register ("getInterlace", "()I", "GetGetInterlaceHandler")]
            get {
                const string __id = "getInterlace.()I";
                // Resolves getInterlace on first use, then reads the int straight from Java.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setInterlace", "(I)V", "GetSetInterlace_IHandler")]
            set {
                const string __id = "setInterlace.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Places the int in the slot for setInterlace's single parameter.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Magick getter callback. The property it serves shares its name
        /// with the base class, which is why the base is qualified with global:: above.
        /// </summary>
        static Delegate cb_getMagick;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate named in the getMagick registration.
        /// </summary>
        static Delegate GetGetMagickHandler ()
        {
            if (cb_getMagick == null)
                cb_getMagick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMagick);
            return cb_getMagick;
        }

        /// <summary>
        /// Called from Java for getMagick. It returns the override's string as a new Java string.
        /// </summary>
        static IntPtr n_GetMagick (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The resulting local reference becomes the JNI return value, and the JVM releases it
            // when the call ends.
            return global::Android.Runtime.JNIEnv.NewString (__this.Magick);
        }
#pragma warning restore 0169

        static Delegate cb_setMagick_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMagick_Ljava_lang_String_Handler ()
        {
            if (cb_setMagick_Ljava_lang_String_ == null)
                cb_setMagick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMagick_Ljava_lang_String_);
            return cb_setMagick_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the Java string Java passed to setMagick.
        /// </summary>
        static void n_SetMagick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the argument without taking over its reference.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Magick = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// A string property, unrelated to the base class Magick apart from the name. Inside this
        /// class the bare word Magick refers to this property, not the type.
        /// </summary>
        public virtual unsafe string Magick {
            [global::Android.Runtime.Register ("getMagick", "()Ljava/lang/String;", "GetGetMagickHandler")]
            get {
                const string __id = "getMagick.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the returned Java string and releases its local reference.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setMagick", "(Ljava/lang/String;)V", "GetSetMagick_Ljava_lang_String_Handler")]
            set {
                const string __id = "setMagick.(Ljava/lang/String;)V";
                // Temporary Java string for the argument, freed in the finally block.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the temporary reference whether setMagick returned or threw.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Monochrome getter callback.
        /// </summary>
        static Delegate cb_getMonochrome;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter that wraps n_GetMonochrome once and returns that delegate after that.
        /// </summary>
        static Delegate GetGetMonochromeHandler ()
        {
            if (cb_getMonochrome == null)
                cb_getMonochrome = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMonochrome);
            return cb_getMonochrome;
        }

        /// <summary>
        /// Returns the override's Monochrome int to Java.
        /// </summary>
        static int n_GetMonochrome (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Monochrome;
        }
#pragma warning restore 0169

        static Delegate cb_setMonochrome_I;
#pragma warning disable 0169
        static Delegate GetSetMonochrome_IHandler ()
        {
            if (cb_setMonochrome_I == null)
                cb_setMonochrome_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMonochrome_I);
            return cb_setMonochrome_I;
        }

        /// <summary>
        /// Passes Java's int argument to the virtual setter.
        /// </summary>
        static void n_SetMonochrome_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Monochrome = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// The Register attribute on each accessor ties it to one Java method: getMonochrome to the
        /// getter and setMonochrome to the setter, each naming its own handler getter. The value is
        /// a plain int, so Monochrome = 1 reaches Java as 1.
        /// </summary>
        public virtual unsafe int Monochrome {
            [global::Android.Runtime.Register ("getMonochrome", "()I", "GetGetMonochromeHandler")]
            get {
                const string __id = "getMonochrome.()I";
                // Each read is a JNI call returning Java's current int.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setMonochrome", "(I)V", "GetSetMonochrome_IHandler")]
            set {
                const string __id = "setMonochrome.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The int is written into the slot for the (I)V call unchanged.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Page getter callback.
        /// </summary>
        static Delegate cb_getPage;
#pragma warning disable 0169
        /// <summary>
        /// Builds the wrapped delegate for n_GetPage on first request and reuses it.
        /// </summary>
        static Delegate GetGetPageHandler ()
        {
            if (cb_getPage == null)
                cb_getPage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPage);
            return cb_getPage;
        }

        /// <summary>
        /// Entry for Java's getPage on an overriding managed type.
        /// </summary>
        static IntPtr n_GetPage (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns the override's string as a new Java string local reference.
            return global::Android.Runtime.JNIEnv.NewString (__this.Page);
        }
#pragma warning restore 0169

        static Delegate cb_setPage_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetPage_Ljava_lang_String_Handler ()
        {
            if (cb_setPage_Ljava_lang_String_ == null)
                cb_setPage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPage_Ljava_lang_String_);
            return cb_setPage_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives setPage's String argument from Java.
        /// </summary>
        static void n_SetPage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the Java string into the .NET value the override receives.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Page = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-valued and backed only by the Java object, with the same conversion pattern as
        /// Density and FileName.
        /// </summary>
        public virtual unsafe string Page {
            [global::Android.Runtime.Register ("getPage", "()Ljava/lang/String;", "GetGetPageHandler")]
            get {
                const string __id = "getPage.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef lets GetString release the returned reference once it is
                // converted.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setPage", "(Ljava/lang/String;)V", "GetSetPage_Ljava_lang_String_Handler")]
            set {
                const string __id = "setPage.(Ljava/lang/String;)V";
                // Builds the Java argument string outside the try block so the finally block only
                // frees a reference that exists.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the argument string after setPage, even on an exception.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Ping getter callback. Its marshal type returns bool, since
        /// getPing is declared ()Z.
        /// </summary>
        static Delegate cb_getPing;
#pragma warning disable 0169
        /// <summary>
        /// Creates the boolean-returning delegate once and hands out the cached one afterwards.
        /// </summary>
        static Delegate GetGetPingHandler ()
        {
            if (cb_getPing == null)
                cb_getPing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetPing);
            return cb_getPing;
        }

        /// <summary>
        /// Returns the override's bool, which reaches Java as a JNI boolean.
        /// </summary>
        static bool n_GetPing (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Ping;
        }
#pragma warning restore 0169

        static Delegate cb_setPing_Z;
#pragma warning disable 0169
        static Delegate GetSetPing_ZHandler ()
        {
            if (cb_setPing_Z == null)
                cb_setPing_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPing_Z);
            return cb_setPing_Z;
        }

        /// <summary>
        /// p0 arrives as a managed bool from Java's setPing.
        /// </summary>
        static void n_SetPing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Ping = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// One of the two boolean properties here, alongside Affirm. It uses the Boolean invoke
        /// helper rather than the Int32 one.
        /// </summary>
        public virtual unsafe bool Ping {
            [global::Android.Runtime.Register ("getPing", "()Z", "GetGetPingHandler")]
            get {
                const string __id = "getPing.()Z";
                // Reads the Java boolean straight into a managed bool.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setPing", "(Z)V", "GetSetPing_ZHandler")]
            set {
                const string __id = "setPing.(Z)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Writes true or false into the slot as a JNI boolean for setPing.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the PointSize getter callback.
        /// </summary>
        static Delegate cb_getPointSize;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter for getPointSize. It builds the delegate on the first call only.
        /// </summary>
        static Delegate GetGetPointSizeHandler ()
        {
            if (cb_getPointSize == null)
                cb_getPointSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPointSize);
            return cb_getPointSize;
        }

        /// <summary>
        /// Returns the override's PointSize int to Java unchanged.
        /// </summary>
        static int n_GetPointSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.PointSize;
        }
#pragma warning restore 0169

        static Delegate cb_setPointSize_I;
#pragma warning disable 0169
        static Delegate GetSetPointSize_IHandler ()
        {
            if (cb_setPointSize_I == null)
                cb_setPointSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPointSize_I);
            return cb_setPointSize_I;
        }

        /// <summary>
        /// Forwards Java's int to the virtual setter.
        /// </summary>
        static void n_SetPointSize_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.PointSize = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// A whole-number int on both sides, so no fractional value can be set here. PointSize = 12
        /// sends 12, and the getter returns Java's current int.
        /// </summary>
        public virtual unsafe int PointSize {
            [global::Android.Runtime.Register ("getPointSize", "()I", "GetGetPointSizeHandler")]
            get {
                const string __id = "getPointSize.()I";
                // A single int-returning JNI call per read.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setPointSize", "(I)V", "GetSetPointSize_IHandler")]
            set {
                const string __id = "setPointSize.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The int is packed into the one argument slot that (I)V expects.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the PreviewType getter callback.
        /// </summary>
        static Delegate cb_getPreviewType;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_GetPreviewType on first request and then reuses it.
        /// </summary>
        static Delegate GetGetPreviewTypeHandler ()
        {
            if (cb_getPreviewType == null)
                cb_getPreviewType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPreviewType);
            return cb_getPreviewType;
        }

        /// <summary>
        /// Java entry for getPreviewType. It asks the managed override for the int.
        /// </summary>
        static int n_GetPreviewType (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.PreviewType;
        }
#pragma warning restore 0169

        static Delegate cb_setPreviewType_I;
#pragma warning disable 0169
        static Delegate GetSetPreviewType_IHandler ()
        {
            if (cb_setPreviewType_I == null)
                cb_setPreviewType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPreviewType_I);
            return cb_setPreviewType_I;
        }

        /// <summary>
        /// Hands Java's int argument to the virtual PreviewType setter.
        /// </summary>
        static void n_SetPreviewType_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.PreviewType = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Int-typed, with no mapping to a managed enum. The raw Java int is what callers get and
        /// set.
        /// </summary>
        public virtual unsafe int PreviewType {
            [global::Android.Runtime.Register ("getPreviewType", "()I", "GetGetPreviewTypeHandler")]
            get {
                const string __id = "getPreviewType.()I";
                // Returns the Java int directly.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setPreviewType", "(I)V", "GetSetPreviewType_IHandler")]
            set {
                const string __id = "setPreviewType.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The slot carries the raw int to setPreviewType.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Quality getter callback.
        /// </summary>
        static Delegate cb_getQuality;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate once and returns it on every later call.
        /// </summary>
        static Delegate GetGetQualityHandler ()
        {
            if (cb_getQuality == null)
                cb_getQuality = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetQuality);
            return cb_getQuality;
        }

        /// <summary>
        /// Returns the managed Quality to Java for getQuality on an overriding type.
        /// </summary>
        static int n_GetQuality (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Quality;
        }
#pragma warning restore 0169

        static Delegate cb_setQuality_I;
#pragma warning disable 0169
        static Delegate GetSetQuality_IHandler ()
        {
            if (cb_setQuality_I == null)
                cb_setQuality_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetQuality_I);
            return cb_setQuality_I;
        }

        /// <summary>
        /// Receives the int from Java's setQuality and applies it through the virtual setter.
        /// </summary>
        static void n_SetQuality_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Quality = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// No range check is made here. For example, Quality = 85 is sent as 85 and Quality = -1 is
        /// sent as -1, and whether Java accepts either is decided on the Java side.
        /// </summary>
        public virtual unsafe int Quality {
            [global::Android.Runtime.Register ("getQuality", "()I", "GetGetQualityHandler")]
            get {
                const string __id = "getQuality.()I";
                // Reads Java's current int for Quality on every access.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setQuality", "(I)V", "GetSetQuality_IHandler")]
            set {
                const string __id = "setQuality.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Stores the int in the slot for setQuality.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the ServerName getter callback.
        /// </summary>
        static Delegate cb_getServerName;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate named in the getServerName registration.
        /// </summary>
        static Delegate GetGetServerNameHandler ()
        {
            if (cb_getServerName == null)
                cb_getServerName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServerName);
            return cb_getServerName;
        }

        /// <summary>
        /// Entry for Java's getServerName on an overriding managed type.
        /// </summary>
        static IntPtr n_GetServerName (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns a new Java string built from the override's result.
            return global::Android.Runtime.JNIEnv.NewString (__this.ServerName);
        }
#pragma warning restore 0169

        static Delegate cb_setServerName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetServerName_Ljava_lang_String_Handler ()
        {
            if (cb_setServerName_Ljava_lang_String_ == null)
                cb_setServerName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServerName_Ljava_lang_String_);
            return cb_setServerName_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the String argument of Java's setServerName.
        /// </summary>
        static void n_SetServerName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the argument without taking over the calling frame's reference.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ServerName = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-valued, forwarding each read and write to the Java object.
        /// </summary>
        public virtual unsafe string ServerName {
            [global::Android.Runtime.Register ("getServerName", "()Ljava/lang/String;", "GetGetServerNameHandler")]
            get {
                const string __id = "getServerName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the Java result and releases its local reference.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setServerName", "(Ljava/lang/String;)V", "GetSetServerName_Ljava_lang_String_Handler")]
            set {
                const string __id = "setServerName.(Ljava/lang/String;)V";
                // Creates the temporary Java string passed to setServerName.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases that temporary reference after the call, including on an exception.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Size getter callback.
        /// </summary>
        static Delegate cb_getSize;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter that creates the delegate once and reuses it after that.
        /// </summary>
        static Delegate GetGetSizeHandler ()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSize);
            return cb_getSize;
        }

        /// <summary>
        /// Java entry for getSize. It returns the override's string as a Java string.
        /// </summary>
        static IntPtr n_GetSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The new local reference is Java's return value, freed by the JVM when the call ends.
            return global::Android.Runtime.JNIEnv.NewString (__this.Size);
        }
#pragma warning restore 0169

        static Delegate cb_setSize_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSize_Ljava_lang_String_Handler ()
        {
            if (cb_setSize_Ljava_lang_String_ == null)
                cb_setSize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSize_Ljava_lang_String_);
            return cb_setSize_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives setSize's String argument.
        /// </summary>
        static void n_SetSize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The override sees a .NET string converted from that argument.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Size = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// A string here, not a number: any text is passed to Java unchanged, and the getter
        /// returns whatever text Java reports.
        /// </summary>
        public virtual unsafe string Size {
            [global::Android.Runtime.Register ("getSize", "()Ljava/lang/String;", "GetGetSizeHandler")]
            get {
                const string __id = "getSize.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef releases the returned reference once it is converted.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setSize", "(Ljava/lang/String;)V", "GetSetSize_Ljava_lang_String_Handler")]
            set {
                const string __id = "setSize.(Ljava/lang/String;)V";
                // Java copy of the .NET value, built before the try block.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the Java copy after setSize, whether or not it threw.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Subimage getter callback.
        /// </summary>
        static Delegate cb_getSubimage;
#pragma warning disable 0169
        /// <summary>
        /// Creates the n_GetSubimage delegate on first request and then returns the cached one.
        /// </summary>
        static Delegate GetGetSubimageHandler ()
        {
            if (cb_getSubimage == null)
                cb_getSubimage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSubimage);
            return cb_getSubimage;
        }

        /// <summary>
        /// Returns the override's Subimage int to Java.
        /// </summary>
        static int n_GetSubimage (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Subimage;
        }
#pragma warning restore 0169

        static Delegate cb_setSubimage_I;
#pragma warning disable 0169
        static Delegate GetSetSubimage_IHandler ()
        {
            if (cb_setSubimage_I == null)
                cb_setSubimage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSubimage_I);
            return cb_setSubimage_I;
        }

        /// <summary>
        /// Forwards Java's int to the virtual Subimage setter.
        /// </summary>
        static void n_SetSubimage_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Subimage = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// A plain int with no managed validation: Subimage = 0 reaches setSubimage as 0, and the
        /// getter returns Java's current value.
        /// </summary>
        public virtual unsafe int Subimage {
            [global::Android.Runtime.Register ("getSubimage", "()I", "GetGetSubimageHandler")]
            get {
                const string __id = "getSubimage.()I";
                // One JNI call per read, returning the Java int.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setSubimage", "(I)V", "GetSetSubimage_IHandler")]
            set {
                const string __id = "setSubimage.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Puts the int in the single argument slot for setSubimage.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Subrange getter callback.
        /// </summary>
        static Delegate cb_getSubrange;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_GetSubrange once and reuses it.
        /// </summary>
        static Delegate GetGetSubrangeHandler ()
        {
            if (cb_getSubrange == null)
                cb_getSubrange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSubrange);
            return cb_getSubrange;
        }

        /// <summary>
        /// Java entry for getSubrange on an overriding type.
        /// </summary>
        static int n_GetSubrange (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Subrange;
        }
#pragma warning restore 0169

        static Delegate cb_setSubrange_I;
#pragma warning disable 0169
        static Delegate GetSetSubrange_IHandler ()
        {
            if (cb_setSubrange_I == null)
                cb_setSubrange_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSubrange_I);
            return cb_setSubrange_I;
        }

        /// <summary>
        /// Applies the int from Java's setSubrange through the virtual setter.
        /// </summary>
        static void n_SetSubrange_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Subrange = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// A plain int on both sides: Subrange = 1 is sent as 1, and reads return whatever Java
        /// holds.
        /// </summary>
        public virtual unsafe int Subrange {
            [global::Android.Runtime.Register ("getSubrange", "()I", "GetGetSubrangeHandler")]
            get {
                const string __id = "getSubrange.()I";
                // Reads the current int from the Java object.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setSubrange", "(I)V", "GetSetSubrange_IHandler")]
            set {
                const string __id = "setSubrange.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Stores the int for the (I)V call to setSubrange.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Texture getter callback.
        /// </summary>
        static Delegate cb_getTexture;
#pragma warning disable 0169
        /// <summary>
        /// Creates the n_GetTexture delegate on the first call and returns it after that.
        /// </summary>
        static Delegate GetGetTextureHandler ()
        {
            if (cb_getTexture == null)
                cb_getTexture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTexture);
            return cb_getTexture;
        }

        /// <summary>
        /// Entry for Java's getTexture when the managed type overrides Texture.
        /// </summary>
        static IntPtr n_GetTexture (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts the override's string into a new Java string for the return value.
            return global::Android.Runtime.JNIEnv.NewString (__this.Texture);
        }
#pragma warning restore 0169

        static Delegate cb_setTexture_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTexture_Ljava_lang_String_Handler ()
        {
            if (cb_setTexture_Ljava_lang_String_ == null)
                cb_setTexture_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTexture_Ljava_lang_String_);
            return cb_setTexture_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the String argument of Java's setTexture.
        /// </summary>
        static void n_SetTexture_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts it to .NET without taking over the caller's reference.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Texture = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-valued, with every access going through the Java object.
        /// </summary>
        public virtual unsafe string Texture {
            [global::Android.Runtime.Register ("getTexture", "()Ljava/lang/String;", "GetGetTextureHandler")]
            get {
                const string __id = "getTexture.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the returned Java string and frees its local reference.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setTexture", "(Ljava/lang/String;)V", "GetSetTexture_Ljava_lang_String_Handler")]
            set {
                const string __id = "setTexture.(Ljava/lang/String;)V";
                // Temporary Java string for the setter argument.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Released in the finally block, so the reference does not outlive the call.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Tile getter callback.
        /// </summary>
        static Delegate cb_getTile;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate named in the getTile registration on first request.
        /// </summary>
        static Delegate GetGetTileHandler ()
        {
            if (cb_getTile == null)
                cb_getTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTile);
            return cb_getTile;
        }

        /// <summary>
        /// Java entry for getTile. It asks the managed override for the string.
        /// </summary>
        static IntPtr n_GetTile (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns the result as a new Java string local reference.
            return global::Android.Runtime.JNIEnv.NewString (__this.Tile);
        }
#pragma warning restore 0169

        static Delegate cb_setTile_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTile_Ljava_lang_String_Handler ()
        {
            if (cb_setTile_Ljava_lang_String_ == null)
                cb_setTile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTile_Ljava_lang_String_);
            return cb_setTile_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives setTile's String argument from Java.
        /// </summary>
        static void n_SetTile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The .NET string built here is what the override's setter receives.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Tile = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-valued and backed only by the Java object.
        /// </summary>
        public virtual unsafe string Tile {
            [global::Android.Runtime.Register ("getTile", "()Ljava/lang/String;", "GetGetTileHandler")]
            get {
                const string __id = "getTile.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef hands the returned reference to GetString, which releases it.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setTile", "(Ljava/lang/String;)V", "GetSetTile_Ljava_lang_String_Handler")]
            set {
                const string __id = "setTile.(Ljava/lang/String;)V";
                // Builds the Java argument before the try block so the cleanup always has a valid
                // reference.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the Java argument string once setTile returns or throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Units getter callback.
        /// </summary>
        static Delegate cb_getUnits;
#pragma warning disable 0169
        /// <summary>
        /// Creates the n_GetUnits delegate once and hands out the cached instance afterwards.
        /// </summary>
        static Delegate GetGetUnitsHandler ()
        {
            if (cb_getUnits == null)
                cb_getUnits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnits);
            return cb_getUnits;
        }

        /// <summary>
        /// Returns the override's Units int to Java.
        /// </summary>
        static int n_GetUnits (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Units;
        }
#pragma warning restore 0169

        static Delegate cb_setUnits_I;
#pragma warning disable 0169
        static Delegate GetSetUnits_IHandler ()
        {
            if (cb_setUnits_I == null)
                cb_setUnits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnits_I);
            return cb_setUnits_I;
        }

        /// <summary>
        /// Passes Java's int argument to the virtual Units setter.
        /// </summary>
        static void n_SetUnits_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Units = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// The raw Java int, with no managed enum or range check in between.
        /// </summary>
        public virtual unsafe int Units {
            [global::Android.Runtime.Register ("getUnits", "()I", "GetGetUnitsHandler")]
            get {
                const string __id = "getUnits.()I";
                // Reads Java's current Units int on every access.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setUnits", "(I)V", "GetSetUnits_IHandler")]
            set {
                const string __id = "setUnits.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Writes the int into the slot for setUnits.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the Verbose getter callback.
        /// </summary>
        static Delegate cb_getVerbose;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_GetVerbose on first request and reuses it after that.
        /// </summary>
        static Delegate GetGetVerboseHandler ()
        {
            if (cb_getVerbose == null)
                cb_getVerbose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerbose);
            return cb_getVerbose;
        }

        /// <summary>
        /// Java entry for getVerbose on an overriding type. It returns the managed int.
        /// </summary>
        static int n_GetVerbose (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Verbose;
        }
#pragma warning restore 0169

        static Delegate cb_setVerbose_I;
#pragma warning disable 0169
        static Delegate GetSetVerbose_IHandler ()
        {
            if (cb_setVerbose_I == null)
                cb_setVerbose_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerbose_I);
            return cb_setVerbose_I;
        }

        /// <summary>
        /// Applies Java's int argument through the virtual Verbose setter.
        /// </summary>
        static void n_SetVerbose_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Verbose = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Int on both sides, so values other than 0 and 1 pass through unchanged, for example
        /// Verbose = 2.
        /// </summary>
        public virtual unsafe int Verbose {
            [global::Android.Runtime.Register ("getVerbose", "()I", "GetGetVerboseHandler")]
            get {
                const string __id = "getVerbose.()I";
                // One JNI call per read, returning the Java int.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register ("setVerbose", "(I)V", "GetSetVerbose_IHandler")]
            set {
                const string __id = "setVerbose.(I)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Stores the int for the (I)V call to setVerbose.
                    __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the View getter callback.
        /// </summary>
        static Delegate cb_getView;
#pragma warning disable 0169
        /// <summary>
        /// Creates the n_GetView delegate once and returns the cached instance on later calls.
        /// </summary>
        static Delegate GetGetViewHandler ()
        {
            if (cb_getView == null)
                cb_getView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetView);
            return cb_getView;
        }

        /// <summary>
        /// Entry for Java's getView when the managed type overrides View.
        /// </summary>
        static IntPtr n_GetView (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns the override's string as a new Java string local reference.
            return global::Android.Runtime.JNIEnv.NewString (__this.View);
        }
#pragma warning restore 0169

        static Delegate cb_setView_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetView_Ljava_lang_String_Handler ()
        {
            if (cb_setView_Ljava_lang_String_ == null)
                cb_setView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetView_Ljava_lang_String_);
            return cb_setView_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the String argument of Java's setView.
        /// </summary>
        static void n_SetView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Converts it to .NET, leaving the reference with the calling frame.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.View = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// The last string property, following the same pattern: convert on read, and build and
        /// free a temporary Java string on write.
        /// </summary>
        public virtual unsafe string View {
            [global::Android.Runtime.Register ("getView", "()Ljava/lang/String;", "GetGetViewHandler")]
            get {
                const string __id = "getView.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the Java result and releases its local reference.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setView", "(Ljava/lang/String;)V", "GetSetView_Ljava_lang_String_Handler")]
            set {
                const string __id = "setView.(Ljava/lang/String;)V";
                // Temporary Java string holding the new View value.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Freed after setView, including when it throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for n_Init, Java's route into a managed override of Init.
        /// </summary>
        static Delegate cb_init;
#pragma warning disable 0169
        /// <summary>
        /// Handler getter named in the init registration. It builds the delegate the first time and
        /// then reuses it.
        /// </summary>
        static Delegate GetInitHandler ()
        {
            // The delegate shape takes only the two pointers and returns nothing, matching init's
            // ()V signature.
            if (cb_init == null)
                cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Init);
            return cb_init;
        }

        /// <summary>
        /// Called from Java when init runs on an object whose managed type overrides Init.
        /// </summary>
        static void n_Init (IntPtr jnienv, IntPtr native__this)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Calls the virtual method, so the managed override runs in place of the Java body.
            __this.Init ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's no-argument init on this object, and any effect on the object's settings
        /// happens on the Java side. A managed subclass overriding Init and calling base.Init
        /// reaches Java's own init non-virtually rather than looping back through n_Init.
        /// </summary>
        [global::Android.Runtime.Register ("init", "()V", "GetInitHandler")]
        public virtual unsafe void Init ()
        {
            // The ()V signature means no arguments and no result.
            const string __id = "init.()V";
            try {
                // Passing null as the argument pointer matches the empty parameter list.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the setImageOption callback, the only member here with two arguments.
        /// </summary>
        static Delegate cb_setImageOption_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the two-string delegate on first request and returns the cached one afterwards.
        /// </summary>
        static Delegate GetSetImageOption_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            // The delegate shape carries two pointers for jnienv and this, plus one pointer for
            // each String argument.
            if (cb_setImageOption_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_setImageOption_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetImageOption_Ljava_lang_String_Ljava_lang_String_);
            return cb_setImageOption_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Java passes both strings as raw references in native_p0 and native_p1.
        /// </summary>
        static void n_SetImageOption_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Magick.ImageInfo __this = global::Java.Lang.Object.GetObject<global::Magick.ImageInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Both arguments are converted without taking over their references, which still
            // belong to the JVM frame.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Calls the virtual method, so a managed override receives the two .NET strings in the
            // order Java passed them.
            __this.SetImageOption (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends two strings to Java's setImageOption in the order given. Each is turned into a
        /// temporary Java string that is freed once the call ends.
        /// </summary>
        [global::Android.Runtime.Register ("setImageOption", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetImageOption_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void SetImageOption (string p0, string p1)
        {
            // The signature lists two String parameters, so p0 must go in slot 0 and p1 in slot 1.
            const string __id = "setImageOption.(Ljava/lang/String;Ljava/lang/String;)V";
            // Both Java strings are created before the try block, so the finally block frees two
            // references that exist.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
            try {
                // Two argument slots on the stack, one for each String parameter.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                // Slot order must follow the signature, because Java receives the first slot as
                // its first parameter.
                __args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
                // A single JNI call carries both strings to Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Both temporary strings are released whether setImageOption returned normally or
                // threw, so each call leaves no local references behind.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
            }
        }

    }
}
