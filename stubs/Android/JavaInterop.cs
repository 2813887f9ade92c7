// Stand-in for the Java.Interop types that the Magick binding calls: JniPeerMembers with its
// method and field accessors, JniArgumentValue, JniObjectReference, JniType and TypeManager.
// Why: the binding is compiled for .NET here, where there is no Java VM; every call into Java throws
// NotSupportedException ("no Java VM: <class>.<member signature>").
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	/// <summary>The one failure of every call that needs a Java VM.</summary>
	static class NoJavaVM
	{
		internal static NotSupportedException For (string what) => new NotSupportedException ("no Java VM: " + what);
	}

	/// <summary>One argument of a JNI call, as a 64-bit slot.</summary>
	public struct JniArgumentValue
	{
		internal readonly long Value;

		public JniArgumentValue (bool value) => Value = value ? 1 : 0;
		public JniArgumentValue (int value) => Value = value;
		public JniArgumentValue (double value) => Value = BitConverter.DoubleToInt64Bits (value);
		public JniArgumentValue (IntPtr value) => Value = (long) value;
	}

	/// <summary>A JNI reference; only a Java VM hands out non-zero ones.</summary>
	public struct JniObjectReference
	{
		public IntPtr Handle { get; }
	}

	/// <summary>A loaded Java class; none can be loaded here.</summary>
	public sealed class JniType
	{
		JniType ()
		{
		}

		public JniObjectReference PeerReference { get; }
	}

	/// <summary>The Java class a binding class is for, and the calls it makes on it.</summary>
	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => throw NoJavaVM.For ("FindClass " + JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }

		Exception NoVM (string id) => NoJavaVM.For (JniPeerTypeName + "." + id);

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => throw members.NoVM ("<init>" + constructorSignature);
			public void FinishCreateInstance (string constructorSignature, Java.Lang.Object self, JniArgumentValue* parameters) => throw members.NoVM ("<init>" + constructorSignature);
			public void InvokeVirtualVoidMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => throw members.NoVM (encodedMember);
			public bool InvokeVirtualBooleanMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => throw members.NoVM (encodedMember);
			public int InvokeVirtualInt32Method (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => throw members.NoVM (encodedMember);
			public double InvokeVirtualDoubleMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => throw members.NoVM (encodedMember);
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) => throw members.NoVM (encodedMember);
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members) => this.members = members;

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => throw members.NoVM (encodedMember);
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;

			internal JniInstanceFields (JniPeerMembers members) => this.members = members;

			public int GetInt32Value (string encodedMember, Java.Lang.Object self) => throw members.NoVM (encodedMember);
			public void SetValue (string encodedMember, Java.Lang.Object self, int value) => throw members.NoVM (encodedMember);
		}
	}

	/// <summary>Maps Java type names to managed ones for the packages a binding assembly registers.</summary>
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packageLookups = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (packageLookups)
				for (int i = 0; i < packages.Length; i++)
					packageLookups [packages [i]] = lookups [i];
		}

		/// <summary>Each mapping reads "java/type/Name:Managed.Type, Assembly"; null when javaType has none.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var mapping in mappings)
				if (mapping.Length > javaType.Length && mapping [javaType.Length] == ':' && mapping.StartsWith (javaType, StringComparison.Ordinal))
					return mapping.Substring (javaType.Length + 1);
			return null;
		}
	}
}
