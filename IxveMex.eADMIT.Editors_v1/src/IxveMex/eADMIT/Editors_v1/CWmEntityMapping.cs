/*
 * Holds a WmEntityMapping record, plus the module version kept by CWmMapping, and reads or writes
 * that record as XML through one XmlSerializer that all instances share and that is created on
 * first use.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using IxveMex.eADMIT.Common;

namespace IxveMex.eADMIT.Editors_v1
{


/// <summary>
/// Summary description for CWmEntityMapping.
/// </summary>
public class CWmEntityMapping : CWmMapping
{
	/// This replaces EntityMappingObject

	public CWmEntityMapping() : this(new WmEntityMapping(), new CModuleVersion())
	{
	}

	public CWmEntityMapping(WmEntityMapping EMO, CModuleVersion MV) : base(EMO, MV)
	{
	}

	/// <summary>
	/// Goes through the parameterless base constructor, so MV is null for mappings loaded from a
	/// node.
	/// </summary>
	public CWmEntityMapping(XmlNode emNode)
	{
		_mapObject = new WmEntityMapping();
		Constants.LoadObjectAsXML(emNode, _mapObject);
	}

	/// Interface components for the CWmEntityMapping object

	public WmEntityMapping WMEM
	{
		get
		{
			return _mapObject;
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
			return WMEM.moduleVersionEntityName;
		}
		set
		{
			WMEM.moduleVersionEntityName = value;
		}
	}

	#region XML Serialization in and out

	private static XmlSerializer Serializer()
	{
		if (_serializer == null)
		{
			_serializer = new XmlSerializer(typeof(WmEntityMapping));
		}
		return _serializer;
	}

	/// <summary>
	/// Failures are logged through CDiagnostics and swallowed, so the caller gets no exception.
	/// </summary>
	public void Serialize(XmlTextWriter writer)
	{
		try
		{
			XmlSerializer serializer = Serializer();
			serializer.Serialize(writer, _mapObject);
		}
		catch (Exception e)
		{
			CDiagnostics.WriteLine("CWmEntityMapping.Serialize", e.Message, CDiagnostics.DiagnosticLevel.Error);
		}
	}

	/// <summary>
	/// Exceptions are not caught here, and MV is kept while the record is replaced.
	/// </summary>
	public void Deserialize(XmlTextReader reader)
	{
		XmlSerializer serializer = Serializer();
		_mapObject = (WmEntityMapping)serializer.Deserialize(reader);
	}

	private static System.Xml.Serialization.XmlSerializer _serializer = null;
	#endregion

}

}
