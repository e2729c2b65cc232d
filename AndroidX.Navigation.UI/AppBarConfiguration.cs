/*
 * Exposes a Java app-bar configuration object, its builder and its navigate-up listener interface
 * to managed code by forwarding each call through JNI. Each wrapper type keeps one static
 * JniPeerMembers that resolves its Java class, and looks up constructors and methods by exact
 * name-and-signature strings. Constructors build an argument array on the stack, start creating
 * the Java instance, bind the returned reference to this peer and then finish creation. Getters
 * and builder setters call the Java method non-virtually and wrap whatever reference comes back,
 * so setter calls can be chained before Build. The nested invoker lets managed code call Java
 * listeners, and its static callback lets Java call managed listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Java.Interop;
using Android.Runtime;
using Android.Views;
using AndroidX.CustomView.Widget;
using AndroidX.DrawerLayout.Widget;
using Kotlin.Jvm.Internal;
using Java.Lang;

namespace AndroidX.Navigation.UI
{
	/// <summary>
	/// Ties this class to the named Java class; DoNotGenerateAcw means no Java callable wrapper is
	/// emitted, because the Java class already exists.
	/// </summary>
	[Register("androidx/navigation/ui/AppBarConfiguration", DoNotGenerateAcw = true)]
	public sealed class AppBarConfiguration : Java.Lang.Object
	{
		/// <summary>
		/// Shared by all instances; every lookup below is keyed by a JNI signature string that must
		/// match the Java declaration exactly, or the lookup fails on first use.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("androidx/navigation/ui/AppBarConfiguration", typeof(AppBarConfiguration));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member cache on each access.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Both threshold values come from the shared cache and tell the base object which Java
		/// class and managed type this peer binds.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected override System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference, as GetObject does in the getters
		/// below; transfer says whether this peer takes ownership of the handle.
		/// </summary>
		internal AppBarConfiguration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		#region AppBarConfiguration(Set<Integer?> topLevelDestinationIds, Openable? openableLayout, OnNavigateUpListener? fallbackOnNavigateUpListener, DefaultConstructorMarker? defaultConstructorMarker)

		/// <summary>
		/// Arguments map in order to the Java Set, Openable, OnNavigateUpListener and
		/// DefaultConstructorMarker parameters; any null argument is passed to Java as a null
		/// reference.
		/// </summary>
		[Register(".ctor", "(Ljava/util/Set;Landroidx/customview/widget/Openable;Landroidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe AppBarConfiguration(ICollection? p0, AndroidX.CustomView.Widget.IOpenable? p1, AppBarConfiguration.IOnNavigateUpListener? p2, DefaultConstructorMarker? p3) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Produces a local JNI reference to a java.util.Set built from p0; this method owns
			// that reference and releases it in finally.
			var native_p0 = JavaSet.ToLocalJniHandle(p0);
			try
			{
				// The array lives on the stack only for this call, and its slots must follow the
				// signature order exactly.
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_p0);
				// The cast throws InvalidCastException for an implementation that does not derive
				// from Java.Lang.Object.
				__args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				__args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
				__args[3] = new JniArgumentValue((p3 == null) ? IntPtr.Zero : p3.Handle);
				// When GetType() is a managed subclass the Java object is only allocated here and
				// its constructor runs in FinishCreateInstance, so the handle is bound between the
				// two steps.
				var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/util/Set;Landroidx/customview/widget/Openable;Landroidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
				// TransferLocalRef hands the local reference to this peer, which keeps its own
				// reference from then on.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Ljava/util/Set;Landroidx/customview/widget/Openable;Landroidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			}
			finally
			{
				// Runs whether creation succeeded or threw, so the set's local reference never
				// outlives this call.
				JNIEnv.DeleteLocalRef(native_p0);
				// Keeps each managed argument reachable until the JNI calls finish, because only
				// their raw handles were passed and a finalizer could otherwise release them
				// mid-call.
				GC.KeepAlive(p0);
				GC.KeepAlive(p1);
				GC.KeepAlive(p2);
				GC.KeepAlive(p3);
			}
		}

		#endregion

		#region DrawerLayout

		/// <summary>
		/// Calls getDrawerLayout non-virtually; GetObject returns null when Java returns a null
		/// reference.
		/// </summary>
		public unsafe AndroidX.DrawerLayout.Widget.DrawerLayout? DrawerLayout
		{
			[Register("getDrawerLayout", "()Landroidx/drawerlayout/widget/DrawerLayout;", "")]
			get
			{
				const string __id = "getDrawerLayout.()Landroidx/drawerlayout/widget/DrawerLayout;";
				// No argument array is passed because the Java getter takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
				return global::Java.Lang.Object.GetObject<AndroidX.DrawerLayout.Widget.DrawerLayout>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		#endregion

		#region FallbackOnNavigateUpListener

		/// <summary>
		/// When the Java listener has no managed peer, the runtime wraps it in
		/// IOnNavigateUpListenerInvoker, as named in the interface's Register attribute.
		/// </summary>
		public unsafe AppBarConfiguration.IOnNavigateUpListener? FallbackOnNavigateUpListener
		{
			[Register("getFallbackOnNavigateUpListener", "()Landroidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener;", "")]
			get
			{
				const string __id = "getFallbackOnNavigateUpListener.()Landroidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
				return global::Java.Lang.Object.GetObject<AppBarConfiguration.IOnNavigateUpListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		#endregion

		#region OpenableLayout

		public unsafe AndroidX.CustomView.Widget.IOpenable? OpenableLayout
		{
			[Register("getOpenableLayout", "()Landroidx/customview/widget/Openable;", "")]
			get
			{
				const string __id = "getOpenableLayout.()Landroidx/customview/widget/Openable;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
				return global::Java.Lang.Object.GetObject<AndroidX.CustomView.Widget.IOpenable>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		#endregion

		#region TopLevelDestinations

		/// <summary>
		/// The Java Set is wrapped as an ICollection of Java Integer objects, so elements are boxed
		/// Java integers rather than int values.
		/// </summary>
		public unsafe ICollection<Integer>? TopLevelDestinations
		{
			[Register("getTopLevelDestinations", "()Ljava/util/Set;", "")]
			get
			{
				const string __id = "getTopLevelDestinations.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
				return JavaSet<Integer>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		#endregion

		#region AppBarConfiguration.Builder

		/// <summary>
		/// Collects settings in a Java builder object; this wrapper only forwards calls, and all
		/// builder state stays on the Java side.
		/// </summary>
		[Register("androidx/navigation/ui/AppBarConfiguration$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			private static readonly JniPeerMembers _members = new XAPeerMembers("androidx/navigation/ui/AppBarConfiguration$Builder", typeof(AppBarConfiguration.Builder));

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers => _members;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			protected override System.Type ThresholdType => _members.ManagedPeerType;

			internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			#region Builder(Menu p0)

			/// <summary>
			/// A null menu is passed to Java as a null reference rather than rejected here.
			/// </summary>
			[Register(".ctor", "(Landroid/view/Menu;)V", "")]
			public unsafe Builder(IMenu? p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/view/Menu;)V", GetType(), __args);
					SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("(Landroid/view/Menu;)V", this, __args);
				}
				finally
				{
					GC.KeepAlive(p0);
				}
			}

			#endregion

			#region Builder(NavGraph p0)

			[Register(".ctor", "(Landroidx/navigation/NavGraph;)V", "")]
			public unsafe Builder(NavGraph p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
					var __r = _members.InstanceMethods.StartCreateInstance("(Landroidx/navigation/NavGraph;)V", GetType(), __args);
					SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("(Landroidx/navigation/NavGraph;)V", this, __args);
				}
				finally
				{
					GC.KeepAlive(p0);
				}
			}

			#endregion

			#region Builder(params int[] p0)

			/// <summary>
			/// JNIEnv.NewArray creates a local Java int array from p0 for the call.
			/// </summary>
			[Register(".ctor", "([I)V", "")]
			public unsafe Builder(params int[] p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JNIEnv.NewArray(p0);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_p0);
					var __r = _members.InstanceMethods.StartCreateInstance("([I)V", GetType(), __args);
					SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("([I)V", this, __args);
				}
				finally
				{
					// Only for a non-null p0 are the Java array's contents copied back into p0 and
					// its local reference deleted.
					if (p0 != null)
					{
						JNIEnv.CopyArray(native_p0, p0);
						JNIEnv.DeleteLocalRef(native_p0);
					}

					GC.KeepAlive(p0);
				}
			}

			#endregion

			#region Builder(Set<Integer?> topLevelDestinations)

			/// <summary>
			/// Same flow as the Set-based configuration constructor, but typed as a collection of
			/// Java Integer objects.
			/// </summary>
			[Register(".ctor", "(Ljava/util/Set;)V", "")]
			public unsafe Builder(ICollection<Integer?>? p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var native_p0 = JavaSet<Integer>.ToLocalJniHandle(p0);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_p0);
					var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/util/Set;)V", GetType(), __args);
					SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("(Ljava/util/Set;)V", this, __args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_p0);
					GC.KeepAlive(p0);
				}
			}

			#endregion

			#region Build

			/// <summary>
			/// Each call asks Java for a configuration built from the current builder state and
			/// wraps the result in a new managed peer.
			/// </summary>
			[Register("build", "()Landroidx/navigation/ui/AppBarConfiguration;", "")]
			public unsafe AppBarConfiguration? Build()
			{
				const string __id = "build.()Landroidx/navigation/ui/AppBarConfiguration;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
				return global::Java.Lang.Object.GetObject<AppBarConfiguration>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#endregion

			#region SetDrawerLayout

			/// <summary>
			/// Returns the builder that Java returns, wrapped, which lets calls be chained.
			/// </summary>
			[Register("setDrawerLayout", "(Landroidx/drawerlayout/widget/DrawerLayout;)Landroidx/navigation/ui/AppBarConfiguration$Builder;", "")]
			public unsafe AppBarConfiguration.Builder? SetDrawerLayout(AndroidX.DrawerLayout.Widget.DrawerLayout? p0)
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setDrawerLayout.(Landroidx/drawerlayout/widget/DrawerLayout;)Landroidx/navigation/ui/AppBarConfiguration$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<AppBarConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					GC.KeepAlive(p0);
				}
			}

			#endregion

			#region SetFallbackOnNavigateUpListener

			[Register("setFallbackOnNavigateUpListener", "(Landroidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener;)Landroidx/navigation/ui/AppBarConfiguration$Builder;", "")]
			public unsafe AppBarConfiguration.Builder? SetFallbackOnNavigateUpListener(AppBarConfiguration.IOnNavigateUpListener? p0)
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setFallbackOnNavigateUpListener.(Landroidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener;)Landroidx/navigation/ui/AppBarConfiguration$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<AppBarConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					GC.KeepAlive(p0);
				}
			}

			#endregion

			#region SetOpenableLayout(Openable p0)

			[Register("setOpenableLayout", "(Landroidx/customview/widget/Openable;)Landroidx/navigation/ui/AppBarConfiguration$Builder;", "")]
			public unsafe AppBarConfiguration.Builder? SetOpenableLayout(AndroidX.CustomView.Widget.IOpenable? p0)
			{
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setOpenableLayout.(Landroidx/customview/widget/Openable;)Landroidx/navigation/ui/AppBarConfiguration$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<AppBarConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					GC.KeepAlive(p0);
				}
			}

			#endregion
		}

		#endregion

		#region AppBarConfiguration.OnNavigateUpListener

		/// <summary>
		/// Wraps a Java OnNavigateUpListener that has no managed implementation, so managed callers
		/// can invoke it through the interface.
		/// </summary>
		[Register("androidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener", DoNotGenerateAcw = true)]
		internal class IOnNavigateUpListenerInvoker : Java.Lang.Object, AppBarConfiguration.IOnNavigateUpListener
		{
			private static readonly JniPeerMembers _members = new XAPeerMembers("androidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener", typeof(AppBarConfiguration.IOnNavigateUpListenerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's own runtime class, not the interface class,
			/// so method lookups resolve against the actual object; released in Dispose.
			/// </summary>
			private IntPtr class_ref;
			/// <summary>
			/// Shared by all instances and created lazily the first time the runtime asks for the
			/// handler.
			/// </summary>
			private static Delegate? cb_onNavigateUp;
			/// <summary>
			/// Cached per instance on the first OnNavigateUp call, since it belongs to that
			/// instance's class_ref.
			/// </summary>
			private IntPtr id_onNavigateUp;

			private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Unlike the other wrappers, this reports the per-instance class rather than the
			/// shared interface class.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass => class_ref;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			protected override System.Type ThresholdType => _members.ManagedPeerType;

			public static AppBarConfiguration.IOnNavigateUpListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<AppBarConfiguration.IOnNavigateUpListener>(handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object is not an
			/// OnNavigateUpListener is rejected with InvalidCastException before this peer takes
			/// it.
			/// </summary>
			private static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
					throw new System.InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'androidx.navigation.ui.AppBarConfiguration.OnNavigateUpListener'.");
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it makes a repeated Dispose skip the delete.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef(class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			/// <summary>
			/// The class comes back as a local reference, which is promoted to a global one so it
			/// stays valid beyond the current JNI frame and then released.
			/// </summary>
			public IOnNavigateUpListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
				class_ref = JNIEnv.NewGlobalRef(local_ref);
				JNIEnv.DeleteLocalRef(local_ref);
			}

			#region OnNavigateUp

			/// <summary>
			/// Entry point Java calls for a managed listener; it looks up the managed peer without
			/// taking ownership of native__this and forwards the call.
			/// </summary>
			private static bool n_OnNavigateUp(IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<AppBarConfiguration.IOnNavigateUpListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this!.OnNavigateUp();
			}

			/// <summary>
			/// Wraps n_OnNavigateUp so that a managed exception is routed to the runtime's handler
			/// instead of unwinding through native frames.
			/// </summary>
			private static Delegate GetOnNavigateUpHandler() => cb_onNavigateUp ?? (cb_onNavigateUp = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_OnNavigateUp)));

			/// <summary>
			/// CallBooleanMethod dispatches virtually, so an override in the Java object's class is
			/// the one that runs.
			/// </summary>
			public bool OnNavigateUp()
			{
				if (id_onNavigateUp == IntPtr.Zero)
					id_onNavigateUp = JNIEnv.GetMethodID(class_ref, "onNavigateUp", "()Z");
				return JNIEnv.CallBooleanMethod(Handle, id_onNavigateUp);
			}

			#endregion
		}

		/// <summary>
		/// The third argument names the invoker type the runtime uses to wrap Java-side
		/// implementations.
		/// </summary>
		[Register("androidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener", "", "AndroidX.Navigation.UI.AppBarConfiguration/IOnNavigateUpListenerInvoker")]
		public interface IOnNavigateUpListener : IJavaObject, IDisposable, IJavaPeerable
		{
			/// <summary>
			/// The handler string points the runtime to GetOnNavigateUpHandler in the invoker,
			/// which supplies the native callback when a managed class implements this interface.
			/// </summary>
			[Register("onNavigateUp", "()Z", "GetOnNavigateUpHandler:AndroidX.Navigation.UI.AppBarConfiguration/IOnNavigateUpListenerInvoker, Xamarin.AndroidX.Navigation.UI")]
			bool OnNavigateUp();
		}

		#endregion
	}
}
