// Stand-in for the Java classes the bindings call (Java, Android framework, AndroidX, Material),
// written on the ObjectSpace with only the constructors and methods the bindings look up.
using System.Collections.Generic;
using System.Linq;

namespace Java.Interop
{
	/// <summary>Fields of an app-bar configuration or of its builder.</summary>
	sealed class AppBarState
	{
		public JObject? TopLevelDestinations, OpenableLayout, FallbackOnNavigateUpListener;
	}

	static class JavaSide
	{
		internal const string MenuClass = "android/view/Menu$Inflated";
		internal const string MenuItemClass = "android/view/MenuItem$Inflated";
		const string Configuration = "androidx/navigation/ui/AppBarConfiguration";
		const string Builder = Configuration + "$Builder";
		const string Listener = Configuration + "$OnNavigateUpListener";
		const string ReturnsBuilder = ")L" + Builder + ";";
		const string ConfigurationConstructor = "(Ljava/util/Set;Landroidx/customview/widget/Openable;L" + Listener + ";Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

		static AppBarState State(JObject self) => (AppBarState)self.Value!;

		static JObject Argument(object?[] args) => (JObject?)args[0] ?? throw new System.NullReferenceException("Null argument");

		internal static JObject Integer(int value) => new(ObjectSpace.Class("java/lang/Integer"), value);

		internal static JObject HashSet(IEnumerable<JObject?> elements) => new(ObjectSpace.Class("java/util/HashSet"), new HashSet<JObject?>(elements));

		static object? Init(JObject builder, IEnumerable<JObject?> ids) => builder.Value = new AppBarState { TopLevelDestinations = HashSet(ids) };

		static int MenuItemId(JObject menu, int index)
			=> (int)ObjectSpace.Call((JObject?)ObjectSpace.Call(menu, "getItem.(I)Landroid/view/MenuItem;", index), "getItemId.()I")!;

		internal static void Define()
		{
			ObjectSpace.DefineClass("java/lang/Object", null, []);
			ObjectSpace.DefineClass("java/lang/Integer", "java/lang/Object", [], ("intValue.()I", (self, args) => self.Value));
			ObjectSpace.DefineClass("java/util/Set", null, []);
			ObjectSpace.DefineClass("java/util/HashSet", "java/lang/Object", ["java/util/Set"]);
			ObjectSpace.DefineClass("[I", "java/lang/Object", []);
			ObjectSpace.DefineClass("android/view/MenuItem", null, [], ("getItemId.()I", null));
			ObjectSpace.DefineClass("android/view/Menu", null, [], ("size.()I", null), ("getItem.(I)Landroid/view/MenuItem;", null));
			ObjectSpace.DefineClass(MenuItemClass, "java/lang/Object", ["android/view/MenuItem"], ("getItemId.()I", (self, args) => self.Value));
			ObjectSpace.DefineClass(MenuClass, "java/lang/Object", ["android/view/Menu"],
				("size.()I", (self, args) => ((JObject[])self.Value!).Length),
				("getItem.(I)Landroid/view/MenuItem;", (self, args) => ((JObject[])self.Value!)[(int)args[0]!]));
			// This NavGraph holds no destinations, unlike the AndroidX one; getStartDestinationId
			// just returns the id it was made with.
			ObjectSpace.DefineClass("androidx/navigation/NavGraph", "java/lang/Object", [], ("getStartDestinationId.()I", (self, args) => self.Value));
			ObjectSpace.DefineClass("androidx/customview/widget/Openable", null, []);
			ObjectSpace.DefineClass("androidx/drawerlayout/widget/DrawerLayout", "java/lang/Object", ["androidx/customview/widget/Openable"]);
			ObjectSpace.DefineClass("kotlin/jvm/internal/DefaultConstructorMarker", "java/lang/Object", []);
			ObjectSpace.DefineClass(Listener, null, [], ("onNavigateUp.()Z", null));
			ObjectSpace.DefineClass("com/google/android/material/navigation/NavigationBarItemView", "java/lang/Object", [], ("getItemLayoutResId.()I", null));

			ObjectSpace.DefineClass(Configuration, "java/lang/Object", [],
				(ConfigurationConstructor, (self, args) => self.Value = new AppBarState { TopLevelDestinations = Argument(args), OpenableLayout = (JObject?)args[1], FallbackOnNavigateUpListener = (JObject?)args[2] }),
				("getTopLevelDestinations.()Ljava/util/Set;", (self, args) => State(self).TopLevelDestinations),
				("getOpenableLayout.()Landroidx/customview/widget/Openable;", (self, args) => State(self).OpenableLayout),
				("getDrawerLayout.()Landroidx/drawerlayout/widget/DrawerLayout;", (self, args)
					=> State(self).OpenableLayout is { } layout && layout.Class.Is(ObjectSpace.Class("androidx/drawerlayout/widget/DrawerLayout")) ? layout : null),
				("getFallbackOnNavigateUpListener.()L" + Listener + ";", (self, args) => State(self).FallbackOnNavigateUpListener));

			System.Func<JObject, object?[], object?> setOpenableLayout = (self, args) =>
			{
				State(self).OpenableLayout = (JObject?)args[0];
				return self;
			};
			// The NavGraph constructor here adds the graph's own start destination id, whereas the
			// AndroidX builder first follows nested graphs down to their innermost start
			// destination.
			ObjectSpace.DefineClass(Builder, "java/lang/Object", [],
				("([I)V", (self, args) => Init(self, ((int[])Argument(args).Value!).Select(Integer))),
				("(Ljava/util/Set;)V", (self, args) => Init(self, (HashSet<JObject?>)Argument(args).Value!)),
				("(Landroid/view/Menu;)V", (self, args)
					=> Init(self, Enumerable.Range(0, (int)ObjectSpace.Call((JObject?)args[0], "size.()I")!).Select(index => Integer(MenuItemId((JObject)args[0]!, index))))),
				("(Landroidx/navigation/NavGraph;)V", (self, args) => Init(self, [Integer((int)ObjectSpace.Call(Argument(args), "getStartDestinationId.()I")!)])),
				("setDrawerLayout.(Landroidx/drawerlayout/widget/DrawerLayout;" + ReturnsBuilder, setOpenableLayout),
				("setOpenableLayout.(Landroidx/customview/widget/Openable;" + ReturnsBuilder, setOpenableLayout),
				("setFallbackOnNavigateUpListener.(L" + Listener + ";" + ReturnsBuilder, (self, args) =>
				{
					State(self).FallbackOnNavigateUpListener = (JObject?)args[0];
					return self;
				}),
				("build.()L" + Configuration + ";", (self, args) => ObjectSpace.Construct(Configuration, ConfigurationConstructor,
					State(self).TopLevelDestinations, State(self).OpenableLayout, State(self).FallbackOnNavigateUpListener, null)));
		}
	}
}
