/*
 * Looks up localized web service messages by ID from a resource set embedded in the assembly that
 * holds Constants; the static constructor creates the shared ResourceManager once.
 */
using System.Resources;
using System.Reflection;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Access to the localized web service messages.
	/// </summary>
	public class WsMessages
	{
		static ResourceManager _rm; 
		static WsMessages()
		{
			_rm = new ResourceManager("IxveMex.eADMIT.Common.Resources.wsMessages", Assembly.GetAssembly(typeof(Constants))); 
 		} 

		private WsMessages()
		{
		}

		public static string GetString(string MessageID)
		{
			return WsMessages.GetString(MessageID, true);
		}

		public static string GetString(string MessageID, bool SuppressErrors)
		{
			try
			{
				return _rm.GetString(MessageID);
			}
			catch
			{
				// When the lookup throws, the one-argument overload gets a text naming the ID
				// instead; passing false rethrows.
				if (SuppressErrors)
				{
					return string.Format("Error getting resource string {0}", MessageID);
				}
				else
				{
					throw;
				}
			}
		}
	}
}
