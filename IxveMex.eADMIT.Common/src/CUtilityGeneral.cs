using System;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// General conversion helpers.
	/// </summary>
	public class CUtilityGeneral
	{
		private CUtilityGeneral()
		{
		}

		/// <summary>
		/// The value as an int, or 0 when it is null or not a whole number.
		/// </summary>
		public static int SafeInt(string value)
		{
			int result;
			if (Int32.TryParse(value, out result))
			{
				return result;
			}
			return 0;
		}
	}
}
