// Stand-in for the JNI member access of the Android runtime, running on the in-process ObjectSpace.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle) => Handle = handle;

		public IntPtr Handle { get; }
	}

	public readonly struct JniArgumentValue
	{
		public JniArgumentValue(IntPtr handle) => Handle = handle;

		public IntPtr Handle { get; }
	}

	public sealed class JniType
	{
		internal JniType(JClass javaClass) => Class = javaClass;

		internal JClass Class { get; }
		public JniObjectReference PeerReference => new(Class.Handle);
	}

	/// <summary>Resolves a Java class by JNI name and ties it to its managed type.</summary>
	public class JniPeerMembers
	{
		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType(ObjectSpace.Class(jniPeerTypeName));
			JniPeerType.Class.ManagedType ??= managedPeerType;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods(this);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
	}

	public sealed unsafe class JniInstanceMethods
	{
		readonly JniPeerMembers members;

		internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

		/// <summary>Runs the Java constructor of that signature and returns a local reference.</summary>
		public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new(ObjectSpace.NewRef(ObjectSpace.Construct(members.JniPeerType.Class.Name, constructorSignature, Read(constructorSignature, parameters))));

		/// <summary>The constructor already ran in StartCreateInstance.</summary>
		public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
		}

		public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> new(ObjectSpace.NewRef(ObjectSpace.Invoke(members.JniPeerType.Class, Target(self), encodedMember, Read(encodedMember, parameters))));

		/// <summary>Dispatches virtually; taken as an array, since its callers pass null outside an unsafe context.</summary>
		public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue[]? parameters)
		{
			fixed (JniArgumentValue* arguments = parameters)
				return (int)ObjectSpace.Call(Target(self), encodedMember, Read(encodedMember, arguments))!;
		}

		static JObject? Target(IJavaPeerable self) => ObjectSpace.Get<JObject>(self.PeerReference.Handle);

		/// <summary>Reads one argument per parameter of the signature: a reference or an int.</summary>
		static object?[] Read(string signature, JniArgumentValue* parameters)
		{
			var values = new List<object?>();
			for (var i = signature.IndexOf('(') + 1; signature[i] != ')'; i++)
			{
				var reference = signature[i] is 'L' or '[';
				while (signature[i] == '[')
					i++;
				if (signature[i] == 'L')
					i = signature.IndexOf(';', i);
				var handle = parameters[values.Count].Handle;
				values.Add(reference ? ObjectSpace.Get<JObject>(handle) : (int)handle);
			}
			return values.ToArray();
		}
	}
}
