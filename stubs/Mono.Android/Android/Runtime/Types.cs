// Stands in for the Android runtime (Mono.Android): the Android.Runtime types that generated
// bindings use (JValue, JniHandleOwnership, RegisterAttribute, JNINativeWrapper, XAPeerMembers, IJavaObject).
using System.Runtime.InteropServices;

namespace Android.Runtime;

/// <summary>One JNI argument (the jvalue union); only the kinds the bindings pass.</summary>
[StructLayout (LayoutKind.Explicit)]
public struct JValue
{
	[FieldOffset (0)] internal int i;
	[FieldOffset (0)] internal IntPtr l;

	public JValue (int value) { this = default; i = value; }
	public JValue (IntPtr value) { this = default; l = value; }
}

public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
public sealed class RegisterAttribute : Attribute
{
	public RegisterAttribute (string name) => Name = name;
	public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
	public string Name { get; }
	public string Signature { get; set; }
	/// <summary>Interfaces: the invoker type; methods: "GetXxxHandler:InvokerType, Assembly".</summary>
	public string Connector { get; set; }
	public bool DoNotGenerateAcw { get; set; }
}

public static class JNINativeWrapper
{
	public static Delegate CreateDelegate (Delegate dlg) => dlg;
}

public class XAPeerMembers : Java.Interop.JniPeerMembers
{
	public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
}

public interface IJavaObject : IDisposable
{
	IntPtr Handle { get; }
}
