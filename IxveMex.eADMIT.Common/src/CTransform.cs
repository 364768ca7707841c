using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace IxveMex.eADMIT.Common
{
    /// <summary>
    /// Static helper that upgrades a data file in place by applying XSLT templates step by step.
    /// The rows in transforms must stay in ascending version order, because TransformUP walks them
    /// in order and applies a row only while the file is still below that row's version.
    /// </summary>
    public class CTransform
    {
        //
        // Set transfomation parameters
        //
        private const string DIR_TEMPLATE = "Templates";
        /// <summary>
        /// Backup names replace the last four characters of the input path. For example, "data.xml"
        /// becomes "data.BAK", then "data.BA1", "data.BA2" and so on. The input path is therefore
        /// expected to end in a dot and a three-letter extension.
        /// </summary>
        private const string EXT_MULTI = ".BA";
        private const string EXT_DEFAULT = ".BAK";

        //
        // template columns are: Version, XSLT Template File Name
        //
        static readonly string[,] transforms = {
                                                   { "1.0.43", "Transform_1.0.43.xslt" },
                                                   { "1.0.68", "Transform_1.0.68.xslt" },
                                                   //
                                                   // 2.0.0 ==> 2.1.0.x transformation occurs here automatically 
                                                   // as verion in transform file has not been changed
                                                   //
                                                   /// 2014-04-23
                                                   { "2.0.1.4", "Transform_2.0.1.xslt" }, 
                                                   { "2.0.1.14", "Transform_2.0.14.xslt" }, 
                                                   { "2.1.0.4", "Transform_2.1.0.4_U.xslt" }, 
                                                   { "2.1.0.15", "Transform_2.1.0.15_U.xslt"}, //updated for 2.1.0.21
                                                   { "2.1.0.18", "Transform_2.1.0.18_U.xslt"}, 
                                                   { "2.1.2.3", "Transform_2.1.2.3_U.xslt"}, 
                                                   { "2.1.99.0", "Transform_2.1.99.0_U.xslt" },
                                                   { "2.2.0.1","Transform_2.2.0.1_U.xslt"}
                                               };

        //
        // Transform down versions
        // a.b.c.d Where d is release subversion (0,1,2,3...) 
        // d ==0 production version, d == 1 Relaease Candidate or (Beta), d== 2 Evaluation; 
        // d==3 Demo version
        //
        static readonly string[,] transformsDown =
                                                   {
                                                       { "2.1.99.0","Transform_2.1.99.0_D.xslt" },
                                                       { "2.1.2.3", "Transform_2.1.2.3_D.xslt"}, 
                                                       { "2.1.0.18", "Transform_2.1.0.18_D.xslt"},
                                                       { "2.1.0.15", "Transform_2.1.0.15_D.xslt"}, 
                                                       { "2.1.0.4", "Transform_2.1.0.4_D.xslt"} 
                                                   };

        //
        // Final error message
        //
        static string _ErrorMsg = "";

        //
        // Application environments
        //
        static Version appVersion = null;
        static Version verServer = null;
        static Constants.AppEditors appEditorNumber = Constants.AppEditors.Version4;

        //
        // transformation direction
        //
        public enum Direction
        {
            Up = 0,
            Down
        };

        //
        // This Class is static, dosen't need a contructor
        //
        private CTransform()
        {
        }

        #region Public Functions and properties
        //
        // Get the transformed-compliant file
        //
        public static string GetTransformedFile(string InputFile, Version TargetVersion)
        {
            // Returns InputFile itself after it has been rewritten in place, or "" when the file
            // is newer than the target or a step fails. Callers must treat "" as a refusal.
            string InputFileCompliant = InputFile;
            Version VerIFile = new Version(GetInputFileVersion(InputFile));
            int fixVersion;

            //
            // Requires minimal or at least Build number 0 in TargetVersion
            //
            if (TargetVersion.Major == 8) fixVersion = 1;
            else
                fixVersion = TargetVersion.Build;

            Version VerTarget = new Version(
                TargetVersion.Major == 8 ? 2 : TargetVersion.Major,
                TargetVersion.Major == 8 ? 0 : TargetVersion.Minor,
                (fixVersion == -1) ? 0 : fixVersion,
                0);

            //            
            // Preventing down transformation for the moment
            // remove _Cmf local flag & set Major>Minor>Build>0 comparison
            //
            Version VerIFileCmf = new Version(VerIFile.Major, VerIFile.Minor, VerIFile.Build, 0);
            if (VerIFileCmf > VerTarget)
            {
                MessageBox.Show( string.Format("The input file version: {0} is greater than the target system version: {1}.\n"+
                    "The transformation of data files to previous versions for the purpose of importing is not supported.",VerIFile,VerTarget),"Transform", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);                 
                InputFileCompliant = "";
            }
            else
            {
                InputFileCompliant = TransformUP(InputFile, VerTarget);
            }

            return InputFileCompliant;
        }
        #endregion

        #region Private Methods
        //
        // Get backup of the source file
        // 
        static private string GetBackupFile(string sIFile)
        {
            // Copies the input to the first free name, trying .BAK first and then .BA1, .BA2 and
            // so on. An existing backup is never overwritten, because File.Copy is called with
            // overwrite false and a failure caused by an existing file moves on to the next number. Returns the name
            // actually written.
            string sBackFile = "";
            int iCount;
            bool bCopied = false;

            FileInfo fInput = new FileInfo(sIFile);
            //
            // try the .bak file
            //
            iCount = 0;
            do
            {
                try
                {
                    //
                    // try .bak file first
                    //
                    if (iCount == 0)
                    {
                        sBackFile = fInput.FullName.Substring(
                            0,
                            fInput.FullName.Length - 4);
                     
                        sBackFile = sBackFile + EXT_DEFAULT;
                    }
                    else
                    {
                        //
                        // BA1,BA2,BA3,BA4,...
                        //
                        sBackFile = fInput.FullName.Substring(
                            0,
                            fInput.FullName.Length - 4) +
                            EXT_MULTI + iCount;
                    }
                    //
                    // create the new copy of the vkm as .BA1 , .BA2 , .BA3 , ...
                    //
                    File.Copy(sIFile, sBackFile, false);
                    // file created, so exit from the loop
                    bCopied = true;
                }
                catch (Exception)
                { 
                    if (!File.Exists(sBackFile))
                    {
                        throw;
                    }
                    iCount++;
                }

            } while (bCopied == false);

            return sBackFile;
        }

        //
        // Exit with version of the file
        // 
        static private string GetInputFileVersion(string sIFile)
        {
            // The version is read from the first attribute of the root element, whatever that
            // attribute is called. A root element without attributes counts as 1.0.0, which is
            // below every template row, so every step applies. The value must parse as a Version,
            // or the callers' new Version throws.
            string sFileVersion = "1.0.0";

            XmlTextReader xmlInput = new XmlTextReader(sIFile);
            // With no resolver, no external DTD or entity is fetched while the version is read.
            xmlInput.XmlResolver = null;
            xmlInput.MoveToContent();
            if (xmlInput.AttributeCount > 0)
            {
                xmlInput.MoveToFirstAttribute();
                sFileVersion = xmlInput.Value;
            }
            xmlInput.Close();

            return sFileVersion;
        }

        //
        // Transform One XML File to Another
        //
        static bool TransFormXMLFile(string sXMLInput, string sXMLOutput, string sXSLTFile)
        {
            bool bTransformed = false;
            try
            {
                // A failure is reported only through _ErrorMsg, and the callers test that field
                // rather than the return value. For that reason it is cleared at the start of each
                // run.
                XslTransform xslTransform = new XslTransform();
                xslTransform.Load(sXSLTFile);
                xslTransform.Transform(sXMLInput, sXMLOutput, null);
                bTransformed = true;
            }
            catch (Exception x)
            {
                _ErrorMsg = x.Message;
            }
            return bTransformed;
        }


        //
        // transform up direction
        // upgrade the input file to the further possible version
        //
        static string TransformUP(string InputFile, System.Version TargetVersion)
        {
            string sNewInput = null;
            string sTransformFile;

            System.Version VerIFile = new Version(GetInputFileVersion(InputFile));
            _ErrorMsg = "";

            //
            // transform the input file in steps
            //
            Version Templt_Version;
            bool bFirstNeeded = true; // backup the first input only as initial (.BAK)
            for (int i = 0; i < transforms.GetLength(0); i++)
            {
                //
                // check transformation needed to be continued
                //
                if (VerIFile >= TargetVersion)
                {
                    break;
                }

                //
                // apply transform
                //
                Templt_Version = new Version(transforms[i, 0]);
                if (VerIFile < Templt_Version)
                {
                    //
                    // first time replace the input by .BAK file
                    //
                    if (bFirstNeeded)
                    {
                        // The backup is made only when at least one step runs, so a file that is
                        // already current gets no backup. The first step reads from the backup and
                        // writes over InputFile.
                        sNewInput = GetBackupFile(InputFile);
                        bFirstNeeded = false;
                    }

                    //
                    // transform from the backupfile to the input file
                    //
                    sTransformFile = Path.Combine(Application.StartupPath, Path.Combine(DIR_TEMPLATE, transforms[i, 1]));
                    TransFormXMLFile(sNewInput, InputFile, sTransformFile);

                    //
                    // Transformation Error
                    //
                    if (_ErrorMsg != "")
                    {
                        MessageBox.Show("Error Encountered on Input File: " + InputFile + "\n\n" + _ErrorMsg, "Import(GetTransformedFile)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The unmodified original remains in the backup file.
                        return "";
                    }

                    //
                    // check version again and reload the new version
                    // any xslt version must update its version element
                    //
                    sNewInput = InputFile;
                    // Later steps read the output of the previous step from InputFile.
                    VerIFile = new Version(GetInputFileVersion(InputFile));
                }
            } // end of for

            return InputFile;
        }

        //
        // Transform down direction (2.1.99.0 --> 2.1.2.3 --> 2.1.0.18)
        // 2.1.99.0/SP1? --> 2.1.2.3/SP1/2.1.2.4? --> 2.1.0.18 
        // 2.1.99.0/SP1? --> 2.1.0.15/2.0.1.14/2.0.1.4 --> 2.1.0.4
        //
        static string TransformDown(string InputFile, System.Version TargetVersion)
        {
            // Walks transformsDown, which is in descending order. A row is applied only when the
            // file is at or above the row's version and the row is still at or above the target.
            // The first row below the target ends the walk, so the file never goes lower than the
            // nearest row at or above the target.
            string sNewInput = null;
            string sTransformFile;

            System.Version VerIFile = new Version(GetInputFileVersion(InputFile));
            _ErrorMsg = "";

            Version Templt_Version;
            bool bFirstNeeded = true; // backup the first input only as initial (.BAK)
            //
            // for each step if possible, do not break
            //
            for (int i = 0; i < transformsDown.GetLength(0); i++)
            {
                //
                // check transformation needed to be continued or 
                // avoid when the origin and target are in the same range
                //
                if (VerIFile <= TargetVersion)
                {
                    break;
                }

                //
                // next template version to be applied - starting from 2.1.99.0 ...
                //
                Templt_Version = new Version(transformsDown[i, 0]);
                if (VerIFile >= Templt_Version)
                {
                    // avoid if the target version is in the same region as input file is
                    if (Templt_Version >= TargetVersion)
                    {
                        //
                        // first time replace the input by .BAK file
                        //
                        if (bFirstNeeded)
                        {
                            sNewInput = GetBackupFile(InputFile);
                            bFirstNeeded = false;
                        }
                        //
                        // transform from the backupfile to the input file
                        //
                        sTransformFile = Path.Combine(Application.StartupPath, Path.Combine(DIR_TEMPLATE, transformsDown[i, 1]));
                        TransFormXMLFile(sNewInput, InputFile, sTransformFile);

                        //
                        // Transformation Error
                        //
                        if (_ErrorMsg != "")
                        {
                            MessageBox.Show("Error Encountered on Input File: " + InputFile + "\n\n" + _ErrorMsg, "Import(GetTransformedFile)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "";
                        }

                        //
                        // check version again and reload the new version
                        // any xslt version must update or downgrade its version attribute
                        // input element version value to have the effective result
                        // 
                        sNewInput = InputFile;
                        VerIFile = new Version(GetInputFileVersion(InputFile));
                    }
                    else
                    {
                        //
                        // No more transformation needed
                        //
                        break;
                    }
                }
            } // end of for

            return InputFile;
        }

        #endregion

        #region Properties
        public static System.Version ApplicationVersion
        {
            get { return appVersion; }
            set { appVersion = value; }
        }

        public static System.Version CurrentServerVersion
        {
            get { return verServer; }
            set { verServer = value; } 
        }

        public static Constants.AppEditors EditorVersion
        {
            get { return appEditorNumber; }
            set { appEditorNumber = value; }
        }
        #endregion
    }
}
