/*
 * Lets a handler veto a host action. SEPlugin passes it to OnDeactivate, CanCancel says whether a
 * veto is allowed, and Cancel is the only flag a handler can set.
 */
using System;

namespace BriraRa.SEPluginBase.ComponentModel
{
	public class CancelEventArgs : EventArgs
	{
		private bool canCancel;
		private bool cancel;

		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}

		public bool CanCancel
		{
			get
			{
				return canCancel;
			}
		}

		public CancelEventArgs( bool canCancel )
		{
			this.canCancel = canCancel;
			cancel = false;
		}

		public CancelEventArgs( bool canCancel, bool cancel )
		{
			this.canCancel = canCancel;
			this.cancel = cancel;
		}

	}
}
