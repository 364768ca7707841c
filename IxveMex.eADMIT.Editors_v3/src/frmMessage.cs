namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using IxveMex.eADMIT.Common;

	/// <summary>
	/// The notice form of frmPopUpMessage: OK, and "OK to All" so the import wizard stops
	/// repeating the same warning.
	/// </summary>
	public class frmMessage : frmPopUpMessage
	{
		public frmMessage() : base()
		{
			this.CancelButton = AddButton("&OK", Constants.MessageResponse.OK);
			AddButton("OK to &All", Constants.MessageResponse.OkToAll);
		}
	}
}
