/*
 * Reads back the two EditroidPlugin attributes declared on this test assembly through reflection
 * and checks their constructor arguments and named properties. The plugin types are plain
 * framework types because only attribute data is read.
 */
using System.Linq;
using EditroidPlug;
using Xunit;

[assembly: EditroidPlugin("Plain", typeof(string), PluginUIType.Window, PluginScope.Rom, PluginCategory.Tool)]
[assembly: EditroidPlugin("Named", typeof(int), PluginUIType.Dialog, PluginScope.Session, PluginCategory.Editor,
	FeatureName = "Feature", ReloadOnClose = true)]

public class PluginAttributeTests
{
	[Fact]
	public void DeclaredPluginsReadBackByReflection()
	{
		// Sorting by Name fixes the order, so "Named" lands at index 0 and "Plain" at 1.
		var found = typeof(PluginAttributeTests).Assembly.GetCustomAttributes(typeof(EditroidPluginAttribute), false)
			.Cast<EditroidPluginAttribute>().OrderBy(a => a.Name).ToArray();

		Assert.Equal(2, found.Length);
		var named = found[0];
		Assert.Equal(typeof(int), named.PluginType);
		Assert.Equal(PluginUIType.Dialog, named.PluginUI);
		Assert.Equal(PluginScope.Session, named.Scope);
		Assert.Equal(PluginCategory.Editor, named.Category);
		Assert.Equal("Feature", named.FeatureName);
		Assert.True(named.ReloadOnClose);

		var plain = found[1];
		Assert.Equal("Plain", plain.Name);
		Assert.Equal(typeof(string), plain.PluginType);
		Assert.Equal(PluginUIType.Window, plain.PluginUI);
		Assert.Equal(PluginScope.Rom, plain.Scope);
		Assert.Equal(PluginCategory.Tool, plain.Category);
		// "Plain" sets neither named property, so these checks pin the defaults of an empty string
		// and false.
		Assert.Equal(string.Empty, plain.FeatureName);
		Assert.False(plain.ReloadOnClose);
	}
}
