// Stand-in for Java.Lang of the Android runtime: managed peers of the Java objects in ObjectSpace.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>Managed peer of one Java object; each Java object has at most one peer.</summary>
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

		/// <summary>Gives a managed subclass a Java object of its own class.</summary>
		public Object() => SetHandle(ObjectSpace.NewRef(new JObject(ObjectSpace.ManagedClass(GetType()))), JniHandleOwnership.TransferLocalRef);

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new(Handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>Binds this peer to the object through a global reference of its own.</summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			var target = ObjectSpace.Get<JObject>(value)!;
			Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : ObjectSpace.NewRef(target);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				ObjectSpace.Release(value);
			target.Peer = this;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			ObjectSpace.Get<JObject>(Handle)!.Peer = null;
			ObjectSpace.Release(Handle);
			Handle = IntPtr.Zero;
		}

		public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T>(handle, transfer);

		/// <summary>The existing peer, or else a new one made through the peer type's (IntPtr, JniHandleOwnership) constructor.</summary>
		public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			var target = ObjectSpace.Get<JObject>(handle);
			if (target == null)
				return null;
			if (target.Peer != null)
			{
				if (transfer != JniHandleOwnership.DoNotTransfer)
					ObjectSpace.Release(handle);
				return (T)(object)target.Peer;
			}
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
			return (T)Activator.CreateInstance(PeerType(target.Class, typeof(T)), flags, null, new object[] { handle, transfer }, null)!;
		}

		/// <summary>
		/// The managed type registered for the object's Java class or a super class when it fits;
		/// else an interface's invoker from its Register attribute, an abstract class's T + "Invoker", or T.
		/// </summary>
		static Type PeerType(JClass javaClass, Type wanted)
		{
			for (JClass? type = javaClass; type != null; type = type.Super)
				if (type.ManagedType is { IsAbstract: false } managed && wanted.IsAssignableFrom(managed))
					return managed;
			if (wanted.IsInterface)
				return wanted.Assembly.GetType(wanted.GetCustomAttribute<RegisterAttribute>()!.Connector!.Replace('/', '+'), true)!;
			return wanted.IsAbstract ? wanted.Assembly.GetType(wanted.FullName + "Invoker", true)! : wanted;
		}
	}

	[Register("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		public Integer(int value) : base(ObjectSpace.NewObject("java/lang/Integer", value), JniHandleOwnership.TransferLocalRef)
		{
		}

		internal Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public int IntValue() => (int)ObjectSpace.Call(ObjectSpace.Get<JObject>(Handle), "intValue.()I")!;
	}
}
