namespace IxveMex.eADMIT.Editors_v3
{
	/// <summary>
	/// Privilege names as the server hands them out at login (the keys of ServerBase.Privileges),
	/// for use with CSecurity.UserHasPrivilege.
	/// </summary>
	public class CEUserPrivilege
	{
		private CEUserPrivilege()
		{
		}

		public class PrivNames
		{
			/// <summary>
			/// Edit rights on the entity equivalence mapping.
			/// </summary>
			public const string MappingEdit = "MappingEdit";

			private PrivNames()
			{
			}
		}
	}
}
