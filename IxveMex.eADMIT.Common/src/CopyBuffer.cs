using System;

namespace IxveMex.eADMIT.Common
{
	#region CopyBuffer class - a manager for operating on a copy buffer
	/// <summary>
	/// CopyBuffer class - a manager for operating on a copy buffer
	/// since the designers of C# thought they knew better than us lowly app developers
	/// what we need and did't include an easy way for notifying the app about
	/// their surpresion of events in the OnPropertyChanged method (for historical
	/// reasons, in case you were wondering).
	/// </summary>
	public class CopyBuffer
	{
		/// <summary>
		/// A static event that is raised every time CopyItem is assigned, even when the new value
		/// is null or the same item.
		/// </summary>
		static public event CopyBufferStatusHandler CopyBufferStatus;
		static private CCopyItem _copyItem = null;

		static public CCopyItem CopyItem
		{
			get {
				return _copyItem;
			}
			set {
				_copyItem = value;
				if (CopyBufferStatus != null) {
					CopyBufferStatusEventArgs cbArgs = new CopyBufferStatusEventArgs(_copyItem);
					// Raised with a null sender because the buffer is static; handlers should read
					// the item from the event args.
					CopyBufferStatus.Invoke(null, cbArgs);
				}//end if
			}
		}

		/// <summary>
		/// True only for a SystemTable item whose TableName matches exactly, with case counting;
		/// every other copy type returns false even when ItemType matches.
		/// </summary>
		static public bool IsValid(CCopyItem.eCopyTypes ItemType, string TableName)
		{
			bool retVal = false;
			if (_copyItem != null) {
				if (_copyItem.CopyType == ItemType) {
					switch (_copyItem.CopyType) {
						case CCopyItem.eCopyTypes.SystemTable:
							// Assumes every SystemTable item is a CTableCopyItem; any other type
							// leaves tableCI null and throws on the next line.
							CTableCopyItem tableCI = _copyItem as CTableCopyItem;
							retVal = tableCI.TableName.Equals(TableName);
							break;
						default:
							break;
					}//end switch
				}//end if
			}//end if
			return retVal;
		}

		public delegate void CopyBufferStatusHandler(object sender, CopyBufferStatusEventArgs e);
	}//end class
	#endregion

	#region CopyBufferStatusEventArgs - EventArgs for copy buffer operations
	/// <summary>
	/// CopyBufferStatusEventArgs - EventArgs for copy buffer operations
	/// </summary>
	public class CopyBufferStatusEventArgs : EventArgs
	{
		private CCopyItem _copyItem;

		public CopyBufferStatusEventArgs(CCopyItem CopyItem)
		{
			_copyItem = CopyItem;
		}

		public CCopyItem CopyItem
		{
			get {
				return _copyItem;
			}
		}

		/// <summary>
		/// Builds a status-bar line such as "Copy Buffer: Table - 3 Rows From: Users"; a null item
		/// shows "Empty", and unknown types show "Invalid".
		/// </summary>
		public string StatusMessage
		{
			get {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("Copy Buffer: ", 128);
				if (_copyItem == null) {
					sb.Append("Empty");
				} else {
					switch (_copyItem.CopyType) {
						case CCopyItem.eCopyTypes.Invalid:
							sb.Append("Invalid");
							break;
						case CCopyItem.eCopyTypes.SystemTable :
						case CCopyItem.eCopyTypes.FieldTable :
							// FieldTable items are also cast to CTableCopyItem, so that type must
							// hold for both cases.
							CTableCopyItem tableCI = _copyItem as CTableCopyItem;
							sb.Append("Table - ");
							sb.Append(tableCI.Count.ToString());
							sb.Append(" Rows From: ");
							sb.Append(tableCI.TableName);
							break;
						default:
							sb.Append("Invalid");
							break;
					}//end switch
				}//end if
				return sb.ToString();
			}
		}//end StatusMessage
	}//end class
	#endregion

} //End Namespace IxveMex.eADMIT.Common
