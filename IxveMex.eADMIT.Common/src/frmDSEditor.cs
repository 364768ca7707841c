using System;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Base of the data source editors, which show either the local or only the global data
	/// sources.
	/// </summary>
	public class frmDSEditor : frmEditor
	{
		protected bool _displayGlobalOnly;

		public frmDSEditor()
		{
		}

		public bool DisplayGlobalOnly
		{
			get { return _displayGlobalOnly; }
		}
	}
}
