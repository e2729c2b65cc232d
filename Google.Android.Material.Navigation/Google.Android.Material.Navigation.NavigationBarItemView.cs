/*
 * Exposes the abstract Java navigation bar item view to managed code. One static JniPeerMembers,
 * built from the JNI class name, answers the peer-members, threshold-class and threshold-type
 * overrides, so every instance resolves members against that class. The handle constructor lets
 * the runtime wrap an existing Java object, and the layout-id property is tied to the Java getter
 * by its Register attribute.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Google.Android.Material.Navigation
{
	/// <summary>
	/// Binds the abstract Java item view; a Java subclass without a managed type is wrapped in
	/// NavigationBarItemViewInvoker.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/google/android/material/navigation/NavigationBarItemView", DoNotGenerateAcw=true)]
	public abstract class NavigationBarItemView : global::Java.Lang.Object {
		/// <summary>
		/// Built when the type is first touched, so the Java class must already be defined by then.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/material/navigation/NavigationBarItemView", typeof (NavigationBarItemView));

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected NavigationBarItemView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected abstract int ItemLayoutResId {
			[global::Android.Runtime.Register ("getItemLayoutResId", "()I", "GetGetItemLayoutResIdHandler")] get;
		}
	}
}
