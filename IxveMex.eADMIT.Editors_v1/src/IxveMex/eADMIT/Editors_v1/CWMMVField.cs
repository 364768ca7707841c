using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{
	/// <summary>
	/// Ixvemex field wrapper. A ixvemex field has specified MVField and is a wrapper class to the basic db field.
	/// </summary>
	[GlobalizedObject("IxveMex.eADMIT.Common.Resources.CField")]
	public class CWMMVField : CWMField
	{
		/// <summary>
		/// Null unless the field was built by the factory constructor; the XML and parameterless
		/// constructors leave it unset.
		/// </summary>
		private CModuleVersion _mv = null;

		public CWMMVField()
		{
			_className = this.GetType().Name;
		}

		/// <summary>
		/// Constructor called by factory.
		/// </summary>
		/// <param name="WMMVF"></param>
		/// <param name="MV"></param>
		public CWMMVField(WmModuleVersionField WMMVF, CModuleVersion MV):base (WMMVF)
		{
			_className = this.GetType().Name;
			_mv = MV;
		}

		/// <summary>
		/// Rebuilds a field based on XML from a ModuleVersion
		/// </summary>
		/// <param name="mvfNode"></param>
		public CWMMVField(XmlNode mvfNode)
		{
			_className = this.GetType().Name;
			_wmf = new WmModuleVersionField();

			Constants.LoadObjectAsXML (mvfNode, _wmf);
		}

		/// <summary>
		/// Indicates that this class is a virtual field
		/// </summary>
		[GlobalizedCategory("catMVData"),
		Browsable (true),
		ReadOnly(true)]
		public bool IsVirtual
		{
			// Throws if the wrapped field is not a module version field.
			get { return WMMVF.@virtual; }
		}

		[Browsable (false)]
		public WmModuleVersionField WMMVF
		{
			get { return _wmf as WmModuleVersionField; }
		}

		[Browsable (false)]
		public CModuleVersion ModuleVersion
		{
			get { return _mv; }
		}
	}
}
