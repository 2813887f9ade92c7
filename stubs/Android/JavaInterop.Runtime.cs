// Stand-in for the Android.Runtime part of Mono.Android that the Magick binding calls:
// the [Register] attribute, handle ownership, JNIEnv, JNINativeWrapper and XAPeerMembers.
// Why: the binding is compiled for .NET here, where there is no Java VM; every member that would
// need one throws NotSupportedException ("no Java VM: ...").
using System;
using Java.Interop;

namespace Android.Runtime
{
	/// <summary>Names the Java class, method or field a managed member binds to.</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor |
		AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
		}

		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>Who releases a JNI reference handed to a wrapper.</summary>
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	/// <summary>JNI calls; each one needs a Java VM.</summary>
	public static class JNIEnv
	{
		public static IntPtr NewString (string text) => throw NoJavaVM.For ("NewString");
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => throw NoJavaVM.For ("GetString");
		public static IntPtr NewArray<T> (T[] array) => throw NoJavaVM.For ("NewArray");
		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType) => throw NoJavaVM.For ("GetArray");
		public static void CopyArray (IntPtr src, Array dest) => throw NoJavaVM.For ("CopyArray");
		public static void CopyArray (Array src, IntPtr dest) => throw NoJavaVM.For ("CopyArray");
		public static IntPtr ToLocalJniHandle (Java.Lang.Object value) => throw NoJavaVM.For ("NewLocalRef");
		public static void DeleteLocalRef (IntPtr handle) => throw NoJavaVM.For ("DeleteLocalRef");
		public static IntPtr NewGlobalRef (IntPtr handle) => throw NoJavaVM.For ("NewGlobalRef");
		public static void DeleteGlobalRef (IntPtr handle) => throw NoJavaVM.For ("DeleteGlobalRef");
		public static IntPtr GetObjectClass (IntPtr handle) => throw NoJavaVM.For ("GetObjectClass");
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => throw NoJavaVM.For ("IsInstanceOf");
		public static string GetClassNameFromInstance (IntPtr handle) => throw NoJavaVM.For ("GetClassNameFromInstance");
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// On Android this guards a native callback so a managed exception does not cross into Java.
		/// Without a Java VM nothing calls back, so the delegate is returned as it is.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg ?? throw new ArgumentNullException (nameof (dlg));
	}

	/// <summary>The peer members a binding class declares for its Java class.</summary>
	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}
}
