/*
 * Wraps an existing Java NavigationBarItemView handle in a concrete managed type. Its one override
 * forwards the item layout resource query to the Java object through JNI.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Google.Android.Material.Navigation
{
	[global::Android.Runtime.RegisterAttribute ("com/google/android/material/navigation/NavigationBarItemView", DoNotGenerateAcw=true)]
	internal class NavigationBarItemViewInvoker : global::Google.Android.Material.Navigation.NavigationBarItemView {
		/// <summary>
		/// One member table per type, keyed to the Java class name and shared by all instances;
		/// both JniPeerMembers and ThresholdType read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/material/navigation/NavigationBarItemView", typeof (NavigationBarItemViewInvoker));
		
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing JNI reference; transfer tells the base class how ownership of that
		/// handle is handled.
		/// </summary>
		public NavigationBarItemViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.material.navigation']/class[@name='NavigationBarItemView']/method[@name='getItemLayoutResId' and count(parameter)=0]"
		protected override int ItemLayoutResId {
			[global::Android.Runtime.Register ("getItemLayoutResId", "()I", "GetGetItemLayoutResIdHandler")]
			get {
				// Calls the Java getItemLayoutResId with no arguments, so the Java object's own
				// implementation supplies the value.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getItemLayoutResId.()I", this, null);
			}
		}
		
	}
}
