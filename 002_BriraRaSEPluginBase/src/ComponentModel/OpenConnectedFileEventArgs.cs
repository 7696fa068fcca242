/*
 * Round-trips a file-open request: the sender supplies Filename, and the OnOpenConnectedFile
 * handler may set IsValid and OpenCommand. Because this is a class, the sender sees those changes
 * through its own reference; IsValid starts false and OpenCommand starts empty.
 */
using System;

namespace BriraRa.SEPluginBase.ComponentModel
{
	public class OpenConnectedFileEventArgs : EventArgs
	{
		private string openCommand;
		private string filename;
		private bool isValid;

		public string Filename
		{
			get
			{
				return filename;
			}
		}

		public bool IsValid
		{
			get
			{
				return isValid;
			}
			set
			{
				isValid = value;
			}
		}

		public string OpenCommand
		{
			get
			{
				return openCommand;
			}
			set
			{
				openCommand = value;
			}
		}

		public OpenConnectedFileEventArgs( string filename )
		{
			this.filename = filename;
			openCommand = "";
			isValid = false;
		}

	}
}
