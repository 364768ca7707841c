namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Pass counts handed to CBaseServiceAPI.SetRefresh after a change on the server, so the
	/// cached data is read again in the background.
	/// </summary>
	public class DiscoverRefresh
	{
		/// <summary>
		/// One more refresh pass, the same count CEServer.Connect and EnterpriseData use after
		/// their own changes.
		/// </summary>
		public const int Refresh = 1;

		private DiscoverRefresh()
		{
		}
	}
}
