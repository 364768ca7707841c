/*
 * Holds the rows copied by CCopyItem.StoreSelectedRows, together with their source table name and
 * copy type, for the copy buffer.
 */
using System.Data;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Summary description for CTableCopyItem.
	/// </summary>
	public class CTableCopyItem : CCopyItem
    {
		private DataRow[] _dataRows=null;
		private string _tableName="";

		public CTableCopyItem(DataRow[] Rows,string TableName,CCopyItem.eCopyTypes CopyType) : base(CopyType)
        {
			_tableName = TableName;
			_dataRows = Rows;
        }
		public string TableName
        {
			get
            {
				return _tableName;
            }
        }
		public DataRow[] Rows
        {
			get
            {
				return _dataRows;
            }
        }
		public bool IsValid
        {
			get
            {
				// Count reads the array length, so it needs IsValid to be true first.
				return (_dataRows == null) ? false : true; 
            }
        }
		public int Count
        {
			get
            {
				return _dataRows.Length;
            }
        }
    }
}
