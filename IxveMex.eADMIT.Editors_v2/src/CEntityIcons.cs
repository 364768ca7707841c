/*
 * Loads every .ico file from the Graphics, Icons, Entities folder chain under the application
 * directory into a static table keyed by upper-cased file name. It then copies those icons into a
 * 16x16 ImageList and records each name's position in it. All of this runs once in the static
 * constructor, and LoadIcons must run before LoadEntityImageList, which reads the table LoadIcons
 * fills. Callers look icons up by name, in any letter case, through GetImageListIconIndex.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v2
{
	/// <summary>
	/// Point Management page : collection of PointIcons 
	/// </summary> 
	public class CEntityIcons
	{
		/// <summary>
		/// Passing one of these names to GetImageListIconIndex finds an icon only if the folder
		/// holds an .ico file of that name, in any letter case.
		/// </summary>
		public const string   			NonReportableIcon = "Notreportable";
		public const string   			UnknownIcon = "Unknown";
		public const string   			ReportableIcon = "Reportable";
		public const string				EntityDisabled = "EntityDisabled";

		public const string   			FieldIcon = "Field";
		public const string   			FieldIcon_Disabled = "Field_D";

		public const string   			FieldIcon_Key = "FieldK";
		public const string   			FieldIcon_ParentKey = "FieldPK";
		public const string   			FieldIcon_TimeSeries = "FieldT";
		public const string   			FieldIcon_TimeSeries_Disabled = "FieldT_D";
		public const string   			FieldIcon_Remote = "FieldR";
		public const string   			FieldIcon_Remote_Disabled = "FieldR_D";
								
		private static string			_IconDirectory = "";
		private static Hashtable		_IconImages = new Hashtable();
		private static ImageList		_EntityImageList = new ImageList();
		private static Hashtable		_IndicesImageList = new Hashtable();

		static CEntityIcons()
		{
			_IconDirectory = Path.Combine(Application.StartupPath, "Graphics");
			_IconDirectory = Path.Combine(_IconDirectory, "Icons");
			_IconDirectory = Path.Combine(_IconDirectory, "Entities");
			LoadIcons();

			_EntityImageList.ImageSize = new Size(16, 16);
			_EntityImageList.ColorDepth = ColorDepth.Depth8Bit;
			_EntityImageList.TransparentColor = System.Drawing.Color.Transparent;
			LoadEntityImageList();
		}

		public static ImageList EntityImageList
		{
			get{return _EntityImageList;}
		}

		private static void LoadEntityImageList()
		{
			if (_IconImages != null)
			{
				int IconIndex = 0;
				foreach (DictionaryEntry de in _IconImages)
				{
					// Icons that failed to load are stored as null and skipped here without using
					// up an index, so recorded indices stay equal to ImageList positions.
					if (de.Value == null)
						continue;
					_EntityImageList.Images.Add((System.Drawing.Icon)de.Value);
					_IndicesImageList.Add(de.Key.ToString().ToUpper(), IconIndex);
					IconIndex++;
				}
			}

		}

		public static int GetImageListIconIndex(string IconName)
		{
			try
			{
				// For a missing name the Hashtable returns null, and unboxing that throws, which
				// becomes -1; a null IconName also ends at -1.
				return (int) _IndicesImageList[IconName.ToUpper()];
			}
			catch
			{
				return -1;
			}
		}

		public static System.Collections.ArrayList SortedIconNamesArray
		{
			get
			{
				System.Collections.ArrayList sortedIcons = 
					new System.Collections.ArrayList(_IndicesImageList.Keys);
				sortedIcons.Sort();
				return sortedIcons;
			}
		}

		private static void LoadIcons()
		{
			try
			{
				DirectoryInfo dir = new DirectoryInfo(_IconDirectory);
				FileInfo[] files = dir.GetFiles("*.ico");

				foreach (FileInfo file in files)
				{
					string IconName = Path.GetFileNameWithoutExtension(file.Name);
					_IconImages.Add(IconName.ToUpper(),IconImage(file.Name));
				}
			}
			catch
			{
				// Any failure drops the whole table and leaves the ImageList empty. This includes
				// two files whose names differ only in case, since both map to the same
				// upper-cased key.
				_IconImages = null;
			}
		}

		public static Hashtable IconImages
		{
			get{return _IconImages;}
		}

		public static string IconDirectory
		{
			get{return _IconDirectory;}
		}

		private static System.Drawing.Icon IconImage(string IconName)
		{
			try
			{
				string IconFilePath = Path.Combine(_IconDirectory,IconName);
				System.Drawing.Icon imageFile = new Icon(IconFilePath);
				return imageFile;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
