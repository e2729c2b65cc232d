/*
 * Checks that app-bar configurations made through the bindings keep what they are given. Each
 * builder source (ids, a managed set, a menu, a graph) and the public constructor are checked
 * through the sorted ids they yield. Layouts are checked by peer identity, and the fallback
 * listener both ways: a managed listener called from Java, and a Java-only listener reached from
 * managed code through its invoker.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Navigation;
using AndroidX.Navigation.UI;
using Java.Interop;
using Java.Lang;
using Xunit;

namespace Tests
{
	public class AppBarConfigurationTests
	{
		/// <summary>
		/// JNI name of the listener interface, given as an implemented interface when a Java-only
		/// class is defined below.
		/// </summary>
		const string ListenerClass = "androidx/navigation/ui/AppBarConfiguration$OnNavigateUpListener";

		/// <summary>
		/// Sorts because a Java hash set has no fixed order, so the expected arrays can be written
		/// in ascending order.
		/// </summary>
		static int[] Ids(AppBarConfiguration? configuration)
			=> configuration!.TopLevelDestinations!.Select(id => id.IntValue()).OrderBy(id => id).ToArray();

		[Fact]
		public void BuilderFromIdsHasThoseIdsAndNoLayoutsOrListener()
		{
			var configuration = new AppBarConfiguration.Builder(1, 2, 3).Build()!;

			Assert.Equal(new[] { 1, 2, 3 }, Ids(configuration));
			Assert.Null(configuration.DrawerLayout);
			Assert.Null(configuration.OpenableLayout);
			Assert.Null(configuration.FallbackOnNavigateUpListener);
		}

		[Fact]
		public void BuilderFromSetTakesItsIdsOnce()
		{
			// The managed set keeps both Integer(9) peers, since Java.Lang.Object compares by
			// identity; the Java hash set made from them compares java/lang/Integer by value, so
			// the ids come out {4, 9}.
			var ids = new HashSet<Integer?> { new Integer(9), new Integer(4), new Integer(9) };

			Assert.Equal(new[] { 4, 9 }, Ids(new AppBarConfiguration.Builder(ids).Build()));
		}

		[Fact]
		public void ConstructorGivesBackIdsAndLayout()
		{
			var drawer = new DrawerLayout();
			var withNulls = new AppBarConfiguration(new List<Integer> { new Integer(5), new Integer(6) }, null, null, null);
			// The fourth argument is the Kotlin default-constructor marker, which Java passes as
			// null.
			var withDrawer = new AppBarConfiguration(new[] { 8 }, drawer, null, null);

			Assert.Equal(new[] { 5, 6 }, Ids(withNulls));
			Assert.Null(withNulls.OpenableLayout);
			Assert.Equal(new[] { 8 }, Ids(withDrawer));
			Assert.Same(drawer, withDrawer.DrawerLayout);
		}

		[Fact]
		public void BuilderFromMenuTakesEveryItemId()
		{
			Assert.Equal(new[] { 10, 20, 30 }, Ids(new AppBarConfiguration.Builder(new InflatedMenu(10, 20, 30)).Build()));
			// A null menu reaches the Java builder, whose size call on a null object throws
			// NullReferenceException.
			Assert.Throws<System.NullReferenceException>(() => new AppBarConfiguration.Builder((IMenu?)null));
		}

		[Fact]
		public void BuilderFromGraphTakesStartDestination()
			=> Assert.Equal(new[] { 7 }, Ids(new AppBarConfiguration.Builder(new NavGraph(7)).Build()));

		[Fact]
		public void DrawerAndOpenableLayoutsComeBackAsTheSameObject()
		{
			var drawer = new DrawerLayout();
			var withDrawer = new AppBarConfiguration.Builder(1).SetDrawerLayout(drawer)!.Build()!;
			var withOpenable = new AppBarConfiguration.Builder(1).SetOpenableLayout(drawer)!.Build()!;

			// The same peer comes back because GetObject returns a Java object's existing peer;
			// getDrawerLayout yields the layout only when its class is a DrawerLayout.
			Assert.Same(drawer, withDrawer.DrawerLayout);
			Assert.Same(drawer, withDrawer.OpenableLayout);
			Assert.Same(drawer, withOpenable.OpenableLayout);
		}

		sealed class UpListener : Java.Lang.Object, AppBarConfiguration.IOnNavigateUpListener
		{
			public bool Answer { get; set; }

			public bool OnNavigateUp() => Answer;
		}

		[Fact]
		public void ManagedListenerIsCalledFromJava()
		{
			var listener = new UpListener { Answer = true };
			var back = new AppBarConfiguration.Builder(1).SetFallbackOnNavigateUpListener(listener)!.Build()!.FallbackOnNavigateUpListener!;
			var onNavigateUp = JNIEnv.GetMethodID(JNIEnv.GetObjectClass(back.Handle), "onNavigateUp", "()Z");

			Assert.Same(listener, back);
			Assert.True(JNIEnv.CallBooleanMethod(back.Handle, onNavigateUp));
			// Changing the answer after building shows that each Java call reaches the live
			// managed object.
			listener.Answer = false;
			Assert.False(JNIEnv.CallBooleanMethod(back.Handle, onNavigateUp));
		}

		[Fact]
		public void JavaListenerIsCalledThroughItsInvoker()
		{
			// A Java-only implementation: its class chain holds no managed type that fits the
			// interface, so GetObject falls back to the invoker named in the interface's Register
			// attribute.
			ObjectSpace.DefineClass("com/example/UpListener", "java/lang/Object", [ListenerClass], ("onNavigateUp.()Z", (self, args) => true));
			var listener = Java.Lang.Object.GetObject<AppBarConfiguration.IOnNavigateUpListener>(ObjectSpace.NewObject("com/example/UpListener"), JniHandleOwnership.TransferLocalRef);
			var back = new AppBarConfiguration.Builder(1).SetFallbackOnNavigateUpListener(listener)!.Build()!.FallbackOnNavigateUpListener!;

			Assert.Equal("IOnNavigateUpListenerInvoker", back.GetType().Name);
			Assert.True(back.OnNavigateUp());
		}

		[Fact]
		public void NonListenerIsRejectedNamingItsClass()
		{
			ObjectSpace.DefineClass("com/example/NotAListener", "java/lang/Object", []);

			// GetObject creates the peer with DoNotWrapExceptions, so a rejection made in the
			// invoker's constructor surfaces as itself, not as a TargetInvocationException.
			var error = Assert.Throws<System.InvalidCastException>(() => Java.Lang.Object.GetObject<AppBarConfiguration.IOnNavigateUpListener>(
				ObjectSpace.NewObject("com/example/NotAListener"), JniHandleOwnership.TransferLocalRef));
			// The expected message names the class with dots, the form
			// JNIEnv.GetClassNameFromInstance returns.
			Assert.Contains("com.example.NotAListener", error.Message);
		}
	}
}
