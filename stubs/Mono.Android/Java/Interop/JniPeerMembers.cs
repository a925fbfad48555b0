// Stands in for the Android runtime (Mono.Android / Java.Interop): the peer-members types through
// which generated bindings find the Java class of a managed type.
using Android.Runtime;

namespace Java.Interop;

public class JniPeerMembers
{
	JniType type;

	public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
	{
		JniPeerTypeName = jniPeerTypeName;
		ManagedPeerType = managedPeerType;
	}

	public string JniPeerTypeName { get; }
	public Type ManagedPeerType { get; }
	public JniType JniPeerType => type ??= new JniType (JniPeerTypeName);
}

public sealed class JniType
{
	public JniType (string classname) => PeerReference = new JniObjectReference (JNIEnv.FindClass (classname));
	public JniObjectReference PeerReference { get; }
}

public readonly struct JniObjectReference
{
	public JniObjectReference (IntPtr handle) => Handle = handle;
	public IntPtr Handle { get; }
}
