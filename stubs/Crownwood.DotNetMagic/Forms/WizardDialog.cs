// Stand-in for the outside library Crownwood.DotNetMagic (wizard dialog): only the members
// the eADMIT wizards call, written from how they call them.
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

namespace Crownwood.DotNetMagic.Forms
{
	/// <summary>
	/// A form filled by a WizardControl whose buttons and page events are routed to the
	/// virtual On* methods. Finish closes with OK, Cancel closes with Cancel.
	/// </summary>
	public class WizardDialog : Form
	{
		protected WizardControl wizardControl;

		public WizardDialog()
		{
			wizardControl = new WizardControl();
			wizardControl.Dock = DockStyle.Fill;
			wizardControl.WizardPageEnter += new WizardControl.WizardPageHandler(OnWizardPageEnter);
			wizardControl.WizardPageLeave += new WizardControl.WizardPageHandler(OnWizardPageLeave);
			wizardControl.FinishButton.Click += new EventHandler(OnFinishClick);
			wizardControl.CancelButton.Click += new EventHandler(OnCancelClick);
			wizardControl.HelpButton.Click += new EventHandler(OnHelpClick);
			Controls.Add(wizardControl);
		}

		// Cosmetic setting the designer code assigns; the stand-in keeps the standard caption.
		public bool CaptionVisible { get; set; }

		protected virtual void OnFinishClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		protected virtual void OnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected virtual void OnHelpClick(object sender, EventArgs e)
		{
		}

		protected virtual void OnWizardPageEnter(WizardPage wp, WizardControl wc)
		{
		}

		protected virtual void OnWizardPageLeave(WizardPage wp, WizardControl wc)
		{
		}
	}
}
