/*
 * Opens help pages in an Internet Explorer process when a control raises HelpRequested.
 * SetHelpHandler attaches HandleHelpRequest. That handler ignores a request that comes within five
 * seconds of the last one and builds a topic query. It then closes any earlier help window and
 * starts the same Process object again with a local file URL or the online help address. A failure
 * to start is shown to the user in a message box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
	public class CHelp
	{
		/// <summary>
		/// The local page is used only when HelpURL is empty; it starts out empty, as after a disconnect.
		/// </summary>
		private const string HELP_DIR = "Help";
		private const string HELP_LOCAL_PAGE = "ag_connection.html";
		private const string HELP_PAGE = "/wwhelp.html";
		/// <summary>
		/// Created on the first request and restarted with new arguments on each later one.
		/// </summary>
		private static Process _IEHelpProc;
		private static string _lastHelpKeyword;
		private static DateTime _lastHelpRequest;
    private static string _helpURL = "";
    private static string _className;

		private CHelp()
		{
		}
		#region PROPERTIES
    public static string HelpURL
    {
      get { return _helpURL;}
      set { _helpURL = value;}
    }
    #endregion
    #region PUBLIC METHODS
    public static void SetHelpHandler(System.Windows.Forms.Control sender)
		{
			sender.HelpRequested += new HelpEventHandler(HandleHelpRequest);
		}
		public static void HandleHelpRequest(object sender, HelpEventArgs e)
		{
			Form oForm;
			string sTopic;
			string sReverseURL;
			string sMsg;
			string sTitle;
			long lTimeElapsed;

			oForm = Form.ActiveForm; 
			sTopic = GetHelpKeyword(sender, oForm);
			sReverseURL = "";

			// Screen out repeated requests from the same location
			lTimeElapsed = DateTime.Now.Ticks - _lastHelpRequest.Ticks;
			Trace.WriteLine(lTimeElapsed.ToString());
			if(lTimeElapsed < 50000000)
			{
				return;
			}
			// Cache new request info
			_lastHelpKeyword = sTopic; 
			_lastHelpRequest = DateTime.Now;

			// Determine which page to display
			if(sTopic.Length == 0)
			{
				sReverseURL = "?context=help&topic=start_page"; //Display default page
			}
			else
			{
				// A non-empty topic asks for that single topic. The query is used only when
				// HelpURL is set.
				sReverseURL = "?context=help&topic=" + sTopic + "&single=true"; 
			}

			//Get IE open if its not already
			try
			{
				if(_IEHelpProc == null)
				{
					_IEHelpProc = new Process();
					_IEHelpProc.EnableRaisingEvents = false; 
					_IEHelpProc.StartInfo = new ProcessStartInfo("iexplore.exe");
				}
				else
				{
					try
					{
						// An earlier window that is still open is asked to close before Start runs
						// again. HasExited throws if no process ever started; the inner catch
						// traces that.
						if(_IEHelpProc.HasExited == false)
						{
							_IEHelpProc.CloseMainWindow();
						}
					}
					catch(Exception xx)
					{
						Trace.WriteLine(xx.Message);
					}
				}

				//Display it
				string args = "";
        if (HelpURL.Length == 0)
        {
          // The quotes keep a startup path that contains spaces as a single argument.
          args = "\"file://" + Path.Combine(Path.Combine(Application.StartupPath, HELP_DIR), HELP_LOCAL_PAGE) + "\"";
        }
        else
        {
          args = "\"" + HelpURL + HELP_PAGE + sReverseURL + "\"";
        }
				_IEHelpProc.StartInfo.Arguments = args;
				_IEHelpProc.Start();
				// Waiting for input idle and then resetting the timestamp starts the five-second
				// window once the browser is ready.
				_IEHelpProc.WaitForInputIdle();
				_lastHelpRequest = DateTime.Now;
			}
			catch(Exception x)
			{
				// Display warning to user
				sMsg = string.Format(Messages.GetString(_className, "CannotDisplay.Msg")
					, x.Message);
				sTitle = Messages.GetString(_className, "CannotDisplay.Title");
				MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK
					, MessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// Returns an empty topic when no form is active or when the sender is a menu item.
		/// </summary>
		private static string GetHelpKeyword(object sender, System.Windows.Forms.Form oForm)
		{
			string sTopic;
			string sControl;

			sTopic = "";
			sControl = "";

			//Determine which topic to display
			if(oForm == null)
			{
				return sTopic;
			}

			if(sender is System.Windows.Forms.MenuItem)
			{
				if(((System.Windows.Forms.MenuItem)sender).Text.IndexOf("Contents") >= 0)
				{
					sTopic = "";  
				}
				return sTopic;
			}

			switch(oForm.GetType().Name)
			{
				case "frmMain":
					// sControl stays empty if frmMain has no active control.
					if(oForm.ActiveControl != null)
					{
						sControl = oForm.ActiveControl.Name;
					}
					break;
				default:
					sControl = oForm.Name;
					break;
			}

			sTopic = "";
			return sTopic;
		}
	}
}
