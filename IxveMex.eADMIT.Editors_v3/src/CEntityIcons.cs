/*
 * Loads every .ico file from a Graphics\Icons\Entities folder under the application start-up
 * folder once, in the static constructor, and exposes them both as a table of icons and as a
 * shared 16x16 ImageList. Icons are keyed by their upper-cased file name without extension. A
 * second table maps that key to the icon's position in the ImageList, which GetImageListIconIndex
 * looks up without regard to case.
 */
using System;
using System.IO;
using System.Resources;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v3
{
	public class CEntityIcons
	{
		#region Fields
		private static string _IconDirectory = "";
		private static Hashtable _IconImages = new Hashtable();
		private static ImageList _EntityImageList = new ImageList();
		private static Hashtable _IndicesImageList = new Hashtable();

		public const string NonReportableIcon = "Notreportable";
		public const string UnknownIcon		  = "Unknown";
		public const string ReportableIcon	  = "Reportable";
		public const string EntityDisabled	  = "EntityDisabled";
		public const string FieldIcon		  = "Field";
		public const string FieldIcon_Disabled= "Field_D";
		public const string FieldIcon_Key	  = "FieldK";
		public const string FieldIcon_ParentKey= "FieldPK";
		public const string FieldIcon_TimeSeries= "FieldT";
		public const string FieldIcon_TimeSeries_Disabled= "FieldT_D";
		public const string FieldIcon_Remote= "FieldR";
		public const string FieldIcon_Remote_Disabled= "FieldR_D";
		#endregion

		#region Constructors
		static CEntityIcons()
		{
			_IconDirectory = Path.Combine(Application.StartupPath, "Graphics");
			_IconDirectory = Path.Combine(_IconDirectory, "Icons");
			_IconDirectory= Path.Combine(_IconDirectory, "Entities");
			
			// LoadIcons must run first, since the image list is filled from the icons it loaded.
			LoadIcons();
			_EntityImageList.ImageSize = new Size(16,16);
			_EntityImageList.ColorDepth = ColorDepth.Depth8Bit;
			_EntityImageList.TransparentColor = Color.Transparent;
			LoadEntityImageList();
		}
		#endregion

		public static ImageList EntityImageList
		{
			get{return _EntityImageList;}
		}

		private static void LoadEntityImageList()
		{
			if(CEntityIcons._IconImages != null)
			{
				int count = 0;

				foreach(System.Collections.DictionaryEntry de in _IconImages)
				{	
					// An icon that failed to load is null here and is skipped, so it gets no index.
					if(de.Value == null)
						continue;
					_EntityImageList.Images.Add((System.Drawing.Icon)(de.Value));
					// count only advances for icons actually added, so each stored index matches
					// the image's position in the ImageList.
					_IndicesImageList.Add(de.Key.ToString().ToUpper(), count);
					count++;					
				}
			}
		}

		public static int GetImageListIconIndex(string IconName)
		{
			try
			{
				// An unknown name gives null from the table, which fails the unboxing cast and is
				// turned into -1 by the catch; a null IconName also ends in -1.
				return (int)_IndicesImageList[IconName.ToUpper()];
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
				// Names come back upper-cased, as stored.
				ArrayList myArray = new ArrayList(_IndicesImageList.Keys); 
				myArray.Sort();
				return myArray;	
			}
		}

		private static void LoadIcons()
		{

			try
			{
				DirectoryInfo dirInfo = new DirectoryInfo(_IconDirectory);
				FileInfo[] fileInfos = dirInfo.GetFiles("*.ico");
				foreach(FileInfo fi in fileInfos)
				{
					string filename = Path.GetFileNameWithoutExtension(fi.Name);
					_IconImages.Add(filename.ToUpper(), IconImage(fi.Name));
				}
			}
			catch
			{
				// Any failure to read the folder, such as the folder not existing, leaves no icons
				// at all, so the image list stays empty and every lookup returns -1.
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

			try
			{
                string filename = Path.Combine(_IconDirectory, IconName);
				Icon CurIcon = new Icon(filename);
				return CurIcon;
			}
			catch
			{
				return null;
			}
		}
	}
}
