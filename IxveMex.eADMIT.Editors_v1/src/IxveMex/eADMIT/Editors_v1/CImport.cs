namespace IxveMex.eADMIT.Editors_v1
{
    using IxveMex.eADMIT.Common;

	/// <summary>
	/// Summary description for CImport.
	/// </summary>
	public class CImport
	{
        private CEServer         _eServer;          // The enterprise server
        private readonly string  _className = typeof(CImport).Name;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eServer">The enterprise server</param>
        public CImport(CEServer eServer)
        {
            // Save the eServer
            _eServer = eServer;

            // Set up the event handlers
            _eServer.SecurityData.TransmitError += new CSecurity.TransmitErrorHandler(securityData_TransmitError);
            // Subscribing ties this object's lifetime to SecurityData, which keeps it reachable
            // until the handlers are removed.
            _eServer.SecurityData.ProgressStatus += new CSecurity.ProgressStatusHandler(SecurityData_ProgressStatus);
        }
        /// <summary>
        /// Transmit errors are received and ignored here; nothing is reported or rethrown.
        /// </summary>
        private void securityData_TransmitError(object sender, CTransmitErrorEventArgs e)
        {
        }

        /// <summary>
        /// Progress events are received and ignored here.
        /// </summary>
        private void SecurityData_ProgressStatus(object sender, CTransmitProgressEventArgs e)
        {
        }
	}
}
