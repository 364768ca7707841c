using System.Text;

namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// CFrequencyData is an object that represents an elapsed time value to the user.  This value is most often used as the datafreqency 
	/// as seen in the Enterprise Control.  Since humans don't like to look at big integers to determine seconds, it presents itself to the 
	/// user as a TimeSpan object.
	/// </summary>
	public class CFrequencyData
	{
		#region Constructors
		/// <summary>
		/// Constructs a CFrequencyData object with a given System.TimeSpan object
		/// </summary>
		/// <param name="ts"></param>
		public CFrequencyData(System.TimeSpan ts) 
		{
			_ts = ts;
		}
		#endregion
		#region Instancemembers/Properties
		/// <summary>
		/// Maps the System.TimeSpan Object
		/// </summary>
		private System.TimeSpan _ts;
		/// <summary>
		/// Retrives the total number of seconds
		/// </summary>
		public int TotalSeconds
		{
			// Truncates toward zero, so 90.7 seconds gives 90; spans over about 68 years overflow
			// int.
			get { return (int)_ts.TotalSeconds; }
		}
		#endregion
		#region Overrides
		/// <summary>
		/// Returns a string representation of the elapsed time.  Most notably hours, minutes, and seconds.  
		/// Example:  1 Hour x Minutes y Seconds
		/// </summary>
		/// <returns>The resulting string</returns>
		public override string ToString() 
		{
			StringBuilder sb = new StringBuilder();
			// Days are folded into hours: 90000 seconds (1 day 1 hour)
			// prints as "25 Hours".
			int hours = _ts.Days * 24 + _ts.Hours;
			if (hours > 0)
			{
				sb.Append( hours.ToString() );
				sb.Append(" ");
				if (hours == 1)
				{
					sb.Append(Common.Constants.LBL_HOUR);
				}
				else
				{
					sb.Append(Common.Constants.LBL_HOURS);
				}	
				sb.Append(" ");
		}
			if (_ts.Minutes > 0)
			{
				sb.Append( _ts.Minutes.ToString() );
				sb.Append(" ");
				if (_ts.Minutes == 1)
				{
					sb.Append(Common.Constants.LBL_MINUTE);
				}
				else
				{
					sb.Append(Common.Constants.LBL_MINUTES);
				}	
				sb.Append(" ");
			}
			// A zero span prints every part as zero and returns an empty string.
			if (_ts.Seconds > 0)
			{
				sb.Append(_ts.Seconds.ToString());
				sb.Append(" ");
				if (_ts.Seconds == 1)
				{
					sb.Append(Common.Constants.LBL_SECOND);
				}
				else
				{
					sb.Append(Common.Constants.LBL_SECONDS);
				}
			}
			// Trim removes the trailing space left when seconds is zero, e.g. 3660 seconds gives
			// "1 Hour 1 Minute".
			return sb.ToString().Trim();
		}
		#endregion
		#region Static Members
		/// <summary>
		/// Shared method that constructs a CFrequencyData object from an integer number of seconds
		/// </summary>
		/// <param name="seconds">The seconds to construct the object with</param>
		/// <returns>The resulting CFrequencyData object</returns>
		public static CFrequencyData FromSeconds(int seconds) 
		{
			return new CFrequencyData(System.TimeSpan.FromSeconds(seconds));
		}
		#endregion
	}
}
