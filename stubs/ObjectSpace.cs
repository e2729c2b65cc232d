// Stand-in for the Java VM under the Android runtime: an in-process object space in which a handle
// (IntPtr) names a local or global reference to a Java object or class. Classes are known by JNI
// name and hold their constructors and methods as C# delegates keyed by "name.signature".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>A Java object: its class, its state and the managed peer bound to it.</summary>
	public sealed class JObject
	{
		public JObject(JClass type, object? value = null)
		{
			Class = type;
			Value = value;
		}

		public JClass Class { get; }
		public object? Value { get; set; }
		internal Java.Lang.Object? Peer { get; set; }

		/// <summary>java/lang/Integer compares by value, as Integer.equals does; others by identity.</summary>
		public override bool Equals(object? obj) => ReferenceEquals(this, obj)
			|| (Class.Name == "java/lang/Integer" && obj is JObject other && other.Class == Class && Equals(Value, other.Value));

		public override int GetHashCode() => Class.Name == "java/lang/Integer" ? Value!.GetHashCode() : base.GetHashCode();
	}

	/// <summary>A Java class or interface; a member whose body is null is abstract.</summary>
	public sealed class JClass
	{
		readonly Dictionary<string, Func<JObject, object?[], object?>?> members;

		internal JClass(string name, JClass? super, JClass[] interfaces, IEnumerable<(string Key, Func<JObject, object?[], object?>? Body)> members)
		{
			Name = name;
			Super = super;
			Interfaces = interfaces;
			this.members = members.ToDictionary(member => member.Key, member => member.Body);
			Handle = ObjectSpace.NewRef(this);
		}

		public string Name { get; }
		public JClass? Super { get; }
		public JClass[] Interfaces { get; }
		internal IntPtr Handle { get; }
		internal Type? ManagedType { get; set; }

		public bool Is(JClass other) => other == this || (Super?.Is(other) ?? false) || Interfaces.Any(type => type.Is(other));

		bool Declares(string key) => members.ContainsKey(key) || (Super?.Declares(key) ?? false) || Interfaces.Any(type => type.Declares(key));

		/// <summary>Dispatches from this class up its super classes; null when the member is only abstract.</summary>
		internal Func<JObject, object?[], object?>? Find(string key)
		{
			for (JClass? type = this; type != null; type = type.Super)
				if (type.members.TryGetValue(key, out var body) && body != null)
					return body;
			return Declares(key) ? null : throw new MissingMethodException($"Java class {Name} has no member {key}");
		}
	}

	public static class ObjectSpace
	{
		static readonly ConcurrentDictionary<IntPtr, object> references = new();
		static readonly ConcurrentDictionary<string, JClass> classes = new();
		static long lastHandle = 0x1000;

		static ObjectSpace() => JavaSide.Define();

		/// <summary>Defines a Java class, as Java code in the app would, replacing one of the same name.</summary>
		public static JClass DefineClass(string name, string? super, string[] interfaces, params (string Key, Func<JObject, object?[], object?>? Body)[] members)
			=> classes[name] = new JClass(name, super == null ? null : Class(super), interfaces.Select(Class).ToArray(), members);

		public static JClass Class(string name) => classes.TryGetValue(name, out var type) ? type : throw new TypeLoadException($"No Java class {name}");

		/// <summary>Creates an instance of a Java class and returns a local reference to it.</summary>
		public static IntPtr NewObject(string className, object? value = null) => NewRef(new JObject(Class(className), value));

		internal static JObject Construct(string className, string signature, params object?[] args)
		{
			var instance = new JObject(Class(className));
			Invoke(instance.Class, instance, signature, args);
			return instance;
		}

		/// <summary>Calls a member virtually, from the object's own class.</summary>
		public static object? Call(JObject? self, string key, params object?[] args) => Invoke(self?.Class, self, key, args);

		internal static object? Invoke(JClass? from, JObject? self, string key, object?[] args)
		{
			if (self == null)
				throw new NullReferenceException($"Attempt to invoke {key} on a null object reference");
			var body = from!.Find(key) ?? throw new MissingMethodException($"Abstract method {key} called on {self.Class.Name}");
			return body(self, args);
		}

		internal static IntPtr NewRef(object? target)
		{
			if (target == null)
				return IntPtr.Zero;
			var handle = (IntPtr)Interlocked.Increment(ref lastHandle);
			references[handle] = target;
			return handle;
		}

		internal static void Release(IntPtr handle) => references.TryRemove(handle, out _);

		internal static T? Get<T>(IntPtr handle) where T : class
			=> handle == IntPtr.Zero ? null
			: references.TryGetValue(handle, out var target) && target is T typed ? typed
			: throw new ArgumentException($"0x{handle:x} is no live reference to a {typeof(T).Name}");

		/// <summary>
		/// The Java class of a managed type: its Register name, or for a managed subclass a class of
		/// its own whose Java interfaces and methods come from the Register attributes of the managed
		/// interfaces it implements.
		/// </summary>
		internal static JClass ManagedClass(Type type)
		{
			var name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? type.FullName!.Replace('.', '/').Replace('+', '$');
			if (!classes.TryGetValue(name, out var javaClass))
			{
				var interfaces = new List<string>();
				var members = new List<(string, Func<JObject, object?[], object?>?)>();
				foreach (var managedInterface in type.GetInterfaces())
				{
					if (managedInterface.GetCustomAttribute<RegisterAttribute>() is not { } register)
						continue;
					interfaces.Add(register.Name);
					foreach (var method in managedInterface.GetMethods())
						if (method.GetCustomAttribute<RegisterAttribute>() is { Connector: { } connector } member && connector.Contains(':'))
						{
							var handler = new Lazy<Delegate>(() => Handler(connector));
							members.Add((member.Name + "." + member.Signature, (self, args) => CallHandler(handler.Value, self)));
						}
				}
				javaClass = DefineClass(name, ManagedClass(type.BaseType!).Name, interfaces.ToArray(), members.ToArray());
			}
			javaClass.ManagedType ??= type;
			return javaClass;
		}

		/// <summary>Resolves "Handler:Type, Assembly" ('/' marks a nested type) to the callback its static handler gives.</summary>
		static Delegate Handler(string connector)
		{
			var parts = connector.Split(':', 2);
			var handlerType = Type.GetType(parts[1].Replace('/', '+'), true)!;
			return (Delegate)handlerType.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!.Invoke(null, null)!;
		}

		static object? CallHandler(Delegate handler, JObject self)
		{
			var handle = NewRef(self);
			try
			{
				return handler.DynamicInvoke(IntPtr.Zero, handle);
			}
			finally
			{
				Release(handle);
			}
		}
	}
}
