/*
 * Mutable value type that carries one call between host and plugin: an integer message code, two
 * untyped arguments and a slot for the reply. It travels by ref through ProcessMessage and the
 * send delegate, so when the receiver writes Result, the sender sees the value.
 */
namespace BriraRa.SEPluginBase.Interface
{
	public struct PluginMessage
	{
		private object lparam;
		private object hparam;
		private object result;
		private int message;

		public int Message
		{
			get
			{
				return message;
			}
		}

		public object LParam
		{
			get
			{
				return lparam;
			}
			set
			{
				lparam = value;
			}
		}

		public object HParam
		{
			get
			{
				return hparam;
			}
			set
			{
				hparam = value;
			}
		}

		public object Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		public PluginMessage( int msg )
		{
			message = msg;
			lparam = null;
			hparam = null;
			result = null;
		}

		/// <summary>
		/// The enum overloads forward the numeric value to the int constructors, so both forms
		/// build identical messages.
		/// </summary>
		public PluginMessage( PluginMessages msg ) : this( (int)msg )
		{
		}

		public PluginMessage( int msg, object lparam ) : this( msg )
		{
			this.lparam = lparam;
		}

		public PluginMessage( PluginMessages msg, object lparam ) : this( msg )
		{
			this.lparam = lparam;
		}

		public PluginMessage( int msg, object lparam, object hparam ) : this( msg )
		{
			this.lparam = lparam;
			this.hparam = hparam;
		}

		public PluginMessage( PluginMessages msg, object lparam, object hparam ) : this( msg )
		{
			this.lparam = lparam;
			this.hparam = hparam;
		}
	}
}
