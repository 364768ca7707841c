/*
 * Loads each .ico file from Graphics/Icons/Entities under the startup folder once, in the static
 * constructor, into a table keyed by upper-cased file name. It then copies the loaded icons into
 * one shared 16x16 image list and records each name's index there. Lookups upper-case the name, so
 * they ignore case.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// The class name for the icons is the name of the icon image without the extension,
	/// and all upper case.
	/// </summary>
	public class CEntityIcons
	{
		public const string NonReportableIcon = "Notreportable";
		public const string UnknownIcon = "Unknown";
		public const string ReportableIcon = "Reportable";
		public const string EntityDisabled = "EntityDisabled";

		public const string FieldIcon = "Field";
		public const string FieldIcon_Disabled = "Field_D";
		public const string FieldIcon_Key = "FieldK";
		public const string FieldIcon_ParentKey = "FieldPK";
		public const string FieldIcon_TimeSeries = "FieldT";
		public const string FieldIcon_TimeSeries_Disabled = "FieldT_D";
		public const string FieldIcon_Remote = "FieldR";
		public const string FieldIcon_Remote_Disabled = "FieldR_D";

		private static string _IconDirectory = "";
		private static Hashtable _IconImages = new Hashtable();
		private static ImageList _EntityImageList = new ImageList();
		private static Hashtable _IndicesImageList = new Hashtable();
		/// <summary>
		/// LoadIcons must fill the table before LoadEntityImageList reads it, and the image list's
		/// size and depth are set before any image is added.
		/// </summary>
		static CEntityIcons()
		{
			_IconDirectory = Path.Combine(Application.StartupPath, "Graphics");
			_IconDirectory = Path.Combine(_IconDirectory, "Icons");
			_IconDirectory = Path.Combine(_IconDirectory, "Entities");
			LoadIcons();

			_EntityImageList.ImageSize = new Size(16,16);
			_EntityImageList.ColorDepth = ColorDepth.Depth8Bit;
			_EntityImageList.TransparentColor = Color.Transparent;
			LoadEntityImageList();
		}
		public CEntityIcons()
		{
		}
		public static ImageList EntityImageList
		{
			get{return _EntityImageList;}
		}

		private static void LoadEntityImageList()
		{
			if( _IconImages != null )
			{
				// The index counts only icons that loaded, so it matches each image's position in
				// the list: if A loads, B fails and C loads, A gets 0 and C gets 1. Order follows
				// the Hashtable's enumeration, not the names.
				int i = 0;
				foreach( DictionaryEntry de in _IconImages )
				{
					if( de.Value == null )
						continue;
					_EntityImageList.Images.Add((Icon)de.Value);
					_IndicesImageList.Add(de.Key.ToString().ToUpper(),i);
					i += 1;
				}
			}
		}

		public static int GetImageListIconIndex(string IconName)
		{
			try
			{
				// A missing name makes the indexer return null, and unboxing it throws; that, or a
				// null name, returns -1.
				return (int)(_IndicesImageList[IconName.ToUpper()]);
			}
			catch
			{
				return -1;
			}
		}


		public static ArrayList SortedIconNamesArray
		{
			get
			{
				// Builds a fresh sorted copy of the upper-cased names on each read.
				ArrayList al = new ArrayList(_IndicesImageList.Keys);
				al.Sort();
				return al;
			}
		}

		private static void LoadIcons()
		{
			try
			{
				System.IO.DirectoryInfo di = new DirectoryInfo(_IconDirectory);
				System.IO.FileInfo[] iconFileInfoCollection = di.GetFiles("*.ico");
				string className;

				foreach(FileInfo fi in iconFileInfoCollection)
				{
					className = System.IO.Path.GetFileNameWithoutExtension(fi.Name);
					_IconImages.Add(className.ToUpper(),IconImage(fi.Name));
				}
			}
			catch
			{
				// Any failure, such as a missing directory, leaves IconImages null and the image
				// list empty.
				_IconImages = null;
			}
		}

		public static Hashtable IconImages
		{
			get
			{
				return _IconImages;
			}
		}

		public static string IconDirectory
		{
			get
			{
				return _IconDirectory;
			}
		}

		private static System.Drawing.Icon IconImage(string IconName)
		{
			// A file that cannot be read as an icon gives a null entry, which the image list
			// skips.
			try
			{
				string icoPath = Path.Combine(_IconDirectory, IconName);
				Icon ico = new Icon(icoPath);
				return ico;
			}
			catch
			{
				return null;
			}
		}
	}
}
