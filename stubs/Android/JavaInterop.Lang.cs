// Stand-in for Java.Lang.Object and Java.IO.ISerializable from Mono.Android, as the Magick binding
// and the Android stand-ins beside this file use them.
// Why: there is no Java VM here, so an Object is a plain managed object whose Handle stays zero (only a
// Java VM hands out references); finding the peer of a non-zero handle throws NotSupportedException.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		public Object ()
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		/// <summary>The JNI reference of the Java instance; zero when none is bound.</summary>
		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => handle = value;

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) => handle = IntPtr.Zero;

		/// <summary>The managed peer of a Java instance: null for a zero handle, as on Android.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
			=> handle == IntPtr.Zero ? null : throw NoJavaVM.For ("peer of " + typeof (T).FullName);

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
			=> GetObject<T> (handle, transfer);
	}
}

namespace Java.IO
{
	[Register ("java/io/Serializable")]
	public interface ISerializable
	{
	}
}
