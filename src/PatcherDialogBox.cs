/*
 * Packages a project's release and setup build output and publishes it to a repository folder as
 * either the beta or the production copy. The constructor checks that the repository path can be
 * reached, and Load stops the form if it cannot. Otherwise Load reads the settings, recreates an
 * empty staging folder under the system temp path and shows the four-part version. Each push
 * writes the version file, rebuilds the manifest table, stages every file as a password-protected
 * zip (or as a plain copy for .msi files) with its MD5, and writes the manifest XML. It then
 * replaces the target folder in the repository with a copy of the staging tree.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

using System.Data;
using System.Data.OleDb;
using ICSharpCode.SharpZipLib.Zip;

using SelfUpdatingSettings;
using SelfUpdatingSettings.Classes;

#endregion

namespace SelfUpdatingPatcher
{
    public partial class PatcherDialogBox : Form
    {
        /// <summary>
        /// Target subfolder name for the current push, set from the beta or production setting in
        /// executePushToRepository and used to build every staging path.
        /// </summary>
        private string appFolder = string.Empty;
        private string companyName = string.Empty;
        /// <summary>
        /// Full repository path for the current push's subfolder; UpdateRepository deletes it
        /// before copying the new staging tree in.
        /// </summary>
        private string repositoryFolder = string.Empty;
        private string launcherFolder = string.Empty;
        private string setupFolder = string.Empty;
        private string softwareManifestFileName = string.Empty;
        /// <summary>
        /// Staging root, the system temp path plus the company name setting; obtainSettingValues
        /// deletes and recreates it, and all manifest path columns are stored relative to it.
        /// </summary>
        private string pathTempCompany = string.Empty;
        private DirectoryInfo projReleaseDirectoryInfo = null;
        private DirectoryInfo projSetupDirectoryInfo = null;
        private DirectoryInfo projLauncherDirectoryInfo = null;
        private DirectoryInfo repositoryInfo = null;
        /// <summary>
        /// Manifest rows for the current push; initFileTable replaces it at the start of each push,
        /// so rows never carry over between pushes.
        /// </summary>
        private DataTable fileTable = new DataTable("Files");
        /// <summary>
        /// Holds the four version numbers edited on screen; it is created in Load and written out
        /// before each push.
        /// </summary>
        private AssemblyInfoUtil versionUtil = null;

        /// <summary>
        /// Only decides whether the form may run: DialogResult is set to OK or Cancel here, and
        /// PatcherDialogBox_Load reads it back to close the form early.
        /// </summary>
        public PatcherDialogBox()
        {
            InitializeComponent();

            // Any failure to build or probe the path, for example an empty or malformed setting,
            // takes the same Cancel route as a missing folder, and the stack trace is shown as
            // well.
            try
            {
                //  If the folder does not exist, we are in testing locally - disable dialogbox and close.
                DirectoryInfo repositoryInfo = new DirectoryInfo(Updater.Default.RepositoryExistsPath);

                // This local DirectoryInfo is separate from the repositoryInfo field, which
                // obtainSettingValues assigns later from a different setting.
                if (repositoryInfo.Exists)
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                else
                {
                    MessageBox.Show("Repository Cannot Run Outside of Servers, need local access to " + Updater.Default.RepositoryExistsPath, "Failed to Run", MessageBoxButtons.OK);
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Repository Cannot Run Outside of Servers, need local access to " + Updater.Default.RepositoryExistsPath, "Failed to Run", MessageBoxButtons.OK);
                MessageBox.Show(ex.StackTrace, ex.Message, MessageBoxButtons.OK);
                
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        #region Form Events
        /// <summary>
        /// Order matters here: the settings and temp folder must be ready before any push button
        /// can use the path fields, and the version boxes must be filled before their change
        /// handlers are attached.
        /// </summary>
        private void PatcherDialogBox_Load(object sender, EventArgs e)
        {
            //  Stop the Load event if cancellation has occurred.
            if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                // Closing from Load ends the form before it is shown, so none of the setup below
                // runs when the repository check failed.
                this.Close();
                return;
            }

            try
            {
                // Errors in these two calls are listed in the results box instead of stopping the
                // form, so the dialog can still open with the path fields left unset.
                initFileTable();
                obtainSettingValues();

                // The browser is given the exact bounds of the results list, so that the two
                // controls can take turns in the same area.
                this.webBrowser.Visible = false;
                this.webBrowser.SetBounds(listResults.Bounds.X,
                                            listResults.Bounds.Y,
                                            listResults.Bounds.Width,
                                            listResults.Bounds.Height);
            }
            catch (Exception ex)
            {
                this.listResults.Items.Add(ex.Message + "\r\n" + ex.StackTrace);
            }

            //  Obtain the Version held in the AssemblyInfo data for each project.
            this.versionUtil = new AssemblyInfoUtil(Updater.Default.VersionFile);

            //  Set the Version on the Screen
            this.version1Tbox.Value = this.versionUtil.Version1;
            // Each box accepts values only from 0 to 65534, so a version number outside that range
            // in the file makes setting Value throw an ArgumentOutOfRangeException here.
            this.version2Tbox.Value = this.versionUtil.Version2;
            this.version3Tbox.Value = this.versionUtil.Version3;
            this.version4Tbox.Value = this.versionUtil.Version4;

            // The handlers are attached only after the initial values are set, so loading the file
            // does not mark it dirty; from here on, any change in any box is routed to the one
            // shared handler.
            this.version1Tbox.ValueChanged += new EventHandler(this.versionTbox_ValueChanged);
            this.version2Tbox.ValueChanged += new EventHandler(this.versionTbox_ValueChanged);
            this.version3Tbox.ValueChanged += new EventHandler(this.versionTbox_ValueChanged);
            this.version4Tbox.ValueChanged += new EventHandler(this.versionTbox_ValueChanged);
        }

        /// <summary>
        /// Fills the whole form with a vertical gradient, DarkOrange at the top fading to
        /// LightSlateGray at the bottom.
        /// </summary>
        private void PatcherDialogBox_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is built from the outer Width and Height minus one, so it spans the
            // whole window size rather than only the client area.
            Rectangle formRect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            using (Brush painter = new LinearGradientBrush(formRect, Color.DarkOrange, Color.LightSlateGray, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(painter, formRect);
            }
        }

        private void PatcherDialogBox_Resize(object sender, EventArgs e)
        {
            // Forces a full repaint, so the gradient is rebuilt for the new size instead of only
            // the newly exposed strip being drawn.
            this.Invalidate();
        }
        #endregion

        #region Control Events

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel before Close means a caller showing this modally sees Cancel whatever
            // result the constructor set.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Also called directly with null arguments after a production push; neither argument is
        /// read, so that call behaves exactly like a click.
        /// </summary>
        private void btnBeta_Click(object sender, EventArgs e)
        {
            // The green back colour marks which kind of push ran last; the other button is reset
            // so only one stays highlighted.
            this.listResults.Items.Add("Clicked Beta to Push");
            this.btnBeta.BackColor = Color.LightGreen;
            this.btnBeta.Refresh();
            this.btnProduction.BackColor = Control.DefaultBackColor;
            this.btnProduction.Refresh();

            // Switches back from the browser view so the push progress lines are visible while the
            // push runs.
            makeListResultsVisible();

            //  Check for any version adjustments.
            this.versionUtil.WriteFile();

            // This mode selects the beta subfolder settings for both the staging folder and the
            // repository target.
            executePushToRepository(ExecuteModeEnum.PatchToRepository_WithBeta_WithProd);
        }

        /// <summary>
        /// A production push needs an explicit OK in the confirmation box. It then offers a beta
        /// push, so both repository copies can be built from the same version.
        /// </summary>
        private void btnProduction_Click(object sender, EventArgs e)
        {
            this.listResults.Items.Add("Clicked Production to Push");

            DialogResult result = MessageBox.Show("Confirm patching of PRODUCTION?",
                                                    "Patcher Question",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Exclamation);
            if (result == DialogResult.OK)
            {
                this.btnBeta.BackColor = Control.DefaultBackColor;
                this.btnBeta.Refresh();
                this.btnProduction.BackColor = Color.LightGreen;
                this.btnProduction.Refresh();

                makeListResultsVisible();

                //  Check for any version adjustments.
                this.versionUtil.WriteFile();

                // This mode selects the production subfolder settings; the beta push offered next
                // restages everything from scratch under the beta subfolder.
                executePushToRepository(ExecuteModeEnum.PatchToRepository_WithoutBeta_WithProd);

                if (MessageBox.Show(this, "Beta will now be pushed to ensure uniformity.", "Pushing Beta", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    btnBeta_Click(null, null);
            }
            else
            {
                // Cancelling the confirmation changes nothing on disk; the only trace is this line
                // in the list.
                this.listResults.Items.Add("Production Push not Confirmed");
            }
        }

        /// <summary>
        /// The button's Tag holds the toggle state: null means the list is showing, and any value
        /// means the browser is showing.
        /// </summary>
        private void btnViewRepositorySite_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (this.btnViewRepositorySite.Tag == null)
            {
                this.listResults.Visible = false;
                this.webBrowser.Visible = true;
                this.webBrowser.SetBounds(listResults.Bounds.X,
                                            listResults.Bounds.Y,
                                            listResults.Bounds.Width,
                                            listResults.Bounds.Height);

                // The browser loads the repository address from the settings into the area that
                // the list box normally covers.
                this.webBrowser.Navigate(Updater.Default.UriRepositoryDefault);

                this.btnViewRepositorySite.Text = "Hide &Repository Site";
                // A non-null Tag makes the next click take the else branch and switch back to the
                // list.
                this.btnViewRepositorySite.Tag = "Hide";
                this.btnViewRepositorySite.BackColor = Color.PaleTurquoise;
                this.btnViewRepositorySite.Refresh();

                this.btnViewTempFolder.BackColor = Control.DefaultBackColor;
                this.btnViewTempFolder.Refresh();
            }
            else
            {
                makeListResultsVisible();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens a file dialog at the staging folder only so the user can browse it; the selected
        /// file and the dialog result are not used.
        /// </summary>
        private void btnViewTempFolder_Click(object sender, EventArgs e)
        {
            this.btnViewRepositorySite.BackColor = Control.DefaultBackColor;
            this.btnViewRepositorySite.Refresh();
            this.btnViewTempFolder.BackColor = Color.PaleTurquoise;
            this.btnViewTempFolder.Refresh();

            OpenFileDialog openPath = new OpenFileDialog();
            openPath.InitialDirectory = pathTempCompany;
            openPath.Filter = "All files (*.*)|*.*";

            openPath.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Receives which version to patch and pushes it to the repository.
        /// </summary>
        /// <param name="chosenVersionToPush"></param>
        private void executePushToRepository(ExecuteModeEnum chosenVersionToPush)
        {
            // The wait cursor stays for the whole push, and the results list is scrolled to its
            // end afterwards whether the push succeeded or threw.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                switch (chosenVersionToPush)
                {
                    case ExecuteModeEnum.PatchToRepository_WithBeta_WithProd:
                        appFolder = Updater.Default.AppSubFolderBeta;
                        repositoryFolder = Updater.Default.RepositoryDefault + "\\" + Updater.Default.AppSubFolderBeta;
                        break;

                    case ExecuteModeEnum.PatchToRepository_WithoutBeta_WithProd:
                        appFolder = Updater.Default.AppSubFolderProd;
                        repositoryFolder = Updater.Default.RepositoryDefault + "\\" + Updater.Default.AppSubFolderProd;
                        break;

                    // With any other mode, appFolder and repositoryFolder keep their values from
                    // the previous push, or stay empty if there was none.
                    default:
                        break;
                }

                // The table must be new before it is added to the DataSet below: a DataTable
                // already attached to an earlier DataSet would make Tables.Add throw an
                // ArgumentException.
                initFileTable();

                // The DataSet and table names become the root and row element names of the
                // manifest XML.
                DataSet ds = new DataSet("SoftwareManifest");

                //  Check the existance of the repository link.
                if (!this.repositoryInfo.Exists)
                    this.repositoryInfo.Create();

                //  Check the existance of the project and setup folders.
                if (this.projReleaseDirectoryInfo.Exists)
                {
                    // Both the release and setup folders must exist; if either is missing, a
                    // message is listed and nothing is staged or copied to the repository.
                    if (this.projSetupDirectoryInfo.Exists)
                    {
                        //  Create a temp folder for any compile, zip and staging.
                        DirectoryInfo tempCompanyDirInfo = new DirectoryInfo(pathTempCompany);
                        // Only subfolders of the staging root are removed here, so output from an
                        // earlier push (for example production before beta) does not get copied
                        // along with this one.
                        if (tempCompanyDirInfo.Exists)
                        {
                            foreach (DirectoryInfo di in tempCompanyDirInfo.GetDirectories())
                            {
                                if (di.Exists)
                                    di.Delete(true);
                            }
                        }

                        // Release output lands in staging\appFolder, and the setup output lands
                        // one level deeper in staging\appFolder\setupFolder, keeping the source
                        // folder structure below each.
                        zipFilesInFolder(projReleaseDirectoryInfo.FullName,
                            pathTempCompany + "\\" + appFolder,
                            projReleaseDirectoryInfo, true, true);

                        listResults.Items.Add(" ");

                        zipFilesInFolder(projSetupDirectoryInfo.FullName,
                            string.Concat(pathTempCompany, "\\", appFolder, "\\", setupFolder),
                            projSetupDirectoryInfo, true, true);

                        listResults.Items.Add(" ");

                        //  Build the Software SoftwareManifestFilename
                        string softwareManifestPathNFile = string.Concat(pathTempCompany,
                                                                        "\\",
                                                                        appFolder,
                                                                        "\\",
                                                                        softwareManifestFileName);

                        //  Delete the software manifest file
                        if (File.Exists(softwareManifestPathNFile))
                            File.Delete(softwareManifestPathNFile);

                        listResults.Items.Add("Creating Software Manifest File:  " + softwareManifestFileName);
                        listResults.Items.Add(" ");

                        //  Write the list of files to the software manifest.
                        ds.Tables.Add(fileTable);
                        // Written after both zip passes, so the manifest lists every staged file;
                        // it goes into staging\appFolder, next to the files it describes.
                        ds.WriteXml(softwareManifestPathNFile);

                        // The repository is only touched after staging has fully succeeded; an
                        // exception thrown while zipping skips this call.
                        UpdateRepository(repositoryInfo);

                        listResults.Items.Add("Program Completed...");
                        listResults.Items.Add(" ");
                    }
                    else
                    {
                        listResults.Items.Add("ProjSetupFolder| " + this.projSetupDirectoryInfo.FullName + " does not exist!");
                        //  ProjSetupFolder not found - can't continue.

                    }
                }
                else
                {
                    //  ProjReleaseFolder not found - can't continue.
                    listResults.Items.Add("ProjReleaseFolder| " + this.projReleaseDirectoryInfo.FullName + " does not exist!");
                }
            }
            catch (Exception ex)
            {
                listResults.Items.Add(ex.Message);
                listResults.Items.Add(ex.StackTrace);
            }
            //  Update the screen to help with tracking.
            this.listResults.Refresh();
            // Scrolls so the last line, normally the completion or error message, is at the top of
            // the visible area.
            this.listResults.TopIndex = this.listResults.Items.Count - 1;


            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The parameter is only used for the log message; the folder actually deleted is the
        /// repositoryFolder field chosen for this push.
        /// </summary>
        private void UpdateRepository(DirectoryInfo repositoryInfo)
        {
            
            listResults.Items.Add("Clearing Existing Repository: " + repositoryInfo.FullName);
            DirectoryInfo repositoryFolderInfo = new DirectoryInfo(repositoryFolder);
            if (repositoryFolderInfo.Exists)
            {
                    listResults.Items.Add("  Deleting Directory and SubDirectories: " + repositoryFolderInfo.FullName);
                    // The whole target subfolder is removed first because TransferFiles copies
                    // without overwriting, so any file already there would make the copy throw an
                    // IOException.
                    repositoryFolderInfo.Delete(true);
            }

            listResults.Items.Add(" ");
            listResults.Items.Add("Transferring Directories");

            //  TEMP (Client) FOLDER SECTION
            DirectoryInfo tempCompanyDirInfo = new DirectoryInfo(pathTempCompany);
            
            //  Transfer the folders in the temp folder.
            TransferDirectories(tempCompanyDirInfo, tempCompanyDirInfo.FullName);

            //  Transfer the files in the root of the temp folder.
            TransferFiles(tempCompanyDirInfo, tempCompanyDirInfo.FullName);

        }

        /// <summary>
        /// Mirrors the staging tree into the repository depth first: each folder is created, its
        /// subfolders are handled, and then its own files are copied.
        /// </summary>
        private void TransferDirectories(DirectoryInfo directoryInfo, string baseDir)
        {
            string pathName = string.Empty;

            foreach (DirectoryInfo folder in directoryInfo.GetDirectories())
            {
                // Example: with baseDir C:\Temp\Co and folder C:\Temp\Co\Beta\Setup, Remove(0, len
                // + 1) leaves Beta\Setup, which is appended straight onto the repository setting,
                // so that setting must end with a separator for the paths to join.
                pathName = Updater.Default.RepositoryDefault + folder.FullName.Remove(0, baseDir.Length + 1);

                DirectoryInfo dir = new DirectoryInfo(pathName);

                if (!dir.Exists)
                    dir.Create();

                // baseDir stays the staging root in every recursion, so each relative path is
                // always measured from the same place.
                TransferDirectories(folder, baseDir);

                listResults.Items.Add("  Transferred Directory: " + folder.FullName);

                TransferFiles(folder, baseDir);

                listResults.Items.Add(" Transferred Files from " + folder.FullName);
                listResults.Items.Add(" ");
                listResults.Refresh();
                listResults.TopIndex = listResults.Items.Count - 1;
            }
        }

        private void TransferFiles(DirectoryInfo directoryInfo, string baseDir)
        {
            string pathName = string.Empty;

            //  Copy each file in the folder to the repository.
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                // Applies the same relative-path rule as TransferDirectories: the staging root and
                // its trailing separator are cut off, then the repository setting is prefixed.
                pathName = file.FullName.Remove(0, baseDir.Length + 1);
                pathName = Updater.Default.RepositoryDefault + pathName;

                // CopyTo without an overwrite flag throws if the target exists, which is why the
                // target subfolder is cleared beforehand.
                file.CopyTo(pathName);
            }
        }

        /// <summary>
        /// Defines the manifest schema: source path and name, staged path and name, and the MD5 of
        /// the original uncompressed file, all as strings.
        /// </summary>
        private void initFileTable()
        {
            fileTable = new DataTable("Files");
            fileTable.Columns.Add(new DataColumn("sourcePathName", typeof(string)));
            fileTable.Columns.Add(new DataColumn("sourceFileName", typeof(string)));
            fileTable.Columns.Add(new DataColumn("zippedPathName", typeof(string)));
            fileTable.Columns.Add(new DataColumn("zippedFileName", typeof(string)));
            fileTable.Columns.Add(new DataColumn("md5HashedValue", typeof(string)));
        }

        private void makeListResultsVisible()
        {
            this.webBrowser.Visible = false;
            // Navigating to an empty string stops the browser from keeping the repository page
            // loaded while it is hidden.
            this.webBrowser.Navigate(string.Empty);
            this.listResults.Visible = true;

            //  Show only the list panel.
            this.btnViewRepositorySite.Text = "View &Repository Site";
            // Clearing the Tag resets the repository button's toggle, so its next click shows the
            // browser again.
            this.btnViewRepositorySite.Tag = null;
            this.btnViewRepositorySite.BackColor = Control.DefaultBackColor;
            this.btnViewRepositorySite.Refresh();
            this.btnViewTempFolder.BackColor = Control.DefaultBackColor;
            this.btnViewTempFolder.Refresh();
        }

        /// <summary>
        /// Must run before any push: it fills the path and DirectoryInfo fields that
        /// executePushToRepository reads.
        /// </summary>
        private void obtainSettingValues()
        {
            string tempLocation = string.Empty;

            try
            {
                // Clearing happens first, so any exception message added in the catch below stays
                // visible.
                this.listResults.Items.Clear();

                //  Pull the variables that we need out of the Settings obj.
                setupFolder = Updater.Default.AppSubFolderSetup;
                softwareManifestFileName = Updater.Default.SoftwareManifestFileName;
                this.projReleaseDirectoryInfo = new DirectoryInfo(Updater.Default.ProjecctReleaseFolder);
                this.projSetupDirectoryInfo = new DirectoryInfo(Updater.Default.SetupReleaseFolder);
                this.repositoryInfo = new DirectoryInfo(Updater.Default.RepositoryDefault);

                //  Create Temp Folder area to stage the zip files
                tempLocation = Path.GetTempPath();

                pathTempCompany = tempLocation + Updater.Default.CompanyName;
                DirectoryInfo tempDirInfo = new DirectoryInfo(pathTempCompany);
                //  Check for existance of company folder and delete it.
                if (tempDirInfo.Exists)
                    tempDirInfo.Delete(true);

                //  Create pathTempCompany folder location
                tempDirInfo.Create();
            }
            catch (Exception ex)
            {
                // On failure the remaining fields may stay null, and a later push then fails with
                // an exception that executePushToRepository catches and lists.
                listResults.Items.Add(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Recursively search folders for files.
        /// </summary>
        /// <param name="sourceFolderFullName"></param>
        /// <param name="tempFolder"></param>
        /// <param name="directoryInfo"></param>
        private void zipFilesInFolder(string sourceFolderFullName, string tempFolder, DirectoryInfo directoryInfo,
            bool omitVsHostExecutables, bool dontZipInstallers)
        {
            //  Find the difference in the root and the discovered structure

            string remainingBaseFolder = directoryInfo.FullName.Substring(sourceFolderFullName.Length);

            //  Strip off backwards slashes in front
            while (remainingBaseFolder.StartsWith("\\"))
                remainingBaseFolder = remainingBaseFolder.Substring(1, remainingBaseFolder.Length - 1);

            // Example: source C:\Proj\bin\Release with directoryInfo C:\Proj\bin\Release\de gives
            // a remainder of de, so the target is tempFolder\de; at the root the remainder is
            // empty, and the trailing backslash is trimmed below.
            string zipToFolder = tempFolder + "\\" + remainingBaseFolder;

            //  Strip off backwards slashes from end
            while (zipToFolder.EndsWith("\\"))
                zipToFolder = zipToFolder.Substring(0, zipToFolder.Length - 1);

            //  Cycle through files in the folder.
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                //  Obtain the proper MD5 hash
                string md5HashedValue = string.Empty;

                //  Process the file per standardized byte transfer.
                using (FileStream fs = File.OpenRead(file.FullName))
                {
                    // The whole file is read into memory to hash it; the hash is lowercase hex
                    // pairs joined by hyphens, taken from the original bytes, not the zipped ones.
                    byte[] bin = new byte[fs.Length];
                    fs.Read(bin, 0, bin.Length);

                    //  Create a new MD5 Byte level
                    MD5CryptoServiceProvider md5serv = new MD5CryptoServiceProvider();

                    //  Submit the byte array to the MD5 crypto and create a standardized Response.
                    byte[] md5byte = md5serv.ComputeHash(bin);

                    //  Transform the hash into a lowercase string.
                    md5HashedValue = BitConverter.ToString(md5byte).ToLower();
                }

                //  We chose not to redeploy the vshost files as they should not be in the setup program.
                if (!omitVsHostExecutables ||
                    (omitVsHostExecutables && !(file.Name.ToLower().Contains("vshost"))))
                {

                    //  Copy .msi setup files to the repository 
                    //  and do not zip. (needed for installation process)
                    if (dontZipInstallers && (file.Name.ToLower().EndsWith(".msi")))
                    {
                        // An installer keeps its original name with no .zip suffix, under the same
                        // relative folder as a zipped file would use.
                        string pathNameMsi = zipToFolder + "\\" + file.Name;

                        //  Delete existing compressed files.
                        if (File.Exists(pathNameMsi))
                            File.Delete(pathNameMsi);

                        //  Check for proper directory location and create it.
                        FileInfo fileInfoMsi = new FileInfo(pathNameMsi);
                        // Its manifest row is inserted at index 0, so installer rows come before
                        // the zipped rows that are appended; several installers end up in reverse
                        // order of discovery.
                        if (!fileInfoMsi.Directory.Exists)
                            Directory.CreateDirectory(fileInfoMsi.Directory.FullName);

                        //  Copy the MSI file whole.
                        file.CopyTo(pathNameMsi);

                        //  Append a file to the DataTable (temp=0 /repos=-1).
                        addFileRow(fileInfoMsi.Directory.FullName.Substring(pathTempCompany.Length),
                                    file.Name,
                                    fileInfoMsi.Directory.FullName.Substring(pathTempCompany.Length),
                                    fileInfoMsi.Name, md5HashedValue, 0);
                    }
                    else
                    {
                        // Every other file, and installers too when dontZipInstallers is false,
                        // becomes a one-entry archive named after the original file with .zip
                        // added.
                        listResults.Items.Add("Zipping file " + file.FullName);

                        //  Define the zip file name and path
                        string zipTo = zipToFolder + "\\" + file.Name + ".zip";

                        listResults.Items.Add("    into " + zipTo + "...");
                        listResults.Items.Add(" ");
                        listResults.Refresh();
                        listResults.TopIndex = listResults.Items.Count - 1;

                        //  Delete existing compressed files.
                        if (File.Exists(zipTo))
                            File.Delete(zipTo);

                        //  Check for proper directory location and create it.
                        FileInfo fileInfoZip = new FileInfo(zipTo);
                        // The path columns hold the staged directory relative to the staging root,
                        // for example \Beta\Setup, and the same value is stored as both source and
                        // zipped path.
                        if (!fileInfoZip.Directory.Exists)
                            Directory.CreateDirectory(fileInfoZip.Directory.FullName);

                        //  Define the ZipOutputStream
                        using (ZipOutputStream stream = new ZipOutputStream(File.Create(zipTo)))
                        {
                            //  Define the password so it is more difficult to replace.
                            stream.Password = Updater.Default.ZipFilePassword;

                            //  Add the compressed file
                            stream.PutNextEntry(new ZipEntry(file.Name));

                            //  Process the file without overflow.
                            using (FileStream fs = File.OpenRead(file.FullName))
                            {
                                // The file is read a second time here because the bytes read for
                                // the hash were scoped to the earlier using block.
                                byte[] bin = new byte[fs.Length];
                                fs.Read(bin, 0, bin.Length);

                                //  Append a file to the DataTable (temp=0 /repos=-1).
                                addFileRow(fileInfoZip.Directory.FullName.Substring(pathTempCompany.Length),
                                            file.Name,
                                            fileInfoZip.Directory.FullName.Substring(pathTempCompany.Length),
                                            fileInfoZip.Name, md5HashedValue, -1);

                                //  Paste it in the zip stream and close it.
                                stream.Write(bin, 0, bin.Length);
                                // Finish writes the archive's central directory; without it the
                                // zip would be incomplete when the stream is closed.
                                stream.Finish();

                                //  close each
                                stream.Close();
                                fs.Close();
                            }
                        }
                    }
                }
            }

            //  Call the zip recursively for all directories.
            foreach (DirectoryInfo di in directoryInfo.GetDirectories())
            {
                // Subfolders are processed after this folder's own files and keep the same source
                // root, so nested relative paths are preserved in staging.
                zipFilesInFolder(sourceFolderFullName, tempFolder, di, omitVsHostExecutables, dontZipInstallers);
            }
        }

        /// <summary>
        /// insertLoc selects the position: any value of 0 or above inserts at that index, and the
        /// default of -1 appends at the end.
        /// </summary>
        private void addFileRow(string sourcePathName, string sourceFileName,
                                string zippedPathName, string zippedFileName, string md5hashedValue,
                                int insertLoc = -1)
        {
            DataRow newRow = fileTable.NewRow();

            newRow["sourcePathName"] = sourcePathName;
            newRow["sourceFileName"] = sourceFileName;
            newRow["zippedPathName"] = zippedPathName;
            newRow["zippedFileName"] = zippedFileName;
            // The key differs in case from the column defined in initFileTable; DataTable column
            // lookup by name falls back to a case-insensitive match, so this fills the
            // md5HashedValue column.
            newRow["md5hashedValue"] = md5hashedValue;

            //  For client files, define insert location.
            if (insertLoc > -1)
                fileTable.Rows.InsertAt(newRow, insertLoc);
            else
                fileTable.Rows.Add(newRow);
        }

        /// <summary>
        /// Update the AssemblyInfo Version number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void versionTbox_ValueChanged(object sender, EventArgs e)
        {
            // One handler serves all four boxes. It marks the file dirty and then copies every box
            // that differs into versionUtil, so it does not need to know which box fired.
            if (!versionUtil.fileisDirty)
                versionUtil.fileisDirty = true;

            // The decimal-to-int cast cannot overflow, because each box is limited to 0 through
            // 65534.
            if (this.version1Tbox.Value != versionUtil.Version1)
                versionUtil.Version1 = (int)version1Tbox.Value;

            if (this.version2Tbox.Value != versionUtil.Version2)
                versionUtil.Version2 = (int)version2Tbox.Value;

            if (this.version3Tbox.Value != versionUtil.Version3)
                versionUtil.Version3 = (int)version3Tbox.Value;

            if (this.version4Tbox.Value != versionUtil.Version4)
                versionUtil.Version4 = (int)version4Tbox.Value;
        }
    }
}
