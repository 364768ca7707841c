/*
 * A serializable drag payload holding the dragged column's index under a fixed format name.
 */
using System;

namespace IxveMex.eADMIT.Common
{
	[Serializable()]
	class DragColumn
	{
		int mColumn;
		public int Column
		{
			get { return mColumn; }
		}
		public static string DataFormat
		{
			get { return "Dragged column object"; }
		}
		public DragColumn(int colIdx)
		{
			mColumn = colIdx;
		}
	}
}
