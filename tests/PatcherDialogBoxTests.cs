/*
 * Drives the real PatcherDialogBox against a throwaway folder tree under a unique temp root. The
 * constructor builds a repository, a release folder, a setup folder and a version file, then
 * points every setting of the shared Updater.Default at them. xUnit creates a new class instance
 * for each test, so every test starts from fully reset settings. Each test opens the form, clicks
 * buttons found by control name, and then checks the files on disk or the lines in listResults.
 * Dispose removes both the root and the staging folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using SelfUpdatingPatcher;
using SelfUpdatingSettings;
using SelfUpdatingSettings.Classes;
using Xunit;

public class PatcherDialogBoxTests : IDisposable
{
    const string VersionText = "using System.Reflection;\r\n// keep this line\r\n[assembly: AssemblyVersion(\"1.2.300.4\")]\r\n[assembly: AssemblyFileVersion(\"1.2.300.0\")]\r\n";

    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so separate runs never share folders.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "PatcherTests-" + Guid.NewGuid().ToString("N"));
    readonly string staging;
    readonly string repository;
    readonly string versionFile;
    PatcherDialogBox form;

    public PatcherDialogBoxTests()
    {
        repository = Path.Combine(root, "Repository");
        versionFile = Path.Combine(root, "AssemblyInfo.cs");
        string release = Path.Combine(root, "Release");
        string setup = Path.Combine(root, "Setup");
        Directory.CreateDirectory(repository);
        // The "de" subfolder checks that nested folders keep their paths in the repository, for
        // example Beta/de/App.resources.dll.zip.
        Directory.CreateDirectory(Path.Combine(release, "de"));
        Directory.CreateDirectory(setup);
        File.WriteAllText(versionFile, VersionText);
        File.WriteAllText(Path.Combine(release, "App.exe"), "app bytes");
        // This file must not reach the repository under any name.
        File.WriteAllText(Path.Combine(release, "App.vshost.exe"), "host bytes");
        File.WriteAllText(Path.Combine(release, "de", "App.resources.dll"), "german bytes");
        // In the setup folder, the msi is expected to be copied as is, while setup.exe is expected
        // to be zipped.
        File.WriteAllText(Path.Combine(setup, "setup.exe"), "bootstrapper bytes");
        File.WriteAllText(Path.Combine(setup, "Product.msi"), "installer bytes");

        // The staging folder lies outside root, so Dispose has to delete it separately.
        string company = Path.GetFileName(root) + "-Staging";
        staging = Path.Combine(Path.GetTempPath(), company);
        // These writes go to the process-wide instance. Every setting is reset here so that a
        // change made by one test, such as the missing release folder, does not carry into the
        // next test.
        Updater settings = Updater.Default;
        settings["RepositoryExistsPath"] = repository;
        settings["RepositoryDefault"] = repository + Path.DirectorySeparatorChar;
        settings["VersionFile"] = versionFile;
        settings["ProjecctReleaseFolder"] = release;
        settings["SetupReleaseFolder"] = setup;
        settings["CompanyName"] = company;
        settings["AppSubFolderBeta"] = "Beta";
        settings["AppSubFolderProd"] = "Production";
        settings["AppSubFolderSetup"] = "Setup";
        settings["SoftwareManifestFileName"] = "SoftwareManifest.xml";
        settings["ZipFilePassword"] = "secret";
    }

    public void Dispose()
    {
        form?.Dispose();
        Directory.Delete(root, true);
        if (Directory.Exists(staging))
            Directory.Delete(staging, true);
    }

    void Open()
    {
        form = new PatcherDialogBox();
        form.Show();
    }

    /// <summary>
    /// Searches all nested controls. Single throws when no control, or more than one, has the name,
    /// so a renamed control fails the test at once.
    /// </summary>
    T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    string[] ListLines() => Find<ListBox>("listResults").Items.Cast<object>().Select(o => o.ToString()).ToArray();

    /// <summary>
    /// PerformClick raises Click only when the button can be selected, so the form has to be shown
    /// first; Open does this with Show.
    /// </summary>
    void Click(string name) => Find<Button>(name).PerformClick();

    /// <summary>
    /// Reads only the first entry. A wrong password makes reading the encrypted entry throw
    /// ZipException, which the Beta test relies on.
    /// </summary>
    byte[] Unzip(string zipPath, string password)
    {
        using (ZipFile zip = new ZipFile(zipPath) { Password = password })
        using (MemoryStream copy = new MemoryStream())
        {
            zip.GetInputStream(zip[0]).CopyTo(copy);
            return copy.ToArray();
        }
    }

    [Fact]
    public void BetaPush_DeploysPasswordZipsMsiFirstInManifestWithoutVshost()
    {
        Open();
        Click("btnBeta");

        string beta = Path.Combine(repository, "Beta");
        Assert.Contains("Program Completed...", ListLines());
        Assert.Equal("german bytes", System.Text.Encoding.UTF8.GetString(Unzip(Path.Combine(beta, "de", "App.resources.dll.zip"), "secret")));
        Assert.Throws<ZipException>(() => Unzip(Path.Combine(beta, "App.exe.zip"), "wrong"));
        Assert.Equal("installer bytes", File.ReadAllText(Path.Combine(beta, "Setup", "Product.msi")));
        Assert.True(File.Exists(Path.Combine(beta, "Setup", "setup.exe.zip")));
        Assert.Empty(Directory.GetFiles(repository, "*vshost*", SearchOption.AllDirectories));

        DataSet manifest = new DataSet();
        manifest.ReadXml(Path.Combine(beta, "SoftwareManifest.xml"));
        DataTable files = manifest.Tables["Files"];
        // The order is the msi first, then the zipped files from the release folder (the root file
        // before the "de" one), then the zipped setup files.
        Assert.Equal(new[] { "Product.msi", "App.exe.zip", "App.resources.dll.zip", "setup.exe.zip" },
                     files.Rows.Cast<DataRow>().Select(r => (string)r["zippedFileName"]));
        // Row 1 is App.exe.zip. The hash is compared in lower-case, hyphen-separated hex form, so
        // any change to how hashes are formatted fails here.
        Assert.Equal("87-3a-79-33-45-90-f7-da-7e-8d-06-1c-d6-47-ae-7a", files.Rows[1]["md5HashedValue"]);

        //  The version boxes were not touched, so the version file is left as it was.
        Assert.Equal(VersionText, File.ReadAllText(versionFile));
    }

    [Fact]
    public void ProductionPush_ReplacesOnlyTheProductionSubfolder()
    {
        Directory.CreateDirectory(Path.Combine(repository, "Production"));
        Directory.CreateDirectory(Path.Combine(repository, "Beta"));
        File.WriteAllText(Path.Combine(repository, "Production", "stale.txt"), "old");
        File.WriteAllText(Path.Combine(repository, "Beta", "keep.txt"), "beta");
        // The method is private, so it is called through reflection; this keeps the blocking
        // confirm box out of the test. If the method is renamed, GetMethod returns null and Invoke
        // throws.
        Open();

        //  btnProduction runs this push once its confirm box is answered OK.
        typeof(PatcherDialogBox).GetMethod("executePushToRepository", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(form, new object[] { ExecuteModeEnum.PatchToRepository_WithoutBeta_WithProd });

        Assert.False(File.Exists(Path.Combine(repository, "Production", "stale.txt")));
        Assert.True(File.Exists(Path.Combine(repository, "Production", "SoftwareManifest.xml")));
        Assert.True(File.Exists(Path.Combine(repository, "Production", "Setup", "Product.msi")));
        // Beta must contain exactly its old file, which proves a Production push neither clears
        // Beta nor writes into it.
        Assert.Equal(new[] { Path.Combine(repository, "Beta", "keep.txt") }, Directory.GetFiles(Path.Combine(repository, "Beta")));
    }

    [Fact]
    public void Load_WipesStagingAndFillsVersion_EditedVersionIsWrittenOnPush()
    {
        // A file placed in staging before the form opens shows that Load empties the staging
        // folder.
        Directory.CreateDirectory(staging);
        File.WriteAllText(Path.Combine(staging, "leftover.txt"), "old");
        Open();

        Assert.False(File.Exists(Path.Combine(staging, "leftover.txt")));
        Assert.Equal(300m, Find<NumericUpDown>("version3Tbox").Value);
        Assert.Equal(4m, Find<NumericUpDown>("version4Tbox").Value);
        // Changing a box is what marks the version as changed; without it the push leaves the file
        // untouched, as the Beta test checks.
        Find<NumericUpDown>("version4Tbox").Value = 7;
        Click("btnBeta");

        Assert.Equal(VersionText.Replace("1.2.300.4", "1.2.300.7").Replace("1.2.300.0", "1.2.300.7"), File.ReadAllText(versionFile));
    }

    [Fact]
    public void RepositorySiteToggle_SwapsListAndBrowser_AndPushBringsListBack()
    {
        Open();
        ListBox list = Find<ListBox>("listResults");
        WebBrowser browser = Find<WebBrowser>("webBrowser");

        Click("btnViewRepositorySite");
        Assert.True(browser.Visible);
        Assert.False(list.Visible);
        Click("btnViewRepositorySite");
        Assert.True(list.Visible);
        Assert.False(browser.Visible);

        // The toggle leaves the browser showing, so the push is what has to bring the list back
        // and reset the button text, including its mnemonic ampersand.
        Click("btnViewRepositorySite");
        Click("btnBeta");
        Assert.True(list.Visible);
        Assert.Equal("View &Repository Site", Find<Button>("btnViewRepositorySite").Text);
    }

    [Fact]
    public void RepositorySiteToggle_LeavesAModalDialogOpen()
    {
        // The flag records whether FormClosing fired during the toggle click. A modal form closes
        // as soon as a DialogResult other than None is set, so this guards the toggle against
        // setting one.
        bool toggling = false, closedByToggle = false;
        form = new PatcherDialogBox();
        form.FormClosing += (s, e) => closedByToggle |= toggling;
        form.Shown += (s, e) =>
        {
            toggling = true;
            Click("btnViewRepositorySite");
            toggling = false;
            form.Close();
        };
        // Blocks until the Shown handler calls Close.
        form.ShowDialog();

        Assert.False(closedByToggle);
    }

    [Fact]
    public void UnreachableRepository_StopsLoadBeforeItWipesStaging()
    {
        Directory.CreateDirectory(staging);
        File.WriteAllText(Path.Combine(staging, "leftover.txt"), "old");
        form = new PatcherDialogBox();
        //  The constructor sets Cancel, after its message box, when the repository cannot be reached.
        form.DialogResult = DialogResult.Cancel;
        // With Cancel preset, showing must leave the form hidden and the leftover file in place,
        // so loading stops before staging is emptied.
        form.Show();

        Assert.True(File.Exists(Path.Combine(staging, "leftover.txt")));
        Assert.False(form.Visible);
    }

    [Fact]
    public void MissingReleaseFolder_IsReportedAndNothingIsPushed()
    {
        Updater.Default["ProjecctReleaseFolder"] = Path.Combine(root, "NoSuchFolder");
        Open();
        Click("btnBeta");

        // The message text is matched exactly, including the label and the path.
        Assert.Contains("ProjReleaseFolder| " + Path.Combine(root, "NoSuchFolder") + " does not exist!", ListLines());
        // No subfolder may appear, so the missing folder must be detected before anything in the
        // repository changes.
        Assert.Empty(Directory.GetDirectories(repository));
    }

    [Fact]
    public void Cancel_ClosesTheWindow()
    {
        Open();
        Click("btnCancel");

        // Closing a form that was opened with Show disposes it, so IsDisposed confirms that Cancel
        // closed the window.
        Assert.True(form.IsDisposed);
    }
}
