// Builds app-bar configurations through the bindings, on the stubs/ stand-in of the Android runtime.
using System;
using System.Linq;
using Android.Runtime;
using Android.Views;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Navigation;
using AndroidX.Navigation.UI;

// Kept in a variable because Show compares each configuration's drawer against this exact peer.
var drawer = new DrawerLayout();
Show("ids 1, 2, 3 with drawer and listener", new AppBarConfiguration.Builder(1, 2, 3).SetDrawerLayout(drawer)!.SetFallbackOnNavigateUpListener(new UpListener())!.Build()!);
Show("menu of items 10, 20, 30", new AppBarConfiguration.Builder(new InflatedMenu(10, 20, 30)).Build()!);
Show("graph starting at 7", new AppBarConfiguration.Builder(new NavGraph(7)).Build()!);

void Show(string input, AppBarConfiguration configuration)
{
	// Java sets keep no set order, so the ids are sorted first: the menu input prints {10, 20, 30}
	// whatever order the set holds them in.
	var ids = string.Join(", ", configuration.TopLevelDestinations!.Select(id => id.IntValue()).OrderBy(id => id));
	// Drawer back is True only for the first input, the one given the drawer; listener back is
	// likewise True only there.
	Console.WriteLine($"{input}: top-level destinations {{{ids}}}, drawer back: {configuration.DrawerLayout == drawer}, listener back: {configuration.FallbackOnNavigateUpListener != null}");
	if (configuration.FallbackOnNavigateUpListener is { } listener)
	{
		// Java calls the listener as Java code would, through its class's onNavigateUp method.
		var onNavigateUp = JNIEnv.GetMethodID(JNIEnv.GetObjectClass(listener.Handle), "onNavigateUp", "()Z");
		// GetMethodID fails unless the listener's Java class declares onNavigateUp.()Z; the call
		// runs the managed OnNavigateUp and prints True.
		Console.WriteLine($"  Java call of onNavigateUp returned {JNIEnv.CallBooleanMethod(listener.Handle, onNavigateUp)}");
	}
}

/// <summary>
/// Has no Register attribute, so its first construction defines a Java class of its own, whose
/// onNavigateUp routes back to this method.
/// </summary>
sealed class UpListener : Java.Lang.Object, AppBarConfiguration.IOnNavigateUpListener
{
	public bool OnNavigateUp()
	{
		Console.WriteLine("  managed OnNavigateUp ran");
		return true;
	}
}
