using System.Windows.Forms;
using System.IO;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Holds the log and data folders used by import and export.
	/// </summary>
	public class TransmitBase
	{
		/// <summary>
		/// The default folders sit under the application's startup folder as Logs\Export,
		/// Logs\Import and ExportData, and are not created until a setter runs.
		/// </summary>
		static string _exportLogPath = Path.Combine(Application.StartupPath, Path.Combine("Logs","Export"));
		static string _importLogPath = Path.Combine(Application.StartupPath, Path.Combine("Logs","Import"));
		static string _exportDataPath = Path.Combine(Application.StartupPath, "ExportData");

		/// <summary>
		/// Construct the Base ImportExport
		/// </summary>
		public TransmitBase()
		{
		}

		/// <summary>
		/// _exportLogPath stores Path to Log Directory Exported data
		/// </summary>
		public static string ExportLogPath
		{
			get
			{
				return _exportLogPath;
			}
			set
			{
				// The new path is stored before the folder is checked, so if creation throws the
				// property still holds the new path.
				_exportLogPath = value; 
				DirectoryInfo di =new DirectoryInfo (_exportLogPath);
				// Create also builds any missing parent folders; an existing folder is left
				// untouched.
				if (!di.Exists)
				{
					//if the diresctory does not exist create it
					di.Create();

				} 
				di = null; 
			}
		}

		/// <summary>
		/// _importLogPath stores Path to Log Directory for imported Data
		/// </summary>
		public static string ImportLogPath
		{
			get
			{
				return _importLogPath;
			}
			set
			{
				_importLogPath = value; 
				DirectoryInfo di =new DirectoryInfo (_importLogPath);
				if (!di.Exists)
				{
					//if the diresctory does not exist create it
					di.Create();

				} 
				di = null; 
			}
		}

		/// <summary>
		/// _exportDataPath stores Path to Directory For Store all the exported data
		/// </summary>
		public static string ExportDataPath
		{
			get
			{
				return _exportDataPath;
			}
			set
			{
				_exportDataPath = value; 
				DirectoryInfo di =new DirectoryInfo (_exportDataPath);
				if (!di.Exists)
				{
					//if the diresctory does not exist create it
					di.Create();

				} 
				di = null; 
			}
		}
	}
}
