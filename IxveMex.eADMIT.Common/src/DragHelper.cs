/*
 * Declares the comctl32 image list drag calls, which draw a dragged image over a window; the class
 * only holds these externs and cannot be instantiated.
 */
using System;
using System.Runtime.InteropServices;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// comctl32 image list drag functions, used to show the dragged column image.
	/// </summary>
	public class DragHelper
	{
		/// <summary>
		/// Call order: BeginDrag, then DragEnter, DragMove on each pointer move, then DragLeave and
		/// EndDrag.
		/// </summary>
		[DllImport("comctl32.dll")]
		public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

		[DllImport("comctl32.dll")]
		public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

		[DllImport("comctl32.dll")]
		public static extern bool ImageList_DragMove(int x, int y);

		[DllImport("comctl32.dll")]
		public static extern bool ImageList_DragLeave(IntPtr hwndLock);

		[DllImport("comctl32.dll")]
		public static extern void ImageList_EndDrag();

		private DragHelper()
		{
		}
	}
}
