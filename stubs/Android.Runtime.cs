// Stand-in for Android.Runtime of the Android runtime: the attribute, handle ownership, JNI calls
// and Java set wrapper that the bindings use, all working on the in-process ObjectSpace.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	/// <summary>Names the Java type or member a managed one binds; Connector names the invoker or handler.</summary>
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) => Name = name;

		public RegisterAttribute(string name, string signature, string connector) : this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public sealed class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper
	{
		/// <summary>The stand-in hands the callback on as it is.</summary>
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public static class JNIEnv
	{
		public static IntPtr NewArray(int[]? array) => array == null ? IntPtr.Zero : ObjectSpace.NewObject("[I", array.Clone());

		public static void CopyArray(IntPtr src, int[] dest) => ((int[])Instance(src).Value!).CopyTo(dest, 0);

		public static void DeleteLocalRef(IntPtr jobject) => ObjectSpace.Release(jobject);

		public static void DeleteGlobalRef(IntPtr jobject) => ObjectSpace.Release(jobject);

		public static IntPtr NewGlobalRef(IntPtr jobject) => ObjectSpace.NewRef(ObjectSpace.Get<object>(jobject));

		public static IntPtr GetObjectClass(IntPtr jobject) => ObjectSpace.NewRef(Instance(jobject).Class);

		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => Instance(obj).Class.Is(ObjectSpace.Get<JClass>(clazz)!);

		public static string GetClassNameFromInstance(IntPtr jobject) => Instance(jobject).Class.Name.Replace('/', '.');

		/// <summary>The method id is a reference to the "name.signature" key, which must name a member.</summary>
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
		{
			var key = name + "." + signature;
			ObjectSpace.Get<JClass>(kls)!.Find(key);
			return ObjectSpace.NewRef(key);
		}

		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)ObjectSpace.Call(Instance(jobject), ObjectSpace.Get<string>(jmethod)!)!;

		static JObject Instance(IntPtr jobject) => ObjectSpace.Get<JObject>(jobject) ?? throw new NullReferenceException("Null Java object reference");
	}

	/// <summary>Managed view of a Java java/util/HashSet.</summary>
	public class JavaSet : Java.Lang.Object
	{
		public JavaSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		protected HashSet<JObject?> Items => (HashSet<JObject?>)ObjectSpace.Get<JObject>(Handle)!.Value!;

		/// <summary>Makes a Java hash set: a Java.Lang.Object element is its Java object, an int a java/lang/Integer.</summary>
		public static IntPtr ToLocalJniHandle(IEnumerable? items)
			=> items == null ? IntPtr.Zero : ObjectSpace.NewRef(JavaSide.HashSet(items.Cast<object?>().Select(ToJava)));

		protected static JObject? ToJava(object? item) => item switch
		{
			null => null,
			Java.Lang.Object peer => ObjectSpace.Get<JObject>(peer.Handle),
			int value => JavaSide.Integer(value),
			_ => throw new ArgumentException($"{item.GetType()} has no Java form"),
		};
	}

	/// <summary>A Java set seen as an ICollection whose elements are the Java elements' peers.</summary>
	public class JavaSet<T> : JavaSet, ICollection<T> where T : class, IJavaObject
	{
		public JavaSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public static ICollection<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
			=> handle == IntPtr.Zero ? null : new JavaSet<T>(handle, transfer);

		public int Count => Items.Count;
		public bool IsReadOnly => false;

		public void Add(T item) => Items.Add(ToJava(item));
		public void Clear() => Items.Clear();
		public bool Contains(T item) => Items.Contains(ToJava(item));
		public bool Remove(T item) => Items.Remove(ToJava(item));

		public void CopyTo(T[] array, int arrayIndex)
		{
			foreach (var item in this)
				array[arrayIndex++] = item;
		}

		public IEnumerator<T> GetEnumerator()
		{
			foreach (var element in Items.ToList())
				yield return GetObject<T>(ObjectSpace.NewRef(element), JniHandleOwnership.TransferLocalRef)!;
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
