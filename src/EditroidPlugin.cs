/*
 * Defines the contract between an editor host and its plugins. An assembly-level attribute
 * declares each plugin type with its UI kind, scope and category. Through IPlugHost the host
 * exposes the loaded ROM bytes, a format and tile helper, saving and undo, and load and save
 * events. Each plugin receives that host in Initialize and reports its control and unsaved
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EditroidPlug
{
	#region Enums

	public enum RomFormat
	{
		Normal,
		Expanded,
		Enhanced
	}

	public enum RomLevel
	{
		Title,
		Brinstar,
		Norfair,
		Tourian,
		Kraid,
		Ridley,
	}

	public enum PluginUIType
	{
		Window,
		Dialog,
	}

	public enum PluginCategory
	{
		Tool,
		Editor,
	}

	public enum PluginScope
	{
		Rom,	// Only valid per-ROM
		Session		// Valid throughout the session
	}

	#endregion

	#region Plugin Attributes

	/// <summary>
	/// AllowMultiple lets one assembly declare several plugins, with one attribute instance per
	/// plugin type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class EditroidPluginAttribute : Attribute
	{
		public EditroidPluginAttribute(
			string name,
			Type pluginType,
			PluginUIType ui,
			PluginScope scope,
			PluginCategory category)
		{
			PluginType = pluginType;
			PluginUI = ui;
			Scope = scope;
			Category = category;

			Name = name;
			// FeatureName and ReloadOnClose are not constructor parameters, so they can only be
			// given as named arguments on the attribute. They default to an empty string and
			// false.
			FeatureName = String.Empty;
			ReloadOnClose = false;
		}

		public Type PluginType { get; private set; }
		public PluginUIType PluginUI { get; private set; }
		public PluginCategory Category { get; private set; }
		public PluginScope Scope { get; private set; }

		public string FeatureName { get; set; }
		public string Name { get; set; }
		public bool ReloadOnClose { get; set; }
	}

	#endregion

	#region Plugin Interfaces

	public interface IPlugHost
	{
		string RomPath { get; }
		byte[] RomImage { get; }
		IRom RomHelper { get; }
		bool HasUnsavedChanges { get; }

		void ClearUndo();
		bool SaveRom();
		event EventHandler RomSaving;
		event EventHandler RomLoaded;
		event EventHandler RomSaved;
	}

	public interface IPlugin
	{
		bool HasUnsavedChanges { get; }
		Control MainWindow { get; }
		void Initialize(IPlugHost host);
	}

	public interface IRom
	{
		RomFormat Format { get; }
		Bitmap GetLevelBgTiles(RomLevel level);
		Bitmap GetLevelSpriteTiles(RomLevel level);
	}

	#endregion
}
