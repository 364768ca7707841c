using IxveMex.eADMIT.Editors_v3;
using Xunit;

namespace Editors.Tests
{
	public class LoginTests
	{
		[Fact]
		public void AdminLogsInAndConnects()
		{
			using (StandInServer server = new StandInServer())
			{
				string err;
				CEServer eServer = server.Login("admin", "admin", out err);
				Assert.True(eServer != null, err);
				Assert.True(eServer.IsConnected);
			}
		}
	}
}
