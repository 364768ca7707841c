/*
 * A one-page wizard for choosing and ordering the key fields of an entity. The constructor rejects
 * a null name and refuses an entity that exists and is enabled. It then loads the entity tree into
 * a locked combo. LoadEntityFields splits the entity's dimension fields three ways: parent keys
 * are set aside in _parentKeys, current key fields fill the destination list in KeyOrdinal order,
 * and other dimensions fill the source list. On Finish, key fields left in the source are unkeyed
 * and the selected fields are renumbered after the parent keys. The changes are sent to
 * ModifyEnterpriseEntityKeys in one call, and IsOK reports the outcome.
 */
namespace IxveMex.eADMIT.Editors_v3
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Crownwood.DotNetMagic.Controls;
	using Crownwood.DotNetMagic.Forms;

	using IxveMex.eADMIT.Common;

	public class wizModifyKey : WizardDialog
	{
		private WizardPage wizardModifyKey;
		private System.Windows.Forms.Label label1;
	
		private EnterpriseData _eData;
		private string _entityName;

		#region xObjects
		private IxveMex.UtilityLibrary.Combos.TreeCombo cboEntityTree;
		private IxveMex.eADMIT.Common.DualListBox dualListBox1;
		
		#endregion

		private string _className;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Stays true until InitializeAddRemoveControl finishes, so the combo handler ignores
		/// events raised while the tree is being filled.
		/// </summary>
		private bool _bIsLoading = true;
		/// <summary>
		/// Parent key fields found by LoadEntityFields; OnFinishClick reads them only to find the
		/// highest parent key ordinal.
		/// </summary>
		private ArrayList _parentKeys = new ArrayList();
		/// <summary>
		/// Set true only after ModifyEnterpriseEntityKeys returns without throwing; read through
		/// IsOK.
		/// </summary>
		private bool bOK = false;		


		public wizModifyKey(EnterpriseData eData, string entityName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_className = this.GetType().Name;

			if (entityName == null)
				throw new ApplicationException(Messages.GetString(_className,"NameNull"));

			//Gets and checks entity
			CWMEnterpriseEntity eEntity = eData.GetEntityByName(entityName);
			// An entity name that is not found does not throw here; only an existing enabled
			// entity is refused.
			if (eEntity != null)
				if (eEntity.IsEnabled)
					throw new ApplicationException(string.Format(Messages.GetString(_className,"EntityEnabled"),entityName));
			
			//Set main variables
			_eData = eData;
			_entityName = entityName;

			//Disables direct changes on entity tree
			cboEntityTree.Enabled = false;
			
			InitializeAddRemoveControl();//Load entity default trees and attribute dual lists
			LoadEntityFields(_entityName);//Loads specific entity values

			dualListBox1.Focus();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wizModifyKey));
			this.wizardModifyKey = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.cboEntityTree = new IxveMex.UtilityLibrary.Combos.TreeCombo();
			this.dualListBox1 = new IxveMex.eADMIT.Common.DualListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.wizardModifyKey.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.ButtonUpdateText = resources.GetString("wizardControl.ButtonUpdateText");
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedIndex = 0;
			this.wizardControl.Size = ((System.Drawing.Size)(resources.GetObject("wizardControl.Size")));
			this.wizardControl.Title = resources.GetString("wizardControl.Title");
			this.wizardControl.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
																									 this.wizardModifyKey});
			// 
			// wizardModifyKey
			// 
			this.wizardModifyKey.AccessibleDescription = resources.GetString("wizardModifyKey.AccessibleDescription");
			this.wizardModifyKey.AccessibleName = resources.GetString("wizardModifyKey.AccessibleName");
			this.wizardModifyKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardModifyKey.Anchor")));
			this.wizardModifyKey.AutoScroll = ((bool)(resources.GetObject("wizardModifyKey.AutoScroll")));
			this.wizardModifyKey.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardModifyKey.AutoScrollMargin")));
			this.wizardModifyKey.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardModifyKey.AutoScrollMinSize")));
			this.wizardModifyKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardModifyKey.BackgroundImage")));
			this.wizardModifyKey.CaptionTitle = resources.GetString("wizardModifyKey.CaptionTitle");
			this.wizardModifyKey.Controls.Add(this.cboEntityTree);
			this.wizardModifyKey.Controls.Add(this.dualListBox1);
			this.wizardModifyKey.Controls.Add(this.label1);
			this.wizardModifyKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardModifyKey.Dock")));
			this.wizardModifyKey.Enabled = ((bool)(resources.GetObject("wizardModifyKey.Enabled")));
			this.wizardModifyKey.Font = ((System.Drawing.Font)(resources.GetObject("wizardModifyKey.Font")));
			this.wizardModifyKey.FullPage = false;
			this.wizardModifyKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardModifyKey.ImeMode")));
			this.wizardModifyKey.Location = ((System.Drawing.Point)(resources.GetObject("wizardModifyKey.Location")));
			this.wizardModifyKey.Name = "wizardModifyKey";
			this.wizardModifyKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardModifyKey.RightToLeft")));
			this.wizardModifyKey.Size = ((System.Drawing.Size)(resources.GetObject("wizardModifyKey.Size")));
			this.wizardModifyKey.SubTitle = resources.GetString("wizardModifyKey.SubTitle");
			this.wizardModifyKey.TabIndex = ((int)(resources.GetObject("wizardModifyKey.TabIndex")));
			this.wizardModifyKey.Text = resources.GetString("wizardModifyKey.Text");
			this.wizardModifyKey.Title = resources.GetString("wizardModifyKey.Title");
			this.wizardModifyKey.Visible = ((bool)(resources.GetObject("wizardModifyKey.Visible")));
			// 
			// cboEntityTree
			// 
			this.cboEntityTree.AccessibleDescription = resources.GetString("cboEntityTree.AccessibleDescription");
			this.cboEntityTree.AccessibleName = resources.GetString("cboEntityTree.AccessibleName");
			this.cboEntityTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboEntityTree.Anchor")));
			this.cboEntityTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboEntityTree.BackgroundImage")));
			this.cboEntityTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.cboEntityTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboEntityTree.Dock")));
			this.cboEntityTree.DropDownBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.cboEntityTree.DropDownParent = null;
			this.cboEntityTree.DropDownSize = new System.Drawing.Size(300, 300);
			this.cboEntityTree.Enabled = ((bool)(resources.GetObject("cboEntityTree.Enabled")));
			this.cboEntityTree.Font = ((System.Drawing.Font)(resources.GetObject("cboEntityTree.Font")));
			this.cboEntityTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboEntityTree.ImeMode")));
			this.cboEntityTree.Location = ((System.Drawing.Point)(resources.GetObject("cboEntityTree.Location")));
			this.cboEntityTree.Name = "cboEntityTree";
			this.cboEntityTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboEntityTree.RightToLeft")));
			this.cboEntityTree.Size = ((System.Drawing.Size)(resources.GetObject("cboEntityTree.Size")));
			this.cboEntityTree.TabIndex = ((int)(resources.GetObject("cboEntityTree.TabIndex")));
			this.cboEntityTree.Text = resources.GetString("cboEntityTree.Text");
			this.cboEntityTree.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.cboEntityTree.TreeImageList = null;
			this.cboEntityTree.Value = "cboEntityTree";
			this.cboEntityTree.Visible = ((bool)(resources.GetObject("cboEntityTree.Visible")));
			// 
			// dualListBox1
			// 
			this.dualListBox1.AccessibleDescription = resources.GetString("dualListBox1.AccessibleDescription");
			this.dualListBox1.AccessibleName = resources.GetString("dualListBox1.AccessibleName");
			this.dualListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dualListBox1.Anchor")));
			this.dualListBox1.AutoScroll = ((bool)(resources.GetObject("dualListBox1.AutoScroll")));
			this.dualListBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dualListBox1.AutoScrollMargin")));
			this.dualListBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dualListBox1.AutoScrollMinSize")));
			this.dualListBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dualListBox1.BackgroundImage")));
			this.dualListBox1.DisplayMember = null;
			this.dualListBox1.DL_DestinationLabel = "Selected Item(s):";
			this.dualListBox1.DL_GroupBoxLabel = "Select Item(s): ";
			this.dualListBox1.DL_SourceLabel = "Source Item(s):";
			this.dualListBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dualListBox1.Dock")));
			this.dualListBox1.Enabled = ((bool)(resources.GetObject("dualListBox1.Enabled")));
			this.dualListBox1.EnableLeftUpDownControls = false;
			this.dualListBox1.EnableRightUpDownControls = true;
			this.dualListBox1.Font = ((System.Drawing.Font)(resources.GetObject("dualListBox1.Font")));
			this.dualListBox1.GoupBoxVisible = true;
			this.dualListBox1.GroupBoxText = "Select Item(s): ";
			this.dualListBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dualListBox1.ImeMode")));
			this.dualListBox1.Location = ((System.Drawing.Point)(resources.GetObject("dualListBox1.Location")));
			this.dualListBox1.Name = "dualListBox1";
			this.dualListBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dualListBox1.RightToLeft")));
			this.dualListBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.dualListBox1.Size = ((System.Drawing.Size)(resources.GetObject("dualListBox1.Size")));
			this.dualListBox1.Sorted = false;
			this.dualListBox1.TabIndex = ((int)(resources.GetObject("dualListBox1.TabIndex")));
			this.dualListBox1.ToolTipMember = null;
			this.dualListBox1.Visible = ((bool)(resources.GetObject("dualListBox1.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// wizModifyKey
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "wizModifyKey";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wizardModifyKey.ResumeLayout(false);

		}
		#endregion

		#region Attributes Dual Lists

		/// <summary>
		/// Selects _entityName in the tree, falling back to the first root node when the name is
		/// empty; with an empty tree the combo text is cleared.
		/// </summary>
		public void InitializeAddRemoveControl()
		{
			//Load entity default tree
			cboEntityTree.TreeDropDown = _eData.GetEntityTree();
			if (cboEntityTree.TreeDropDown.Nodes.Count>0)
			{
				//Set default entity
				string sDefaultEntity=null;
				if (_entityName!="")
					sDefaultEntity=_entityName;
				else
					sDefaultEntity=cboEntityTree.TreeDropDown.Nodes[0].Text;

				TreeNode tn = cboEntityTree.FindNodeByText(sDefaultEntity);
				
				cboEntityTree.TreeDropDown.SelectedNode=tn;
				cboEntityTree.Text = tn.Text;
			}
			else
			{
				cboEntityTree.Text = "";
			}
			// Speed improvement. 
			_bIsLoading = false;
			
		}

		/// <summary>
		/// Once loading is over, reloads both lists for whichever entity the combo now shows.
		/// </summary>
		private void cboEntityTree_DropDownHided(object sender, EventArgs e)
		{
			//Is responsible only for handling user combo (entity) selections
			if (_bIsLoading)
				return;

			LoadEntityFields(cboEntityTree.Text);

		}

		//Loads specific entity above the remaining options
		private void LoadEntityFields(string EntityName)
		{
			ArrayList lstSource = new ArrayList();
			ArrayList lstDestination = new ArrayList();

			//Gets all decendants fields, includes system fields
			OrdListBox OrdLst = new OrdListBox();
			CWMEnterpriseFieldCollection eFields = _eData.GetFields(EntityName);

			// Non-dimension fields are skipped entirely, so they never appear in either list.
			foreach(CWMEnterpriseField eField in eFields.Values)
			{
				if (eField.IsDimension)
				{
					//Adds only local and parentkeys to the combo (used to order the combo)
					if (eField.IsParentKey)//parent keys are not included since they'll be handled as hidden
					{
						_parentKeys.Add(eField);
					}
					else
					{
						if (eField.IsKeyField)
						{
							// The key fields go through OrdListBox so they come out sorted by
							// KeyOrdinal; ordinals 3, 1, 2 yield the destination order 1, 2, 3.
							OrdLst.AddOrderedItem(eField,eField.KeyOrdinal);
						}
						else
						{
							lstSource.Add(eField);
						}
					}
				}
			}
					
			for(int iTvCtr = 0; iTvCtr < OrdLst.Items.Count; iTvCtr++)
			{
				CWMEnterpriseField eField = OrdLst.FieldData(iTvCtr);
				if (eField != null)
				{
					lstDestination.Add(eField);
				}
			}

			OrdLst = null;

			// DisplayMember is set before the lists so that items show their Name from the start.
			dualListBox1.DisplayMember = "Name";
			dualListBox1.SetSourceList(lstSource);
			dualListBox1.SetDestinationList(lstDestination);
		}
		#endregion

		public bool IsOK
		{
			get
			{
				return bOK;
			}
		}

		#region Overrides

		/// <summary>
		/// The wait cursor doubles as a guard, so a second Finish click made while an update runs
		/// is ignored.
		/// </summary>
		protected override void OnFinishClick(object sender, System.EventArgs e)
		{
			if (this.Cursor==Cursors.WaitCursor)
				return;

			this.Cursor=Cursors.WaitCursor;
			
			//Will always return true except for errors
			bOK = false;

			try
			{
				//Names should be validated
				if (dualListBox1.DL_SelectedItems != null)//At least 1 field should be added
				{
					int iCtr=0;
					_eData.BlockMode = true;

					CWMEnterpriseField[] modifiedFields;

					//Gets the source diminsion count
					int iSourceCount = 0;
					// Key fields found in the source list are the ones the user moved out of the
					// key, and each needs a slot in the array.
					if (dualListBox1.DL_SourceList != null)
					{
						ArrayList tmpKeys = new ArrayList(dualListBox1.DL_SourceList);// make a copy
						foreach(CWMEnterpriseField eField in tmpKeys)
						{							
							if (eField.IsKeyField)
								iSourceCount++;
						}
					}
					
					// Sizes the array for both groups; two fields removed from the key plus three
					// selected gives 5 slots.
					int entityKeyCount = iSourceCount + dualListBox1.DL_SelectedItems.Count;					
										
					modifiedFields = new CWMEnterpriseField[entityKeyCount];
					
					//Move/Add new fields into modified field array
					if (dualListBox1.DL_SourceList != null)//Only updates if local
					{
						ArrayList lstSource = new ArrayList(dualListBox1.DL_SourceList);
						foreach(CWMEnterpriseField eField in lstSource) //moved items must not be in the list source
						{							
							if (eField.IsKeyField)
							{
								eField.EditLock = true;
								// An ordinal of -1 is how a field dropped from the key is passed
								// to ModifyEnterpriseEntityKeys.
								eField.KeyOrdinal = -1;
								modifiedFields[iCtr] = eField;
								iCtr++;
							}
						}
					}

					//Computes the maximum next key position
					ArrayList parentKeys = new ArrayList(_parentKeys);
					// Selected fields are numbered after the highest parent key ordinal; with
					// parent ordinals 1 and 2 they get 3, 4, 5 in list order.
					int iMaxKeyOrdinal = 0;
					foreach(CWMEnterpriseField eField in parentKeys)
					{
						if (eField.KeyOrdinal>iMaxKeyOrdinal)
							iMaxKeyOrdinal = eField.KeyOrdinal;
					}

					//The first non parent key position value
					iMaxKeyOrdinal++;
					
					//The below items should all be non parent keys
					foreach(CWMEnterpriseField eField in dualListBox1.DL_SelectedItems)//selected items
					{
						eField.EditLock = true;
						// Selected fields are marked non-local before being renumbered.
						if (eField.IsLocal)
							eField.IsLocal = false;
						
						//To avoid conflict, assure local fields are in the same range as non parent keys
						
						eField.KeyOrdinal = iMaxKeyOrdinal++;
						
						modifiedFields[iCtr] = eField;
						iCtr++;
					}

					try
					{
						_eData.ModifyEnterpriseEntityKeys(modifiedFields);
					}
					finally
					{
						// Runs even when the modify call throws, so BlockMode is reset and every
						// edit lock taken above is released before the outer catch reports the
						// error.
						_eData.BlockMode = false;

						//Releases all locks
						for(int i=0; i<modifiedFields.Length; i++)
						{
							modifiedFields[i].EditLock = false;
						}
					}

					bOK = true;
					// The base handler runs only after a successful update.
					base.OnFinishClick (sender, e);
				}
				else
				{
					// With nothing selected nothing is changed and the wizard stays open.
					bOK = false;
					dualListBox1.Focus();
				}
			}
			catch(Exception ex)
			{
				// Any failure leaves bOK false and keeps the wizard open after the error box is
				// closed.
				string msg = Constants.GetMessageFromLocalizedError(ex.Message);
				CDiagnostics.WriteLine("WizModifyKey(OnFinishClick)",msg,CDiagnostics.DiagnosticLevel.INFO);
				MessageBox.Show(string.Format(Messages.GetString(_className,"KeysNotUpdated.Msg"),msg),Messages.GetString(_className,"KeysNotUpdated.Title"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

						
			this.Cursor=Cursors.Default;
		} 
		#endregion
	}

	// applicable only to entity keys modification
	public class OrdListBox : System.Windows.Forms.ListBox
	{
		// This array list is used to maintain 
		// data needed to set aside order of the item returned by the box 
		// when it is selected
		private System.Collections.ArrayList aList = new System.Collections.ArrayList();
		/// <summary>
		/// Picks which comparison IsLess uses; the parameterless constructor sets it true.
		/// </summary>
		private bool bNumeric = false;

		public OrdListBox() 
		{ 
			bNumeric = true;
			this.Sorted = false;
		}

		public OrdListBox(bool bNum) 
		{ 
			bNumeric = bNum;
			this.Sorted = false;
		}

		// Add item with its order specified
		public void AddOrderedItem(CWMEnterpriseField field, int ItemOrder)
		{
			// Make a new Item consisting of the field and its order
			ItemData d = new ItemData(field, ItemOrder);
			// The count is taken before the loop, so an unchanged count afterwards means no larger
			// ordinal was found and the item belongs at the end.
			int iCurSize = Items.Count;

			for (int i=0;i<Items.Count;i++)
			{
				// if you find an item
				// whose order is greater than d's
				// then insert d before it
				if (d.IsLess((ItemData)Items[i], bNumeric))
				{
					Items.Insert(i, d);
					// aList is kept parallel to Items, so FieldData(i) returns the field shown at
					// position i.
					aList.Insert(i, field);	//store the item here also
					break;
				}
			}
			// if not found you ran off the end 
			// so you should store d as the last
			if (iCurSize == Items.Count)
			{
				Items.Insert(iCurSize, d);
				aList.Insert(iCurSize, field);	//store the item here also
			}
		}
		/// <summary>
		/// Returns null rather than throwing when the stored entry is not a CWMEnterpriseField.
		/// </summary>
		public CWMEnterpriseField FieldData(int iWhich)
		{
			return aList[iWhich] as CWMEnterpriseField;
		}

		//Creation of the misplaced sorting functionality
		private class ItemData
		{
			// Store the data here in the box
			private CWMEnterpriseField mData;
			private int m_ItemOrder;
			public ItemData(CWMEnterpriseField field, int itemOrder)
			{
				mData = field;
				m_ItemOrder = itemOrder;
			}
			public CWMEnterpriseField FieldData
			{
				get
				{
					return mData;
				}
			}
			/// <summary>
			/// Both branches compare the ordinals as ints; the strict less-than puts an item with
			/// an equal ordinal after those already added.
			/// </summary>
			public bool IsLess(ItemData d, bool bNum)
			{
				if (bNum)
				{
					int a = System.Convert.ToInt32(m_ItemOrder);
					int b = System.Convert.ToInt32(d.m_ItemOrder);
					// you see if this item's order
					// is less than the other order
					return (a<b);
				}
				else
				{	
					return (m_ItemOrder.CompareTo(d.m_ItemOrder) < 0);
				}
			}

			// Accessor function to get at order
			public int ItemOrder
			{
				get
				{	
					return m_ItemOrder;
				}
			}
		}
	}
}
