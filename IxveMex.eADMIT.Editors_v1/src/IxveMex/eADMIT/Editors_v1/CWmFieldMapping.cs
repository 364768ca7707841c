/*
 * Holds a WmFieldMapping record, stored in the WmEntityMapping-typed field inherited from
 * CWmMapping, together with its module version, and exposes the record's field name and owning
 * entity name. The record is read or written as XML through one XmlSerializer for WmFieldMapping,
 * which all instances share and which is made on first use.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{

/// <summary>
/// Summary description for CWmFieldMapping.
/// </summary>
public class CWmFieldMapping : CWmMapping
{
	/// This replaces FieldMappingObject

	public CWmFieldMapping() : this(new WmFieldMapping(), new CModuleVersion())
	{
	}

	public CWmFieldMapping(WmFieldMapping FMO, CModuleVersion MV) : base(FMO, MV)
	{
	}

	/// <summary>
	/// The base parameterless constructor runs, so MV is null for mappings built from a node.
	/// </summary>
	public CWmFieldMapping(XmlNode fmNode)
	{
		_mapObject = new WmFieldMapping();
		Constants.LoadObjectAsXML(fmNode, _mapObject);
	}

	/// Interface components for the CWmFieldMapping object

	public WmFieldMapping WMFM
	{
		get
		{
			// The as cast gives null if the stored record is not a WmFieldMapping, and both Name
			// and ParentEntity read through this property.
			return _mapObject as WmFieldMapping;
		}
		set
		{
			_mapObject = value;
		}
	}

	public string Name
	{
		get
		{
			return WMFM.moduleVersionFieldName;
		}
		set
		{
			WMFM.moduleVersionFieldName = value;
		}
	}

	public string ParentEntity
	{
		get
		{
			return WMFM.moduleVersionEntityName;
		}
		set
		{
			WMFM.moduleVersionEntityName = value;
		}
	}

	#region XML Serialization in and out

	private static XmlSerializer Serializer()
	{
		if (_serializer == null)
		{
			_serializer = new XmlSerializer(typeof(WmFieldMapping));
		}
		return _serializer;
	}

	public void Serialize(XmlTextWriter writer)
	{
		try
		{
			XmlSerializer serializer = Serializer();
			serializer.Serialize(writer, _mapObject);
		}
		catch (Exception e)
		{
			CDiagnostics.WriteLine("CWmFieldMapping.Serialize", e.Message, CDiagnostics.DiagnosticLevel.Error);
		}
	}

	public void Deserialize(XmlTextReader reader)
	{
		XmlSerializer serializer = Serializer();
		_mapObject = (WmFieldMapping)serializer.Deserialize(reader);
	}

	private static System.Xml.Serialization.XmlSerializer _serializer = null;
	#endregion
}
}
