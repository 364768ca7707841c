/*
 * Moves the editor's settings between the static CPreferences, CDiagnostics and Constants stores
 * and the wizard's controls. On load, each Load* routine copies a stored value into its control
 * while _loading is true, so the change handlers guarded by that flag do not mark the form as
 * edited. After that, user edits call MarkForUpdate, which adds an asterisk to the Update button.
 * The Update click runs each Save* routine to copy controls back, persists the preferences with
 * CPreferences.SaveDOM and clears the mark. The _markedForUpdate and _loading fields are the state
 * these handlers share.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
    public partial class wizTrafficCacheProperties : Crownwood.DotNetMagic.Forms.WizardDialog
    {
        #region Routines

        /// <summary>
        /// The flag check makes the asterisk appear only once, so repeated edits leave the text as
        /// "*Update" and never "**Update". The flag is set on every call either way.
        /// </summary>
        private void MarkForUpdate() 
        {
            if (!_markedForUpdate)
            {
                 wizardControl.UpdateButton.Text = "*" + Messages.GetString(_className, "Update");
            }
            _markedForUpdate = true;
        }

        /// <summary>
        /// Rebuilds the plain localized label rather than trimming the asterisk, and clears the
        /// flag so the next edit adds the asterisk again.
        /// </summary>
        private void UnMarkForUpdate() 
        {
            wizardControl.UpdateButton.Text = Messages.GetString(_className, "Update");
            _markedForUpdate = false;
        }

        #endregion

        #region Events

         /// <summary>
         /// Every guarded change handler checks _loading, so filling the controls here does not
         /// mark the form as edited.
         /// </summary>
         private void wizTrafficCacheProperties_Load(object sender, System.EventArgs e)
         {
            _loading = true;
 
            LoadColors();
            LoadLogon();
            LoadDiagnostics();
            LoadCache();

            // Selects pages 1 to 3 in turn and ends on page 0 while _loading is still true, so any
            // guarded change events raised while those pages are shown are ignored.
            this.wizardControl.SelectedIndex = 1;
            this.wizardControl.SelectedIndex = 2;
            this.wizardControl.SelectedIndex = 3;
            this.wizardControl.SelectedIndex = 0;
 
            _loading = false;

        }

        #endregion
        #region "Update button:"

        /// <summary>
        /// With nothing marked, the click does nothing, so preferences are saved only after an
        /// edit.
        /// </summary>
        private void wizardControl_UpdateClick(object sender, System.EventArgs e)
        {

            if (!_markedForUpdate)
            {
                return;
            }
            
            // The Save* routines all run before SaveDOM so that one write persists every section.
            // UnMarkForUpdate comes last, so any MarkForUpdate call raised during saving is
            // cleared as well.
            _loading = true;
            SaveColors();
            SaveLogon();
            SaveDiagnostics();
            SaveCache();
            CPreferences.SaveDOM();
            UnMarkForUpdate();
            _loading = false;
        }

        #endregion

        #region "Diagram colors "

        /// <summary>
        /// The five buttons act as colour swatches: their BackColor holds the pending value, and
        /// SaveColors reads it back into Constants.
        /// </summary>
        private void LoadColors()
        {
            cmdColorEntities.BackColor = Constants.EntityColor;
            cmdColorFields.BackColor = Constants.FieldColor;
            cmdColorServer.BackColor = Constants.EnterpriseDatasourceColor;
            cmdColorDatasources.BackColor = Constants.DatasourceColor;
            cmdColorAgents.BackColor = Constants.AgentColor;
        }

        private void SaveColors()
        {
            Constants.EntityColor = cmdColorEntities.BackColor;
            Constants.FieldColor = cmdColorFields.BackColor;
            Constants.EnterpriseDatasourceColor = cmdColorServer.BackColor;
            Constants.DatasourceColor = cmdColorDatasources.BackColor;
            Constants.AgentColor = cmdColorAgents.BackColor;
        }

        /// <summary>
        /// Cancelling the dialog leaves the swatch and the mark unchanged. All five swatch handlers
        /// share colorDialog1 and follow this same pattern.
        /// </summary>
        private void cmdColorEntities_Click(object sender, System.EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                cmdColorEntities.BackColor = colorDialog1.Color;
                MarkForUpdate();
            }
        }

        private void cmdColorFields_Click(object sender, System.EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                cmdColorFields.BackColor = colorDialog1.Color;
                MarkForUpdate();
            }
        }

        private void cmdColorServer_Click(object sender, System.EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                cmdColorServer.BackColor = colorDialog1.Color;
                MarkForUpdate();
            }
        }

        private void cmdColorDatasources_Click(object sender, System.EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                cmdColorDatasources.BackColor = colorDialog1.Color;
                MarkForUpdate();
            }
        }

        private void cmdColorAgents_Click(object sender, System.EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                cmdColorAgents.BackColor = colorDialog1.Color;
                MarkForUpdate();
            }
        }

        /// <summary>
        /// Unlike the picker handlers, the reset writes Color.Empty into Constants at once, before
        /// Update is clicked. The swatch then shows whatever the Constants getter returns after the
        /// reset, and a later Update writes that swatch colour back.
        /// </summary>
        private void cmdColorDefaultAgents_Click(object sender, System.EventArgs e)
        {
            Constants.AgentColor = Color.Empty;
            cmdColorAgents.BackColor = Constants.AgentColor;
            MarkForUpdate();
        }

        private void cmdColorDefaultDatasources_Click(object sender, System.EventArgs e)
        {
            Constants.DatasourceColor = Color.Empty;
            cmdColorDatasources.BackColor = Constants.DatasourceColor;
            MarkForUpdate();
        }

        private void cmdColorDefaultServer_Click(object sender, System.EventArgs e)
        {
            Constants.EnterpriseDatasourceColor = Color.Empty;
            cmdColorServer.BackColor = Constants.EnterpriseDatasourceColor;
            MarkForUpdate();
        }

        private void cmdColorDefaultFields_Click(object sender, System.EventArgs e)
        {
            Constants.FieldColor = Color.Empty;
            cmdColorFields.BackColor = Constants.FieldColor;
            MarkForUpdate();
        }

        private void cmdColorDefaultEntities_Click(object sender, System.EventArgs e)
        {
            Constants.EntityColor = Color.Empty;
            cmdColorEntities.BackColor = Constants.EntityColor;
            MarkForUpdate();
        }


        #endregion

        #region "Logon settings:"

        /// <summary>
        /// Appends each URL from the web service list without clearing lstLogonServers first.
        /// </summary>
        private void LoadLogon()
        {
            ArrayList wl = CPreferences.GetWebServiceList();
            foreach (string s in wl)
            {
                lstLogonServers.Items.Add(s);
            }
        }

        /// <summary>
        /// Selecting an entry marks it for removal. The loop always reads SelectedIndices[0]
        /// because RemoveAt shifts the later items down. For example, with items 1 and 3 selected,
        /// item 1 is removed, the old item 3 becomes item 2 and is still selected, and the next
        /// pass removes it. The loop ends when no selection remains.
        /// </summary>
        private void SaveLogon()
        {
            while (lstLogonServers.SelectedIndices.Count > 0)
            {
                int i = lstLogonServers.SelectedIndices[0];
                string s_url = lstLogonServers.Items[i].ToString();
                CPreferences.RemoveWebService(s_url);
                lstLogonServers.Items.RemoveAt(i);
            }
        }

        
        /// <summary>
        /// This handler has no _loading guard, so any selection change marks the form as edited.
        /// </summary>
        private void lstLogonServers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            MarkForUpdate();
        }

        #endregion

        #region "Diagnostic parameters:"

        /// <summary>
        /// The localized "File" text is used as a format string, with the log file path filled into
        /// its placeholder. If the stored level or output matches none of the cases, the radio
        /// buttons keep their designer state.
        /// </summary>
        private void LoadDiagnostics()
        {        
            optOutputFile.Text = string.Format(Messages.GetString(_className, "File"), CDiagnostics.Logfile);
            lblDefaultExportFolder.Text = CPreferences.DefaultExportFolder;

            switch (CDiagnostics.Level)
            {
                case CDiagnostics.DiagnosticLevel.None:
                    optLevelNone.Checked = true;
                    break;
                case CDiagnostics.DiagnosticLevel.Error:
                    optLevelError.Checked = true;
                    break;    
                case CDiagnostics.DiagnosticLevel.Warning:
                    optLevelWarning.Checked = true;
                    break;    
                case CDiagnostics.DiagnosticLevel.Diagnostic:
                    optLevelDiagnostic.Checked = true;
                    break;    
            }

            switch (CDiagnostics.Output)
            {
                case CDiagnostics.DiagnosticOutput.None:
                    optOutputNone.Checked = true;
                    break;    
                case CDiagnostics.DiagnosticOutput.Console:
                    optOutputConsole.Checked = true;
                    break;    
                case CDiagnostics.DiagnosticOutput.File:
                    optOutputFile.Checked = true;
                    break;    
                case CDiagnostics.DiagnosticOutput.Both:
                    optOutputBoth.Checked = true;
                    break;    
            }
            chkDiagErrorMessages.Checked = CPreferences.ShowErrorsAsMsgBox;
        }

        /// <summary>
        /// The if/else chains set a value only for the first checked radio button. If none is
        /// checked, the stored Level or Output is left unchanged. The export folder shown in the
        /// label is saved here as well.
        /// </summary>
        private void SaveDiagnostics()
        {
            if (optLevelNone.Checked) { CDiagnostics.Level = CDiagnostics.DiagnosticLevel.None; }
            else if (optLevelError.Checked) { CDiagnostics.Level = CDiagnostics.DiagnosticLevel.Error; }
            else if (optLevelDiagnostic.Checked) { CDiagnostics.Level = CDiagnostics.DiagnosticLevel.Diagnostic; }
            else if (optLevelWarning.Checked) { CDiagnostics.Level = CDiagnostics.DiagnosticLevel.Warning; }

            if (optOutputNone.Checked) { CDiagnostics.Output = CDiagnostics.DiagnosticOutput.None; }
            else if (optOutputConsole.Checked) { CDiagnostics.Output = CDiagnostics.DiagnosticOutput.Console; }
            else if (optOutputFile.Checked) { CDiagnostics.Output = CDiagnostics.DiagnosticOutput.File; }
            else if (optOutputBoth.Checked) { CDiagnostics.Output = CDiagnostics.DiagnosticOutput.Both; }

            CPreferences.ShowErrorsAsMsgBox = chkDiagErrorMessages.Checked;

            CPreferences.DefaultExportFolder = lblDefaultExportFolder.Text;
     
        }

        /// <summary>
        /// Level and output radio buttons raise this on both check and uncheck, so the _loading
        /// guard is what keeps LoadDiagnostics from marking the form as edited.
        /// </summary>
        private void DiagOutputLevel_Changed(object sender, System.EventArgs e)
        {
            if (!_loading)
            {
                MarkForUpdate();
            }
        }

        private void DiagOutputLocation_Changed(object sender, System.EventArgs e)
        {
            if (!_loading)
            {
                MarkForUpdate();
            }
        }
 
        #endregion

        #region "Cache properties:"

        /// <summary>
        /// NumericUpDown.Value takes a decimal and throws ArgumentOutOfRangeException if the stored
        /// rate is outside the control's Minimum and Maximum.
        /// </summary>
        private void LoadCache()
        {
            chkCacheEntities.Checked = CPreferences.RefreshEnabledEntities;
            chkCacheDatasources.Checked = CPreferences.RefreshEnabledDatasources;
            chkCacheAgents.Checked = CPreferences.RefreshEnabledAgents;
            nudCacheEntitties.Value = CPreferences.RefreshRateEntities;
            nudCacheDatasources.Value = CPreferences.RefreshRateDatasources;
            nudCacheAgents.Value = CPreferences.RefreshRateAgents;
            chkCacheAutoSaveEntityData.Checked = CPreferences.AutoSaveEntityData;
        }

        /// <summary>
        /// Casting the decimal Value to int drops any fractional part. For example, 2.5 is saved as
        /// 2.
        /// </summary>
        private void SaveCache()
        {
            CPreferences.RefreshEnabledEntities = chkCacheEntities.Checked;
            CPreferences.RefreshEnabledDatasources = chkCacheDatasources.Checked;
            CPreferences.RefreshEnabledAgents = chkCacheAgents.Checked;
            CPreferences.RefreshRateEntities = (int)nudCacheEntitties.Value;
            CPreferences.RefreshRateDatasources = (int)nudCacheDatasources.Value;
            CPreferences.RefreshRateAgents = (int)nudCacheAgents.Value;
            CPreferences.AutoSaveEntityData = chkCacheAutoSaveEntityData.Checked;
        }

        private void chkCacheAutoRefresh_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_loading)
            {
                MarkForUpdate();
            }
        }

        private void nudCacheRefreshPeriod_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_loading)
            {
                MarkForUpdate();
            }
        }

        #endregion

        /// <summary>
        /// The dialog starts at TransmitBase.ExportDataPath, not at the folder currently shown in
        /// the label. A chosen folder only updates the label, and SaveDiagnostics stores it when
        /// Update is clicked.
        /// </summary>
        private void btnExportFolder_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;            
            fbd.SelectedPath = TransmitBase.ExportDataPath;
            DialogResult dr = fbd.ShowDialog();
            if (dr == DialogResult.OK)
                {
                    lblDefaultExportFolder.Text = fbd.SelectedPath;
                    MarkForUpdate();                
                }

        }

        /// <summary>
        /// Only characters for which Char.IsNumber is true reach the control and mark the form as
        /// edited. Setting Handled suppresses every other key character, including control
        /// characters such as backspace and the minus sign.
        /// </summary>
        private void nudCacheEntitties_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsNumber(e.KeyChar))
            {
                if (!_loading)
                {
                    MarkForUpdate();
                }
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
