// Stands in for the Android runtime (Mono.Android): Java.Lang.Object, the managed peer of a Java
// object in the JNIEnv stand-in's table. Constructed without a handle, it makes its own Java object.
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang;

[Register ("java/lang/Object", DoNotGenerateAcw = true)]
public class Object : IJavaObject
{
	static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

	public Object () : this (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

	/// <summary>Keeps its own global reference and, per <paramref name="transfer"/>, frees the given one.</summary>
	public Object (IntPtr handle, JniHandleOwnership transfer)
	{
		if (handle == IntPtr.Zero) {
			handle = JNIEnv.AllocPeer (GetType ());
			transfer = JniHandleOwnership.TransferLocalRef;
		}
		Handle = JNIEnv.NewGlobalRef (handle);
		JNIEnv.Release (handle, transfer);
		JNIEnv.Deref (Handle).Peer ??= this;
	}

	public IntPtr Handle { get; private set; }

	public virtual JniPeerMembers JniPeerMembers => _members;
	protected virtual IntPtr ThresholdClass => IntPtr.Zero;
	protected virtual System.Type ThresholdType => GetType ();

	public void Dispose ()
	{
		if (Handle == IntPtr.Zero) return;
		Dispose (true);
		var target = JNIEnv.Deref (Handle);
		if (target.Peer == this) target.Peer = null;
		JNIEnv.DeleteGlobalRef (Handle);
		Handle = IntPtr.Zero;
	}

	/// <summary>Where a subclass frees what it holds besides its handle; the handle is freed after it.</summary>
	protected virtual void Dispose (bool disposing) { }

	public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
		GetObject<T> (handle, transfer);

	/// <summary>The registered peer if it is a <typeparamref name="T"/>; else a new wrapper: for an
	/// interface, the invoker its [Register] names.</summary>
	public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
	{
		if (handle == IntPtr.Zero) return null;
		if (JNIEnv.Deref (handle).Peer is T peer) {
			JNIEnv.Release (handle, transfer);
			return peer;
		}
		var type = typeof (T);
		if (type.IsInterface)
			type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector, true);
		return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions,
			null, new object [] { handle, transfer }, null);
	}
}
