// Stand-in for IxveMex.UtilityLibrary.General.ColorUtil (outside library IxveMex.UtilityLibrary):
// only the members the eADMIT code calls.
using System;
using System.Drawing;

namespace IxveMex.UtilityLibrary.General
{
	public sealed class ColorUtil
	{
		private ColorUtil() {}

		/// <summary>Moves each channel percent % of the way towards black.</summary>
		public static Color DarkColor(Color color, int percent)
		{
			return Color.FromArgb(color.A, Scale(color.R, 0, percent), Scale(color.G, 0, percent), Scale(color.B, 0, percent));
		}

		/// <summary>Moves each channel percent % of the way towards white.</summary>
		public static Color LightColor(Color color, int percent)
		{
			return Color.FromArgb(color.A, Scale(color.R, 255, percent), Scale(color.G, 255, percent), Scale(color.B, 255, percent));
		}

		private static int Scale(int value, int target, int percent)
		{
			percent = Math.Max(0, Math.Min(100, percent));
			return value + (target - value) * percent / 100;
		}
	}
}
