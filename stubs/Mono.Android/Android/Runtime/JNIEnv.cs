// Stands in for the Android runtime (Mono.Android): JNIEnv works over a small in-process table of
// "Java" classes, objects, references and method ids instead of a Java VM. Java-side method bodies
// are registered by the caller (RegisterMethod); a managed peer's class gets the n_* connectors that
// its interfaces' [Register] attributes name, as Android's type registration does.
using System.Reflection;

namespace Android.Runtime;

public static class JNIEnv
{
	internal class JObject { public JClass Class; public string Text; public Java.Lang.Object Peer; }

	internal class JClass : JObject
	{
		public string Name;
		public List<JClass> Interfaces = new ();
		public Dictionary<string, IntPtr> Methods = new ();
		public bool Is (JClass c) => c == this || Interfaces.Exists (i => i.Is (c));
	}

	static readonly Dictionary<string, JClass> classes = new ();
	static readonly Dictionary<Type, JClass> peerClasses = new ();
	static readonly Dictionary<IntPtr, (JObject Target, bool Global)> refs = new ();
	static readonly List<(string Sig, Delegate Body)> methods = new ();
	static long next;

	/// <summary>Live local / global references, so tests can check that references are freed.</summary>
	public static int LocalRefCount { get { lock (refs) return refs.Values.Count (r => !r.Global); } }
	public static int GlobalRefCount { get { lock (refs) return refs.Values.Count (r => r.Global); } }

	internal static JObject Deref (IntPtr handle) { lock (refs) return refs [handle].Target; }

	static IntPtr NewRef (JObject target, bool global)
	{
		if (target == null) return IntPtr.Zero;
		lock (refs) { refs [(IntPtr) (++next * 8)] = (target, global); return (IntPtr) (next * 8); }
	}

	static void DeleteRef (IntPtr handle, bool global)
	{
		if (handle == IntPtr.Zero) return;
		lock (refs) {
			if (refs [handle].Global != global)
				throw new InvalidOperationException ($"JNI ERROR: 0x{handle:x} is not a {(global ? "global" : "local")} reference");
			refs.Remove (handle);
		}
	}

	static JClass Class (string name)
	{
		lock (classes) {
			if (!classes.TryGetValue (name, out var c))
				classes [name] = c = new JClass { Name = name };
			return c;
		}
	}

	/// <summary>Every class exists once named (the class path); returns a global reference.</summary>
	public static IntPtr FindClass (string name) => NewRef (Class (name), true);

	/// <summary>Java side: declares a class and the interfaces it implements.</summary>
	public static IntPtr DefineClass (string name, params string [] interfaces)
	{
		var c = Class (name);
		c.Interfaces.AddRange (interfaces.Select (Class));
		return NewRef (c, true);
	}

	/// <summary>Java side: the body of a method, called as (IntPtr jnienv, IntPtr this, args...):
	/// an IntPtr for each reference argument, an int for each int.</summary>
	public static void RegisterMethod (IntPtr klass, string name, string signature, Delegate body) =>
		Register ((JClass) Deref (klass), name, signature, body);

	static void Register (JClass c, string name, string signature, Delegate body)
	{
		lock (methods) {
			methods.Add ((signature, body));
			c.Methods [name + signature] = methods.Count;
		}
	}

	public static IntPtr AllocObject (IntPtr klass) => NewRef (new JObject { Class = (JClass) Deref (klass) }, false);

	/// <summary>A new Java object of the class standing for a managed type (local reference).</summary>
	internal static IntPtr AllocPeer (Type type)
	{
		lock (peerClasses) {
			if (!peerClasses.TryGetValue (type, out var c)) {
				peerClasses [type] = c = Class (type.GetCustomAttribute<RegisterAttribute> ()?.Name ?? type.FullName.Replace ('.', '/'));
				foreach (var i in type.GetInterfaces ()) {
					if (i.GetCustomAttribute<RegisterAttribute> () is not { } ir)
						continue;
					c.Interfaces.Add (Class (ir.Name));
					foreach (var m in i.GetMethods ()) {
						if (m.GetCustomAttribute<RegisterAttribute> () is not { Connector: { } connector } mr)
							continue;
						// "GetXxxHandler:Namespace.Invoker, Assembly": the static method returning the n_* delegate.
						var parts = connector.Split (':', 2);
						var owner = parts.Length > 1 ? Type.GetType (parts [1]) : i;
						if (owner?.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (null, null) is Delegate d)
							Register (c, mr.Name, mr.Signature, d);
					}
				}
			}
			return NewRef (new JObject { Class = c }, false);
		}
	}

	public static IntPtr NewGlobalRef (IntPtr handle) => handle == IntPtr.Zero ? IntPtr.Zero : NewRef (Deref (handle), true);
	public static void DeleteLocalRef (IntPtr handle) => DeleteRef (handle, false);
	public static void DeleteGlobalRef (IntPtr handle) => DeleteRef (handle, true);

	internal static void Release (IntPtr handle, JniHandleOwnership transfer)
	{
		if (transfer == JniHandleOwnership.TransferLocalRef) DeleteLocalRef (handle);
		else if (transfer == JniHandleOwnership.TransferGlobalRef) DeleteGlobalRef (handle);
	}

	public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : NewRef (new JObject { Class = Class ("java/lang/String"), Text = text }, false);

	public static string GetString (IntPtr handle, JniHandleOwnership transfer)
	{
		if (handle == IntPtr.Zero) return null;
		string text = Deref (handle).Text;
		Release (handle, transfer);
		return text;
	}

	public static IntPtr GetObjectClass (IntPtr handle) => NewRef (Deref (handle).Class, false);
	public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => Deref (handle).Class.Is ((JClass) Deref (klass));
	public static string GetClassNameFromInstance (IntPtr handle) => Deref (handle).Class.Name.Replace ('/', '.');

	public static IntPtr GetMethodID (IntPtr klass, string name, string signature)
	{
		var c = (JClass) Deref (klass);
		lock (methods)
			return c.Methods.TryGetValue (name + signature, out var id) ? id
				: throw new MissingMethodException ($"no method {name}{signature} in class {c.Name}");
	}

	public static unsafe void CallVoidMethod (IntPtr handle, IntPtr method, JValue* args)
	{
		(string sig, Delegate body) m;
		lock (methods) m = methods [(int) method - 1];
		var call = new List<object> { IntPtr.Zero, handle };
		for (int i = 1, n = 0; m.sig [i] != ')'; i++, n++) {
			if (m.sig [i] == 'L') {
				call.Add (args [n].l);
				i = m.sig.IndexOf (';', i);
			} else
				call.Add (args [n].i);
		}
		m.body.Method.Invoke (m.body.Target, BindingFlags.DoNotWrapExceptions, null, call.ToArray (), null);
	}

	public static unsafe void CallVoidMethod (IntPtr handle, IntPtr method, params JValue [] args)
	{
		fixed (JValue* p = args)
			CallVoidMethod (handle, method, p);
	}
}
