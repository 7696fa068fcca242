/*
 * Mutable value type a plugin fills in and returns from Prepare to describe itself: identity
 * strings, a readiness flag, a connected-files string, an optional control to host, and two menu
 * items. SEPlugin.ProcessMessage boxes the returned value into the Prepare message's Result, so
 * any later change to the plugin's local copy does not show up there.
 */
using System;
using System.Windows.Forms;

namespace BriraRa.SEPluginBase.ComponentModel
{
	using BriraRa.SEPluginBase.Interface;

	public struct PluginProperties
	{
		private ToolStripMenuItem contextMenuItem;
		private ToolStripMenuItem menuItem;
		private Control hostableControl;
		private string connectedFiles;
		private string manufacturer;
		private IInfoObject infos;
		private string version;
		private string group;
		private string name;
		private bool ready;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}

		public string Group
		{
			get
			{
				return group;
			}
			set
			{
				group = value;
			}
		}

		public string Manufacturer
		{
			get
			{
				return manufacturer;
			}
			set
			{
				manufacturer = value;
			}
		}

		public bool Ready
		{
			get
			{
				return ready;
			}
			set
			{
				ready = value;
			}
		}

		public string ConnectedFiles
		{
			get
			{
				return connectedFiles;
			}
			set
			{
				connectedFiles = value;
			}
		}

		public Control HostableControl
		{
			get
			{
				return hostableControl;
			}
			set
			{
				hostableControl = value;
			}
		}

		public ToolStripMenuItem MenuItem
		{
			get
			{
				return menuItem;
			}
			set
			{
				menuItem = value;
			}
		}

		public ToolStripMenuItem ContextMenuItem
		{
			get
			{
				return contextMenuItem;
			}
			set
			{
				contextMenuItem = value;
			}
		}

		public IInfoObject Infos
		{
			get
			{
				return infos;
			}
			set
			{
				infos = value;
			}
		}

		/// <summary>
		/// Assigns every field so none is left unset: strings start empty, references start null
		/// and Ready starts false.
		/// </summary>
		public PluginProperties( string name )
		{
			this.name = name;
			hostableControl = null;
			contextMenuItem = null;
			connectedFiles = "";
			manufacturer = "";
			menuItem = null;
			ready = false;
			version = "";
			infos = null;
			group = "";
		}

		/// <summary>
		/// Chains to the one-argument constructor for the defaults, then overwrites only group and
		/// manufacturer, so version stays empty.
		/// </summary>
		public PluginProperties( string name, string group, string manufacturer ) : this( name )
		{
			this.manufacturer = manufacturer;
			this.group = group;
		}

	}
}
