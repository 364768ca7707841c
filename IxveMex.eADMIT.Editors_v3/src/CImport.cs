/*
 * Keeps the CEServer it is given. On construction it attaches two of its own handlers to the
 * transmit-error and progress-status events of that server's SecurityData.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Summary description for CImport.
	/// </summary>
	public class CImport
	{
		//attributes
		private CEServer							_eServer;
		private readonly string						_className = typeof(CImport).Name;
		
		//construction
		public CImport(CEServer eServer)
		{
			// The server must be non-null and have a non-null SecurityData, because both are used
			// on the next lines to attach the handlers.
			_eServer=eServer;

			_eServer.SecurityData.TransmitError += new CSecurity.TransmitErrorHandler(securityData_TransmitError);
			_eServer.SecurityData.ProgressStatus += new CSecurity.ProgressStatusHandler( SecurityData_ProgressStatus);
		}
		private void securityData_TransmitError(object sender, CTransmitErrorEventArgs e)
		{

		}
		private void SecurityData_ProgressStatus(object sender, CTransmitProgressEventArgs e)
		{

		}

	}
}
