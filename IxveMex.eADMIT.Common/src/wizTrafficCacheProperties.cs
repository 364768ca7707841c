/*
 * Declares the controls and state fields of a wizard dialog, derived from the DotNetMagic
 * WizardDialog, with pages for preferences, logon, diagnostics and cache settings. The constructor
 * calls InitializeComponent first, then sets the shared application icon, records the runtime type
 * name and switches the wizard to the Controlled profile. Dispose releases the components
 * container only on explicit disposal and then always defers to the base dialog.
 */
namespace IxveMex.eADMIT.Common
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Crownwood.DotNetMagic.Controls;
    using IxveMex.eADMIT.Common;

    /// <summary>
    /// Wizard dialog for editing preferences, logon, diagnostics and cache settings.
    /// </summary>
    public partial class wizTrafficCacheProperties : Crownwood.DotNetMagic.Forms.WizardDialog
	{
		private Crownwood.DotNetMagic.Controls.WizardPage wtabPreferences;
        private Crownwood.DotNetMagic.Controls.WizardPage wtabLogon;
		private WizardPage wtabDiagnostics;
		private WizardPage wtabCache;
		private Label label1;
		private Label label2;
		private ListBox lstLogonServers;
		private ColorDialog colorDialog1;
		private Label lblColorEntities;
		private Button cmdColorEntities;
		private Label lblColorFields;
		private Label lblColorServer;
		private Button cmdColorFields;
		private Button cmdColorServer;
        private Button cmdColorDatasources;
        private Label lblColorDatasources;
        private Button cmdColorAgents;
        private Label lblColorAgents;
        private GroupBox grpLevel;
        private GroupBox grpOutput;
        private RadioButton optOutputNone;
        private RadioButton optOutputConsole;
        private RadioButton optOutputFile;
        private RadioButton optOutputBoth;
        private RadioButton optLevelError;
        private RadioButton optLevelDiagnostic;
        private RadioButton optLevelNone;
        /// <summary>
        /// Set by the constructor from GetType().Name, so a derived dialog stores its own type name
        /// rather than this class's.
        /// </summary>
        private string _className = null;
        /// <summary>
        /// Starts true and the constructor leaves it true.
        /// </summary>
        private bool _loading = true;
        private bool _markedForUpdate = false;
        private Button cmdColorDefaultAgents;
        private Button cmdColorDefaultDatasources;
        private Button cmdColorDefaultServer;
        private Button cmdColorDefaultFields;
        private Button cmdColorDefaultEntities;
        private Label lblCacheDescription;
        private GroupBox grpDiagErrorMessages;
        private CheckBox chkDiagErrorMessages;
        private GroupBox grpCacheRefreshOptions;
        private Label lblCacheAgentsSeconds;
        private NumericUpDown nudCacheAgents;
        private Label lblCacheAgentData;
        private CheckBox chkCacheAgents;
        private Label lblCacheDatasourcesSeconds;
        private NumericUpDown nudCacheDatasources;
        private Label lblCacheDatasourceData;
        private CheckBox chkCacheDatasources;
        private Label lblCacheEntititesSeconds;
        private NumericUpDown nudCacheEntitties;
        private Label lblCacheEntityData;
        private CheckBox chkCacheEntities;
        private GroupBox grpCacheAutoSave;
        private CheckBox chkCacheAutoSaveEntityData;
        private RadioButton optLevelWarning;
        private GroupBox grpExprotDest;
        private Label lblDefaultExportFolder;
        private Button btnExportFolder;
        /// <summary>
        /// Holds components that Dispose releases; it stays null unless something assigns it.
        /// </summary>
        private IContainer components = null;

		public wizTrafficCacheProperties()
		{
			// Runs before Icon and the wizard profile are set, so those two assignments are
			// applied after it.
			InitializeComponent();
			Icon = Constants.APP_ICON;
			_className = GetType().Name;
            wizardControl.Profile = Crownwood.DotNetMagic.Controls.Profiles.Controlled;
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so managed objects such as
            // the container are left alone; a null container is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on both paths so the base wizard dialog can release its own resources.
            base.Dispose(disposing);
        }
    }
}
