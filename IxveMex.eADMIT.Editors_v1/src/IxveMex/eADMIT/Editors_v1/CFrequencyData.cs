/*
 * Wraps a time span and renders it as readable text from its hours, minutes and seconds parts,
 * with singular or plural unit labels taken from the common constants. FromSeconds builds an
 * instance from a count of seconds, and TotalSeconds gives that count back.
 */
namespace IxveMex.eADMIT.Editors_v1 {

	using System;
	using System.Text;
	using IxveMex.eADMIT.Common;

	public class CFrequencyData {

		private TimeSpan _ts;

		public CFrequencyData (TimeSpan ts) {
			_ts = ts;
		}

		/// <summary>
		/// Each nonzero part adds its number, a space, its label and a space, and zero parts are
		/// skipped, so a zero span yields an empty string. For 3661 seconds the parts are 1, 1 and
		/// 1, so each uses its singular label. Trim drops the trailing space.
		/// </summary>
		public override string ToString() {

			StringBuilder sb = new StringBuilder();
			if(_ts.Hours > 0) {
				sb.Append( _ts.Hours.ToString() );
				sb.Append( " " );
				if(_ts.Hours == 1) {
					sb.Append( Constants.LBL_HOUR );
				}
				else {
					sb.Append( Constants.LBL_HOURS );
				}
				sb.Append( " " );
			}
			if(_ts.Minutes > 0) {
				sb.Append( _ts.Minutes.ToString() );
				sb.Append( " " );
				if(_ts.Minutes == 1) {
					sb.Append(Constants.LBL_MINUTE);
				}
				else {
					sb.Append(Constants.LBL_MINUTES);
				}
				sb.Append( " " );
			}
			if(_ts.Seconds > 0) {
				sb.Append( _ts.Seconds.ToString() );
				sb.Append( " " );
				if(_ts.Seconds == 1) {
					sb.Append(Constants.LBL_SECOND);
				}
				else {
					sb.Append(Constants.LBL_SECONDS);
				}
			}
			return sb.ToString().Trim();
		}

		public static CFrequencyData FromSeconds( int seconds ) {
			return new CFrequencyData(TimeSpan.FromSeconds(seconds));
		}


		#region public property definitions

		public int TotalSeconds {
			// The cast truncates any fraction of a second, so 90.7 seconds reads as 90.
			get { return (int)_ts.TotalSeconds; }
		}

		#endregion

	}
}
