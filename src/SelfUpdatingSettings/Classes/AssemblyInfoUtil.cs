using System.IO;
using System.Text.RegularExpressions;

namespace SelfUpdatingSettings.Classes
{
    /// <summary>
    /// Reads and writes the four-part version held in an AssemblyInfo file.
    /// </summary>
    public class AssemblyInfoUtil
    {
        private static readonly Regex assemblyVersion = new Regex(@"AssemblyVersion\(""(\d+)\.(\d+)\.(\d+)\.(\d+)""\)");
        //  AssemblyFileVersion is written along with AssemblyVersion so the two stay the same.
        private static readonly Regex anyVersion = new Regex(@"(Assembly(?:File)?Version\("")\d+\.\d+\.\d+\.\d+(""\))");

        private string fileName = string.Empty;

        public int Version1 { get; set; }
        public int Version2 { get; set; }
        public int Version3 { get; set; }
        public int Version4 { get; set; }

        /// <summary>
        /// True when a version part has changed since the file was read or last written.
        /// </summary>
        public bool fileisDirty { get; set; }

        public AssemblyInfoUtil(string fileName)
        {
            this.fileName = fileName;

            Match match = assemblyVersion.Match(File.ReadAllText(fileName));
            if (match.Success)
            {
                this.Version1 = int.Parse(match.Groups[1].Value);
                this.Version2 = int.Parse(match.Groups[2].Value);
                this.Version3 = int.Parse(match.Groups[3].Value);
                this.Version4 = int.Parse(match.Groups[4].Value);
            }
        }

        /// <summary>
        /// Writes the version back into the file when it has changed; all other lines stay as they were.
        /// </summary>
        public void WriteFile()
        {
            if (!this.fileisDirty)
                return;

            string version = string.Join(".", this.Version1, this.Version2, this.Version3, this.Version4);
            File.WriteAllText(this.fileName, anyVersion.Replace(File.ReadAllText(this.fileName), "${1}" + version + "${2}"));

            this.fileisDirty = false;
        }
    }
}
