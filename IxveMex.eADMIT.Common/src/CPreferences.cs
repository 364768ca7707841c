/*
 * Keeps the application's user preferences in one XML document that all callers share. The
 * document is loaded from an options file beside the executable when the class is first used, and
 * it is written back only by SaveDOM or by SetSize. Each property or method finds its element
 * either directly under the root or under the root's Preferences element and its Colors,
 * RefreshRates and Sizes children. Most getters create a missing element with a default value, so
 * reading a preference can change the document. Window bounds and list column widths share the
 * same named Size records.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
 
namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Summary description for Preferences.
	/// </summary>
	public class CPreferences 
	{
		/// <summary>
		/// Element names. WebService, LastUserName, LastWebService and DiagnosticLevel sit directly
		/// under the document root, and the others sit below the Preferences element.
		/// </summary>
		private const string DOM_NODE_WEBSERVICE="WebService";
		private const string DOM_NODE_LASTUSERNAME="LastUserName";
		private const string DOM_NODE_LASTWEBSERVICE="LastWebService";
		private const string DOM_NODE_PREFERENCES="Preferences";
		private const string DOM_NODE_REFRESHRATES="RefreshRates";
		private const string DOM_NODE_REFRESHRATE="RefreshRate";
		private const string DOM_NODE_COLORS="Colors";
		private const string DOM_NODE_SIZES="Sizes";
		private const string DOM_NODE_SIZE="Size";

		private const string DOM_NODE_ENTITY_COLOR="EntityColor";
		private const string DOM_NODE_FIELD_COLOR="FieldColor";
		private const string DOM_NODE_DS_COLOR="DatasourceColor";
		private const string DOM_NODE_ENTDS_COLOR="EnterpriseDatasourceColor";
		private const string DOM_NODE_AGENT_COLOR="AgentColor";	
		private const string DOM_NODE_DIAGNOSTICLEVEL="DiagnosticLevel";
		private const string DOM_NODE_DEFAULTEXPORTFOLDER="DefaultExportFolder";

		/// <summary>
		/// Values of the name attribute on RefreshRate elements, except TAG_DEFAULTEXPORTFOLDER,
		/// which is used as an element name under Preferences.
		/// </summary>
		private const string TAG_ENTITIES="Entities";
		private const string TAG_DATASOURCES="Datasources";
		private const string TAG_AGENTTYPES="AgentTypes";
		private const string TAG_AUTOSAVEENTITYDATA="AutoSaveEntityData";
		private const string TAG_SHOWERRORSASMSGBOX="ShowErrorsAsMessageBox";
		private const string TAG_DEFAULTEXPORTFOLDER="DefaultExportFolder";
		/// <summary>
		/// Attribute names used on RefreshRate elements (name, enabled, rate) and on Size elements
		/// (name, height, width, position_x, position_y).
		/// </summary>
		private const string ATTR_NAME="name";
		private const string ATTR_ENABLED="enabled";
		private const string ATTR_RATE="rate";
		private const string ATTR_TYPE="type";
		private const string ATTR_HEIGHT="height";
		private const string ATTR_WIDTH="width";
		private const string ATTR_POSX="position_x";
		private const string ATTR_POSY="position_y";
		
		
		
		/// <summary>
		/// The single in-memory document that every member reads and changes; edits stay in memory
		/// until SaveDOM writes it to _serviceXML.
		/// </summary>
		private static XmlDocument _dom = new XmlDocument();
		/// <summary>
		/// Options file path: the startup folder, the executable's name without its extension, and
		/// "_options.xml". For C:\Apps\Tool.exe this gives C:\Apps\Tool_options.xml.
		/// </summary>
		private static string _serviceXML = Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(Application.ExecutablePath))+"_options.xml";
		/// <summary>
		/// Cached container elements, filled on first access by the matching properties below and
		/// then reused for every later lookup.
		/// </summary>
		private static XmlNode _prefsNode=null;
		private static XmlNode _colorsNode=null;
		private static XmlNode _ratesNode=null;
		private static XmlNode _sizesNode=null;
		/// <summary>
		/// Runs once, before the class is first used. Any failure to load, whether the file is
		/// missing or its XML cannot be parsed, falls to the catch and starts a new document in
		/// memory; nothing is written to disk until SaveDOM runs.
		/// </summary>
		static CPreferences()
		{
			
			try
			{
				_dom.Load(_serviceXML);
			}
			catch
			{
				//doesnt exist, create it
				_dom.RemoveAll();
				// After clearing, the document holds only a declaration and a root element named
				// after the executable, which is the shape every other member expects from
				// DocumentElement.
				XmlDeclaration xmlDec = _dom.CreateXmlDeclaration("1.0",null,null);
				_dom.AppendChild(xmlDec);
				XmlElement xmlEle = _dom.CreateElement(Path.GetFileNameWithoutExtension(Application.ExecutablePath));
				_dom.AppendChild(xmlEle);

			}
		}
		/// <summary>
		/// Private constructor; all members are static, so the class is never instantiated.
		/// </summary>
		private CPreferences()
		{

		}

		/// <summary>
		/// Builds an XPath string literal for use in a predicate. Text without a single quote is
		/// wrapped in single quotes, and text with a single quote but no double quote is wrapped in
		/// double quotes. Text with both becomes a concat call, so a'b"c gives
		/// concat('a',"'",'b"c'). Null is treated as empty and gives ''.
		/// </summary>
		private static string XPathLiteral(string value)
		{
			if (value == null)
			{
				value = "";
			}
			if (value.IndexOf('\'') < 0)
			{
				return "'" + value + "'";
			}
			if (value.IndexOf('"') < 0)
			{
				return "\"" + value + "\"";
			}
			// Each single quote closes the current single-quoted piece, adds the quote as a
			// double-quoted "'" argument, and then opens a new single-quoted piece.
			return "concat('" + value.Replace("'", "',\"'\",'") + "')";
		}

		/// <summary>
		/// Returns the root's Preferences element, appending an empty one the first time if the
		/// document has none, and caches it. ColorsNode, RefreshRatesNode and SizesNode find or
		/// create their own element under it in the same way.
		/// </summary>
		private static XmlNode PrefsNode
		{
			get
			{
				if (_prefsNode == null)
				{
					XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(DOM_NODE_PREFERENCES);
					if (node != null)
					{
						_prefsNode = node;
					}
					else
					{
						XmlNode hookNode = BaseDOM.DocumentElement;
						XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_PREFERENCES);
						hookNode.AppendChild(newNode);
						_prefsNode = newNode;
					}
				}
				return _prefsNode;
			}
		}
		private static XmlNode ColorsNode
		{
			get
			{
				if (_colorsNode == null)
				{
					XmlNode node = PrefsNode.SelectSingleNode(DOM_NODE_COLORS);
					if (node != null)
					{
						_colorsNode = node;
					}
					else
					{
						XmlNode hookNode = PrefsNode;
						XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_COLORS);
						hookNode.AppendChild(newNode);
						_colorsNode = newNode;
					}
				}
				return _colorsNode;
			}
		}
		private static XmlNode RefreshRatesNode
		{
			get
			{
				if (_ratesNode == null)
				{
					XmlNode node = PrefsNode.SelectSingleNode(DOM_NODE_REFRESHRATES);
					if (node != null)
					{
						_ratesNode = node;
					}
					else
					{
						XmlNode hookNode = PrefsNode;
						XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_REFRESHRATES);
						hookNode.AppendChild(newNode);
						_ratesNode = newNode;
					}
				}
				return _ratesNode;
			}
		}
		private static XmlNode SizesNode
		{
			get
			{
				if (_sizesNode == null)
				{
					XmlNode node = PrefsNode.SelectSingleNode(DOM_NODE_SIZES);
					if (node != null)
					{
						_sizesNode = node;
					}
					else
					{
						XmlNode hookNode = PrefsNode;
						XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_SIZES);
						hookNode.AppendChild(newNode);
						_sizesNode = newNode;
					}
				}
				return _sizesNode;
			}
		}

		/// <summary>
		/// Stored as the text of a LastUserName element directly under the root. The getter returns
		/// "" when the element is missing and appends an empty one, so a later SaveDOM writes it
		/// out.
		/// </summary>
		public static string LastUserName 
		{
			get
			{
				string returnValue="";
				//first see if its defined
				XmlNode nodeUserName = BaseDOM.DocumentElement.SelectSingleNode(DOM_NODE_LASTUSERNAME);
				if (nodeUserName != null)
				{
					returnValue = nodeUserName.InnerText;
				}
				else
				{
					//create the xml value
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_LASTUSERNAME);
					newNode.InnerText = returnValue;
					hookNode.AppendChild(newNode);
				}
				return returnValue;
			}
			set
			{
				XmlNode nodeUserName = BaseDOM.DocumentElement.SelectSingleNode(DOM_NODE_LASTUSERNAME);
				if (nodeUserName != null)
				{
					nodeUserName.InnerText = value;
				}
				else
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_LASTUSERNAME);
					newNode.InnerText = value;
					hookNode.AppendChild(newNode);
				}
			}
		}
		/// <summary>
		/// Same storage and defaulting as LastUserName, using a LastWebService element under the
		/// root.
		/// </summary>
		public static string LastWebService 
		{
			get
			{
				string returnValue="";
				//first see if its defined
				XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(DOM_NODE_LASTWEBSERVICE);
				if (node != null)
				{
					returnValue = node.InnerText;
				}
				else
				{
					//create the xml value
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_LASTWEBSERVICE);
					newNode.InnerText = returnValue;
					hookNode.AppendChild(newNode);
				}
				return returnValue;
			}
			set
			{
				XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(DOM_NODE_LASTWEBSERVICE);
				if (node != null)
				{
					node.InnerText = value;
				}
				else
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_LASTWEBSERVICE);
					newNode.InnerText = value;
					hookNode.AppendChild(newNode);
				}
			}
		}
		/// <summary>
		/// Collects the text of WebService elements in document order. GetElementsByTagName
		/// searches the whole document at any depth, while SetWebService and RemoveWebService look
		/// only at direct children of the root.
		/// </summary>
		public static System.Collections.ArrayList GetWebServiceList()
		{
			
			ArrayList list = new ArrayList();
			XmlNodeList matches = BaseDOM.GetElementsByTagName(DOM_NODE_WEBSERVICE);
			foreach (XmlNode matchNode in matches)
			{
				list.Add(matchNode.InnerText);
			}
			return list;
		}

		/// <summary>
		/// Appends a WebService element under the root only when no direct child already has
		/// exactly this text, so two calls with the same value store one entry. The predicate [. =
		/// ...] compares the element's whole string value against the quoted literal.
		/// </summary>
		public static void SetWebService(string webService)
		{
			string arrTest = string.Format("{0}[. = {1}]", DOM_NODE_WEBSERVICE, XPathLiteral(webService));
			XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(arrTest);
			if (node == null)
			{
				XmlNode hookNode = BaseDOM.DocumentElement;
				XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_WEBSERVICE);
				newNode.InnerText = webService;
				hookNode.AppendChild(newNode);

			}
		}
		/// <summary>
		/// Removes only the first direct root child whose text equals webService; a value that is
		/// not stored leaves the document unchanged.
		/// </summary>
		public static void RemoveWebService(string webService)
		{
			string arrTest = string.Format("{0}[. = {1}]", DOM_NODE_WEBSERVICE, XPathLiteral(webService));
			XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(arrTest);
			if (node != null)
			{
				XmlNode hookNode = BaseDOM.DocumentElement;
				hookNode.RemoveChild(node);

			}
		}
		/// <summary>
		/// Gets or sets the argb value for entities
		/// </summary>
		public static int EntityARGBValue 
		{
			// Reads the EntityColor element under Colors as a decimal integer; when the element is
			// missing, it appends one holding "0" and returns 0. Int32.Parse throws if the stored
			// text is not an integer. An opaque colour such as 0xFF000000 is negative as an int
			// and is stored as -16777216.
			get
			{
				XmlNode node;
				node = ColorsNode.SelectSingleNode(DOM_NODE_ENTITY_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_ENTITY_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
					node.InnerText = "0";
                }
                return Int32.Parse(node.InnerText);
            }
			// Writes the value as decimal text, creating the EntityColor element under Colors if
			// needed; the file changes only when SaveDOM runs.
			set
			{
				XmlNode node = ColorsNode.SelectSingleNode(DOM_NODE_ENTITY_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_ENTITY_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
				}
				node.InnerText = value.ToString();
            }
        }

		/// <summary>
		/// Gets or sets the argb value for fields
		/// </summary>
		public static int FieldARGBValue 
		{
			// Same as EntityARGBValue, for the FieldColor element.
			get
			{
				XmlNode node;
				node = ColorsNode.SelectSingleNode(DOM_NODE_FIELD_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_FIELD_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
					node.InnerText = "0";
                }
                return int.Parse(node.InnerText);
            }
			set
			{
				XmlNode node = ColorsNode.SelectSingleNode(DOM_NODE_FIELD_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_FIELD_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
				}
				node.InnerText = value.ToString();
            }
        }
		/// <summary>
		/// Gets or sets the argb value for agents
		/// </summary>
		public static int AgentARGBValue 
		{
			// Same as EntityARGBValue, for the AgentColor element.
			get
			{
				XmlNode node;
				node = ColorsNode.SelectSingleNode(DOM_NODE_AGENT_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_AGENT_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
					node.InnerText = "0";
                }
                return Int32.Parse(node.InnerText);
            }
			set
			{
				XmlNode node = ColorsNode.SelectSingleNode(DOM_NODE_AGENT_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_AGENT_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
				}
				node.InnerText = value.ToString();
            }
        }
		/// <summary>
		/// Gets or sets the argb value for datasources
		/// </summary>
		public static int DatasourceARGBValue 
		{
			// Same as EntityARGBValue, for the DatasourceColor element.
			get
			{
				XmlNode node;
				node = ColorsNode.SelectSingleNode(DOM_NODE_DS_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_DS_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
					node.InnerText = "0";
                }
                return Int32.Parse(node.InnerText);
            }
			set
			{
				XmlNode node = ColorsNode.SelectSingleNode(DOM_NODE_DS_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_DS_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
				}
				node.InnerText = value.ToString();
            }
        }
		/// <summary>
		/// Gets or sets the argb value for servers
		/// </summary>
		public static int ServerARGBValue 
		{
			// Same as EntityARGBValue, for the EnterpriseDatasourceColor element, exposed under
			// the name ServerARGBValue.
			get
			{
				XmlNode node;
				node = ColorsNode.SelectSingleNode(DOM_NODE_ENTDS_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_ENTDS_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
					node.InnerText = "0";
                }
                return Int32.Parse(node.InnerText);
            }
			set
			{
				XmlNode node = ColorsNode.SelectSingleNode(DOM_NODE_ENTDS_COLOR);
				if (node == null)
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_ENTDS_COLOR);
					ColorsNode.AppendChild(newNode);
					node = newNode;
				}
				node.InnerText = value.ToString();
			}
		}

		
		/// <summary>
		/// Looks up a RefreshRate record, using enabled false and rate 30 if the record has to be
		/// created.
		/// </summary>
		private static XmlNode GetRefreshRateNode(string rateName)
		{
			return GetRefreshRateNode(rateName, false, 30);
		}
		/// <summary>
		/// Finds the RefreshRate element under RefreshRates whose name attribute equals rateName,
		/// or appends one with the given defaults. The defaults matter only on creation: once a
		/// record exists, later calls with other defaults return it unchanged, so the first call
		/// for a name decides its starting values.
		/// </summary>
		private static XmlNode GetRefreshRateNode(string rateName, bool defaultEnabled, int defaultRate)
		{
			//<RefreshRate name="Entities" enabled="True" rate="10" />
			string arrTest = string.Format("{0}[@{1}={2}]", DOM_NODE_REFRESHRATE, ATTR_NAME, XPathLiteral(rateName));
			XmlNode node = RefreshRatesNode.SelectSingleNode(arrTest);
			if (node == null)
			{
				XmlAttribute attr;
				XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_REFRESHRATE);
				attr = newNode.OwnerDocument.CreateAttribute(ATTR_NAME);
				attr.Value = rateName;
				newNode.Attributes.Append(attr);

				attr = newNode.OwnerDocument.CreateAttribute(ATTR_ENABLED);
				// bool.ToString writes "True" or "False", and bool.Parse in the readers accepts
				// either case.
				attr.Value = defaultEnabled.ToString();
				newNode.Attributes.Append(attr);

				attr = newNode.OwnerDocument.CreateAttribute(ATTR_RATE);
				attr.Value = defaultRate.ToString();
				newNode.Attributes.Append(attr);

				RefreshRatesNode.AppendChild(newNode);
				node = newNode;
			}
			return node;
		}

		/// <summary>
		/// Returns the rate attribute as an int, first creating the record with rate 30 if it is
		/// missing; int.Parse throws if the text is not an integer.
		/// </summary>
		private static int GetRefreshRate(string rateName)
		{
			XmlNode node = GetRefreshRateNode(rateName);
			return int.Parse(node.Attributes[ATTR_RATE].Value);
		}
		/// <summary>
		/// Overwrites only the rate attribute. A missing record is first created with enabled False
		/// and rate 30, and then its rate is replaced.
		/// </summary>
		private static void SetRefreshRate(string rateName, int rateValue)
		{
			XmlNode node = GetRefreshRateNode(rateName);
			node.Attributes[ATTR_RATE].Value = rateValue.ToString();
		}
		/// <summary>
		/// Reads the enabled flag, creating a disabled record when none exists.
		/// </summary>
		private static bool GetRefreshEnabled(string rateName)
		{
			XmlNode node = GetRefreshRateNode(rateName);
			return bool.Parse(node.Attributes[ATTR_ENABLED].Value);
		}
		/// <summary>
		/// Same as the single-argument form, but the caller chooses the flag and rate written if
		/// the record has to be created.
		/// </summary>
		private static bool GetRefreshEnabled(string rateName, bool defaultEnabled, int defaultRate)
		{
			XmlNode node = GetRefreshRateNode(rateName, defaultEnabled, defaultRate);
			return bool.Parse(node.Attributes[ATTR_ENABLED].Value);
		}

		/// <summary>
		/// Sets only the enabled attribute. A new record is overwritten straight after creation, so
		/// the default flag does not affect the result.
		/// </summary>
		private static void SetRefreshEnabled(string rateName, bool enabled)
		{
			XmlNode node = GetRefreshRateNode(rateName);
			node.Attributes[ATTR_ENABLED].Value = enabled.ToString();
		}

		/// <summary>
		/// The agent, datasource and entity refresh settings each map to one RefreshRate record
		/// named by a TAG_ constant; unset rates read as 30 and unset flags read as false.
		/// </summary>
		public static int RefreshRateAgents 
		{
			get
			{
				return GetRefreshRate(TAG_AGENTTYPES);
			}
			set
			{
				SetRefreshRate(TAG_AGENTTYPES, value);
			}
		}
		public static int RefreshRateDatasources 
		{
			get
			{
				return GetRefreshRate(TAG_DATASOURCES);
			}
			set
			{
				SetRefreshRate(TAG_DATASOURCES, value);
			}
		}
		public static int RefreshRateEntities 
		{
			get
			{
				return GetRefreshRate(TAG_ENTITIES);
			}
			set
			{
				SetRefreshRate(TAG_ENTITIES, value);
			}
		}
		public static bool RefreshEnabledAgents 
		{
			get
			{
				return GetRefreshEnabled(TAG_AGENTTYPES);
			}
			set
			{
				SetRefreshEnabled(TAG_AGENTTYPES, value);
			}
		}
		public static bool RefreshEnabledDatasources 
		{
			get
			{
				return GetRefreshEnabled(TAG_DATASOURCES);
			}
			set
			{
				SetRefreshEnabled(TAG_DATASOURCES, value);
			}
		}
		public static bool RefreshEnabledEntities 
		{
			get
			{
				return GetRefreshEnabled(TAG_ENTITIES);
			}
			set
			{
				SetRefreshEnabled(TAG_ENTITIES, value);
			}
		}
		/// <summary>
		/// Stored as the enabled flag of a RefreshRate record named AutoSaveEntityData; this
		/// property never uses the record's rate attribute. An unset value reads as false.
		/// </summary>
		public static bool AutoSaveEntityData 
		{
			get
			{
				return GetRefreshEnabled(TAG_AUTOSAVEENTITYDATA, false, 0);
			}
			set
			{
				SetRefreshEnabled(TAG_AUTOSAVEENTITYDATA, value);
			}
		}

		/// <summary>
		/// Same storage as AutoSaveEntityData, but it reads as true when no record exists yet. The
		/// setter still writes the requested flag through the single-argument lookup.
		/// </summary>
		public static bool ShowErrorsAsMsgBox
		{
			get
			{
				return GetRefreshEnabled(TAG_SHOWERRORSASMSGBOX, true, 0);
			}
			set
			{
				SetRefreshEnabled(TAG_SHOWERRORSASMSGBOX, value);
			}
		}

		/// <summary>
		/// Stored in an element under Preferences. When the element is unset, the getter returns
		/// ExportData inside the startup folder and writes that path into the document, so once
		/// saved, later reads return that fixed path.
		/// </summary>
		public static string DefaultExportFolder
		{
			get
			{
				string folder = Path.Combine(Application.StartupPath, "ExportData");
				XmlNode node = PrefsNode.SelectSingleNode(TAG_DEFAULTEXPORTFOLDER);
				if (node != null)
				{
					folder = node.InnerText;
				}
				else			
				{
					XmlElement newNode = BaseDOM.CreateElement(TAG_DEFAULTEXPORTFOLDER);
					newNode.InnerText = folder;
					PrefsNode.AppendChild(newNode);
				}
				return folder;
			}
			set
			{
				XmlNode node = PrefsNode.SelectSingleNode(TAG_DEFAULTEXPORTFOLDER);
				if (node != null)
				{
					node.InnerText = value;
				}
				else
				{
					XmlElement newNode = BaseDOM.CreateElement(TAG_DEFAULTEXPORTFOLDER);
					newNode.InnerText = value;
					PrefsNode.AppendChild(newNode);
				}
			}
		}

		/// <summary>
		/// Integer stored in a DiagnosticLevel element under the root. A missing element gives 0
		/// and appends an element holding "0"; Convert.ToInt32 throws on text that is not an
		/// integer.
		/// </summary>
		public static int DiagnosticLevel
		{
			get
			{
				//first see if its defined
				int returnValue=0;
				XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(DOM_NODE_DIAGNOSTICLEVEL);
				if (node != null)
				{
					returnValue = Convert.ToInt32(node.InnerText);
				}
				else
				{
					//create the xml value
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_DIAGNOSTICLEVEL);
					newNode.InnerText = returnValue.ToString();
					hookNode.AppendChild(newNode);
				}
				return returnValue;
			}
			set
			{
				XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(DOM_NODE_DIAGNOSTICLEVEL);
				if (node != null)
				{
					node.InnerText = value.ToString();
				}
				else
				{
					XmlNode hookNode = BaseDOM.DocumentElement;
					XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_DIAGNOSTICLEVEL);
					newNode.InnerText = value.ToString();
					hookNode.AppendChild(newNode);
				}

			}
		}




		/// <summary>
		/// Finds the Size element under Sizes whose name attribute equals sizeName, or appends one
		/// with height, width, position_x and position_y all set to "0". Callers treat a zero width
		/// as meaning nothing has been saved yet.
		/// </summary>
		private static XmlNode GetSizeNode(string sizeName)
		{
			string arrTest = string.Format("{0}[@{1}={2}]", DOM_NODE_SIZE, ATTR_NAME, XPathLiteral(sizeName));
			XmlNode node = SizesNode.SelectSingleNode(arrTest);
			if (node == null)
			{
				XmlAttribute attr;
				XmlElement newNode = BaseDOM.CreateElement(DOM_NODE_SIZE);
				attr = newNode.OwnerDocument.CreateAttribute(ATTR_NAME);
				attr.Value = sizeName;
				newNode.Attributes.Append(attr);

				attr = newNode.OwnerDocument.CreateAttribute(ATTR_HEIGHT);
				attr.Value = "0";
				newNode.Attributes.Append(attr);

				attr = newNode.OwnerDocument.CreateAttribute(ATTR_WIDTH);
				attr.Value = "0";
				newNode.Attributes.Append(attr);

				attr = newNode.OwnerDocument.CreateAttribute(ATTR_POSX);
				attr.Value = "0";
				newNode.Attributes.Append(attr);

				attr = newNode.OwnerDocument.CreateAttribute(ATTR_POSY);
				attr.Value = "0";
				newNode.Attributes.Append(attr);

				SizesNode.AppendChild(newNode);
				node = newNode;
			}
			return node;
		}

		/// <summary>
		/// Parses the four attributes into a Rectangle, whose constructor takes x, y, width and
		/// height in that order. A newly created record yields Rectangle(0,0,0,0).
		/// </summary>
		public static Rectangle GetSize(string sizeName)
		{
			XmlNode node = GetSizeNode(sizeName);
			int h = int.Parse(node.Attributes[ATTR_HEIGHT].Value);
			int w = int.Parse(node.Attributes[ATTR_WIDTH].Value);
			int x = int.Parse(node.Attributes[ATTR_POSX].Value);
			int y = int.Parse(node.Attributes[ATTR_POSY].Value);
			return new Rectangle(x,y,w,h);
		}


		/// <summary>
		/// Writes all four attributes and then saves the whole document to disk, so every call
		/// costs a file write and also persists any other pending in-memory changes.
		/// </summary>
		public static void SetSize(string sizeName, Rectangle sizeValue)
		{
			XmlNode node = GetSizeNode(sizeName);
			node.Attributes[ATTR_HEIGHT].Value = sizeValue.Height.ToString();
			node.Attributes[ATTR_WIDTH].Value = sizeValue.Width.ToString();
			node.Attributes[ATTR_POSX].Value = sizeValue.X.ToString();
			node.Attributes[ATTR_POSY].Value = sizeValue.Y.ToString();
			SaveDOM();
		}
		/// <summary>
		/// Setting WindowState to Normal first means Left, Top, Width and Height give the restored
		/// bounds rather than those of a maximized or minimized window. The record is keyed by
		/// Constants.APP_PRODUCTNAME, a colon, and the form's Name.
		/// </summary>
		public static void SaveFormSize(Form oForm)
		{
			oForm.WindowState = FormWindowState.Normal;
			string formname = Constants.APP_PRODUCTNAME + ":" + oForm.Name;
			Rectangle r = new Rectangle(oForm.Left, oForm.Top, oForm.Width, oForm.Height);
			SetSize(formname, r);
		}
		/// <summary>
		/// Applies the saved bounds only when both width and height are positive. A form with no
		/// saved record reads as zeros and keeps its own size and position, although the lookup
		/// still creates that zero record in memory.
		/// </summary>
		public static void LoadFormSize(Form oForm)
		{
			string formname = Constants.APP_PRODUCTNAME + ":" + oForm.Name;
			
			Rectangle r = GetSize(formname);
			if (r.Width > 0 && r.Height>0)
			{
				oForm.Left = r.X;
				oForm.Top = r.Y;
				oForm.Width = r.Width;
				oForm.Height = r.Height;
			}
		}

		/// <summary>
		/// Handles only a ListView and ignores any other sender. Each column is keyed
		/// className.listViewName.headerText, so two columns with the same header text share one
		/// entry.
		/// </summary>
		public static void SaveColumnWidths(object Sender, string className)
		{

			if (Sender is ListView)
			{
				ListView lv = Sender as ListView;
				for (int i = 0; i < lv.Columns.Count; i++)
				{
					SetColumnWidth(className, lv.Name, lv.Columns[i].Text, lv.Columns[i].Width);
				}
			}
		}

		/// <summary>
		/// Keeps the width in the Width of a Size record keyed className.tabName.colName and saves
		/// only when the width changes. For example, a stored 120 with a new width of 120 skips the
		/// file write, while 150 updates the record and saves.
		/// </summary>
		public static void SetColumnWidth(string className, string tabName, string colName, int width)
		{
			string objName = string.Format("{0}.{1}.{2}", className, tabName, colName);
			Rectangle r = GetSize(objName);
			if (width != r.Width)
			{
				r.Width = width;
				SetSize(objName, r);
			}
		}

		
		/// <summary>
		/// Sets each ListView column's width from GetColumnWidth. TreeView, TreeListView and any
		/// other sender return without changing anything.
		/// </summary>
		public static void LoadColumnWidth(object Sender, string className)
		{
			if (Sender is ListView)
			{
				ListView lv = Sender as ListView;
				for (int i = 0; i < lv.Columns.Count; i++)
				{
					lv.Columns[i].Width = GetColumnWidth(className, lv.Name, lv.Columns[i].Text);
				}
				return;
			}
			if (Sender is TreeView)
			{
				return;
			}

			if (Sender is System.Windows.Forms.TreeListView)
			{
				return;
			}
		}
		
		/// <summary>
		/// Returns the stored width, or 80 when the stored width is zero or negative. A first call
		/// for a column reads width 0 and returns 80, without storing 80.
		/// </summary>
		public static int GetColumnWidth(string className, string tabName, string colName)
		{
			string objName = string.Format("{0}.{1}.{2}", className, tabName, colName);
			Rectangle r = GetSize(objName);
			if (r.Width <= 0 )
			{
				r.Width = 80;
			} 
			return r.Width;
		}







		/// <summary>
		/// Reads an application setting kept in the options file as a Section element under the
		/// root holding one element per Key, such as &lt;AppSettings&gt;&lt;helpPath&gt;x&lt;/helpPath&gt;&lt;/AppSettings&gt;.
		/// A missing file, section or key gives defaultValue; nothing is added to the document.
		/// </summary>
		public static string IniGetValue(string section, string key, string defaultValue)
		{
			XmlNode node = BaseDOM.DocumentElement.SelectSingleNode(section + "/" + key);
			if (node != null)
			{
				return node.InnerText;
			}
			return defaultValue;
		}

		/// <summary>
		/// Exposes the shared document itself; changes made through it are saved by SaveDOM like
		/// any other change.
		/// </summary>
		public static XmlDocument BaseDOM
		{
			get
			{
				return _dom;
			}
		}
		/// <summary>
		/// Writes the whole in-memory document to the options file, replacing the file's contents;
		/// exceptions from Save are not caught here.
		/// </summary>
		public static void SaveDOM()
		{
			_dom.Save(_serviceXML);
		}
	}
}
