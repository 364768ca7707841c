namespace IxveMex.eADMIT.Common
{
	/// <summary>
	/// Abstract base for a user signing on to the server
	/// </summary>
	public abstract class UserBase : GlobalizedObject
	{

		/// <summary>
		/// Default constructor
		/// </summary>
		public UserBase()
		{
		}

		/// <summary>
		/// Constructor that can set the UserID and Password.
		/// </summary>
		/// <param name="uid">Sign on id</param>
		/// <param name="pwd">The password to sign on to eAdmit</param>
		public UserBase(string uid, string pwd):this() 
		{
			// Both values go through the abstract setters, so they run a derived class's logic
			// during construction, before its own constructor body.
			UserID = uid;
			PWD = pwd;
		}

		/// <summary>
		/// Get or set the signon ID
		/// </summary>
		public abstract string UserID { get; set; }

		/// <summary>
		/// Get or set the password to use to such
		/// </summary>
		public abstract string PWD { get; set; }
	}
}
