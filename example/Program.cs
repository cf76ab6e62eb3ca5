using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EditroidPlug;

[assembly: EditroidPlugin("Image info", typeof(InfoPlugin), PluginUIType.Window, PluginScope.Rom, PluginCategory.Tool)]

/// <summary>
/// Sample plugin: shows the image's path, its size and format, as the host handed them.
/// </summary>
public class InfoPlugin : IPlugin
{
	Label label = new Label { Dock = DockStyle.Fill };

	public bool HasUnsavedChanges => false;
	public Control MainWindow => label;

	public void Initialize(IPlugHost host)
	{
		label.Text = host.RomPath + "\n" + host.RomImage.Length + " bytes\n" + host.RomHelper.Format;
	}
}

/// <summary>
/// Stand-in for the editor that loads plugins, which is not part of this project: it holds the
/// image named on the command line and runs the plugins that this assembly declares.
/// </summary>
public class Host : IPlugHost, IRom
{
	public string RomPath { get; private set; }
	public byte[] RomImage { get; private set; }
	public IRom RomHelper => this;
	public bool HasUnsavedChanges => false;
	public RomFormat Format => RomFormat.Normal;

	public event EventHandler RomSaving, RomLoaded, RomSaved;

	public void ClearUndo()
	{
	}

	public bool SaveRom()
	{
		File.WriteAllBytes(RomPath, RomImage);
		return true;
	}

	public Bitmap GetLevelBgTiles(RomLevel level) => new Bitmap(128, 128);
	public Bitmap GetLevelSpriteTiles(RomLevel level) => new Bitmap(128, 128);

	[STAThread]
	static void Main(string[] args)
	{
		var host = new Host { RomPath = args[0], RomImage = File.ReadAllBytes(args[0]) };
		foreach (EditroidPluginAttribute a in typeof(Host).Assembly.GetCustomAttributes(typeof(EditroidPluginAttribute), false))
		{
			var plugin = (IPlugin)Activator.CreateInstance(a.PluginType);
			plugin.Initialize(host);
			var form = new Form { Text = a.Name };
			form.Controls.Add(plugin.MainWindow);
			Application.Run(form);
		}
	}
}
