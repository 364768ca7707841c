using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v3
{
/// <summary>
/// The class defined below is to be used as ListBox and ComboBox items for
/// controls that are navigational and require Name/Value Pairs. It is a 
/// generic item; try to use this object as fully as possible, however it can be
/// expanded upon when necessary.  The CListItem class should remain as is 
/// in the event the listbox and combobox should require compatability.  When creating
/// listbox and combobox items that expand upon the CListItem class, the truly common
/// elements such as 
/// 
/// string Name = "A_Name";
/// string Value = "A_Value";
/// would remain in the CListItem class.
/// </summary>
public class CListItem
{
	// properties to get and set
	private string mName = "";
	/// <summary>
	/// Starts as an empty string rather than null, so Value can be read without a null check.
	/// </summary>
	private string mValue = "";
	private bool mIsDefault = false;

	public CListItem()
	{
	}

	// ToString method is extremely useful to linking navigations lists to the 
	// object they represent.  This is almost always overridden in an inherited
	// class when needed.
	public override string ToString()
	{
		// ListBox and ComboBox show ToString, so Name is the text the user sees. A derived class
		// that overrides this changes the display.
		return mName;
	}

	public string Name
	{
		get
		{
			return mName;
		}
		set
		{
			mName = value;
		}
	}

	public string Value
	{
		get
		{
			return mValue;
		}
		set
		{
			mValue = value;
		}
	}

	/// <summary>
	/// Only stored here. Whatever selects the default item must read it.
	/// </summary>
	public bool IsDefault
	{
		get
		{
			return mIsDefault;
		}
		set
		{
			mIsDefault = value;
		}
	}
}
}
