/*
 * Mutable value type describing the host, which reaches SEPlugin.Prepare through the Prepare
 * message's LParam. Because it is a struct, every assignment copies it, so setting a property on a
 * copy leaves the caller's value unchanged.
 */
using System;

namespace BriraRa.SEPluginBase.ComponentModel
{
	using BriraRa.SEPluginBase.Interface;

	public struct HostProperties
	{
		private IInfoObject infos;
		private string language;
		private string version;
		private string edition;
		private string name;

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

		public string Language
		{
			get
			{
				return language;
			}
			set
			{
				language = value;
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

		public string Edition
		{
			get
			{
				return edition;
			}
			set
			{
				edition = value;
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
		/// Unset strings start as empty rather than null, so callers can compare or concatenate
		/// them without null checks; Infos stays null.
		/// </summary>
		public HostProperties( string name )
		{
			this.name = name;
			language = "";
			version = "";
			edition = "";
			infos = null;
		}

		public HostProperties( string name, string version, string edition, string language )
		{
			this.language = language;
			this.version = version;
			this.edition = edition;
			this.name = name;

			infos = null;
		}
	}
}
