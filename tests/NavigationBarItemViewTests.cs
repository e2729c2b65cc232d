/*
 * Checks that Java-only subclasses of the navigation bar item view are wrapped as the invoker
 * type, and that its layout property calls each subclass's own override.
 */
using System.Reflection;
using Android.Runtime;
using Google.Android.Material.Navigation;
using Java.Interop;
using Xunit;

namespace Tests
{
	public class NavigationBarItemViewTests
	{
		const string ItemViewClass = "com/google/android/material/navigation/NavigationBarItemView";

		/// <summary>
		/// Reads the non-public ItemLayoutResId property by reflection; if the property is missing,
		/// the null-forgiving access throws and fails the test.
		/// </summary>
		static int ItemLayoutResId(NavigationBarItemView view)
			=> (int)typeof(NavigationBarItemView).GetProperty("ItemLayoutResId", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(view)!;

		[Fact]
		public void InvokerReadsEachJavaSubclassLayout()
		{
			// Giving the two subclasses different return values shows that one subclass's result
			// is never reused for the other.
			ObjectSpace.DefineClass("com/example/HomeItemView", ItemViewClass, [], ("getItemLayoutResId.()I", (self, args) => 0x7f0c0010));
			ObjectSpace.DefineClass("com/example/BadgeItemView", ItemViewClass, [], ("getItemLayoutResId.()I", (self, args) => 0x7f0c0020));
			var home = Java.Lang.Object.GetObject<NavigationBarItemView>(ObjectSpace.NewObject("com/example/HomeItemView"), JniHandleOwnership.TransferLocalRef)!;
			var badge = Java.Lang.Object.GetObject<NavigationBarItemView>(ObjectSpace.NewObject("com/example/BadgeItemView"), JniHandleOwnership.TransferLocalRef)!;

			Assert.Equal("NavigationBarItemViewInvoker", home.GetType().Name);
			Assert.Equal("NavigationBarItemViewInvoker", badge.GetType().Name);
			Assert.Equal(0x7f0c0010, ItemLayoutResId(home));
			Assert.Equal(0x7f0c0020, ItemLayoutResId(badge));
		}
	}
}
