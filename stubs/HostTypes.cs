// Stand-ins for the Android framework and AndroidX host types that the bindings' signatures name,
// each at its plainest; their Java side is in JavaSide.cs.
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register("android/view/Menu")]
	public interface IMenu : IJavaObject
	{
	}

	/// <summary>A menu with items of the given ids, as the framework hands an app an inflated menu.</summary>
	public sealed class InflatedMenu : Java.Lang.Object, IMenu
	{
		public InflatedMenu(params int[] itemIds)
			: base(ObjectSpace.NewObject(JavaSide.MenuClass, itemIds.Select(id => new JObject(ObjectSpace.Class(JavaSide.MenuItemClass), id)).ToArray()), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}

namespace AndroidX.CustomView.Widget
{
	[Register("androidx/customview/widget/Openable")]
	public interface IOpenable : IJavaObject
	{
	}
}

namespace AndroidX.DrawerLayout.Widget
{
	[Register("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public class DrawerLayout : Java.Lang.Object, AndroidX.CustomView.Widget.IOpenable
	{
		public DrawerLayout()
		{
		}

		protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}

namespace Kotlin.Jvm.Internal
{
	/// <summary>Bare: Java passes it as null.</summary>
	public sealed class DefaultConstructorMarker : Java.Lang.Object
	{
		DefaultConstructorMarker()
		{
		}
	}
}

namespace AndroidX.Navigation
{
	[Register("androidx/navigation/NavGraph", DoNotGenerateAcw = true)]
	public class NavGraph : Java.Lang.Object
	{
		public NavGraph(int startDestinationId) : base(ObjectSpace.NewObject("androidx/navigation/NavGraph", startDestinationId), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}
