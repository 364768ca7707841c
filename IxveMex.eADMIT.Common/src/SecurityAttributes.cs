/*
 * Two attributes tag code elements with metadata. PEAVersionAttribute stores a
 * Constants.AppEditors value, and PEASecurityAttribute stores an access string plus two flags.
 * Both may appear several times on one target and apply to every target kind except generic
 * parameters. Each one only keeps its constructor arguments and exposes them read-only.
 */
using System;

namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// PEA Version attributes
	/// </summary>
	[AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter, AllowMultiple=true)]
	public class PEAVersionAttribute:Attribute
	{	
		private Constants.AppEditors _editorVersion;
		
		public PEAVersionAttribute(Constants.AppEditors editorVersion)
		{
			_editorVersion = editorVersion;
		}
		public Constants.AppEditors editorVersion
		{
			get
			{
				return _editorVersion;
			}
		}

	}

	/// <summary>
	/// PEA Security attributes
	/// </summary>
	[AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter, AllowMultiple=true)]
	public class PEASecurityAttribute:Attribute
	{	
		private string _access;
		private bool _prospectWeb;
		private bool _prospectEnterprise;
		
		/// <summary>
		/// The argument order is prospectEnterprise then prospectWeb, so positional usages must
		/// follow it.
		/// </summary>
		public PEASecurityAttribute(string access, bool prospectEnterprise, bool prospectWeb)
		{
			_access = access;
			_prospectWeb = prospectWeb;
			_prospectEnterprise = prospectEnterprise;
		}
		public string Access
		{
			get
			{
				return _access;
			}
		}
		public bool ProspectWeb
		{
			get
			{
				return _prospectWeb;
			}
		}
		public bool ProspectEnterprise
		{
			get
			{
				return _prospectEnterprise;
			}
		}

	}
}
