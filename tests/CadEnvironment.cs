using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORVARIX.Tests
{
    /// <summary>
    /// A CAD environment of a test's own: TOPHOME, TOPGROUP, TOPCONFIG and an edge library in a
    /// new temp folder, registered for one version in the current user's registry, which the
    /// run's own HOME holds (tests/run). Every earlier registration is removed first.
    /// </summary>
    public sealed class CadEnvironment
    {
        public const string Key = @"Software\Missler Software\TopSolid by Missler Software\";
        public readonly string Root = Path.Combine(Path.GetTempPath(), "norvarix-" + Guid.NewGuid().ToString("N"));
        public readonly string Version;

        public CadEnvironment(string inVersion = "v617")
        {
            Version = inVersion;
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Missler Software", false);
            Environment.SetEnvironmentVariable("NORVARIX_TOPSOLID_VERSION", null);
            Directory.CreateDirectory(Path.Combine(Group, Version));
            Directory.CreateDirectory(Config);
            Directory.CreateDirectory(Library);
            Register(Version, Path.Combine(Root, "home", Version), Group, Config);
            Write("config/top.cfg", "D_COMPO_STANDARD\tLIB\t" + Library);
        }

        public string Group { get { return Path.Combine(Root, "group"); } }
        public string Config { get { return Path.Combine(Root, "config"); } }
        public string Library { get { return Path.Combine(Root, "library"); } }

        public static void Register(string inVersion, string inHome, string inGroup, string inConfig)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key + inVersion + @"\Environment"))
            {
                key.SetValue("TOPHOME", inHome);
                key.SetValue("TOPGROUP", inGroup);
                key.SetValue("TOPCONFIG", inConfig);
            }
        }

        /// <summary>
        /// Writes the lines to a file below Root, as the catalogues read them (Encoding.Default).
        /// </summary>
        public string Write(string inPath, params string[] inLines)
        {
            string path = Path.Combine(Root, inPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, string.Join("\n", inLines) + "\n", Encoding.Default);
            return path;
        }

        public string Read(string inPath)
        {
            return File.ReadAllText(Path.Combine(Root, inPath), Encoding.Default);
        }
    }
}
