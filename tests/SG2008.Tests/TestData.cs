using System;
using System.IO;
using SG2008;
using Xunit;

// The program keeps its state in statics (Program, Connection, Settings): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SG2008.Tests
{
    /// <summary>
    /// A copy of the program's data folder (the databases and documents its build makes) for one test,
    /// set as Program.DataFolder. Tests that need the main window begin behind the licence check: they
    /// write only nAcc, which the main window reads, and create the forms themselves.
    /// </summary>
    public static class TestData
    {
        private static string lastFolder;

        static TestData()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => DeleteLastFolder();
        }

        /// <summary>
        /// The main window writes dfAcc beside the test's nAcc: no folder outlives its test.
        /// </summary>
        private static void DeleteLastFolder()
        {
            if (lastFolder != null && Directory.Exists(lastFolder))
            {
                Directory.Delete(lastFolder, true);
            }
        }

        public static string NewDataFolder()
        {
            DeleteLastFolder();
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string folder = Path.Combine(Path.GetTempPath(), "sg2008-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(folder, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Program.DataFolder = folder;
            Program.IdLanguage = 2;
            lastFolder = folder;
            return folder;
        }

        public static string BehindLicenceCheck(int runs)
        {
            string folder = NewDataFolder();
            File.WriteAllText(Path.Combine(folder, "nAcc"), runs + "|" + DateTime.Today.AddDays(30).ToString("dd/MM/yyyy") + "|1");
            return folder;
        }
    }
}
