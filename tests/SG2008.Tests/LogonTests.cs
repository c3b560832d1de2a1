using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Windows.Forms;
using SG2008;
using SG2008.SG2008WebService;
using Xunit;

namespace SG2008.Tests
{
    public class LogonTests
    {
        [Fact]
        public void WithoutAccessFilesTheFirstAccessIsRefused()
        {
            TestData.NewDataFolder();

            Assert.Equal("The first access must be made while connected to the company network.", Refusal());
        }

        [Fact]
        public void OneAccessFileAloneIsCorrupted()
        {
            TestData.BehindLicenceCheck(5);

            Assert.Equal(Corrupted, Refusal());
            Assert.Equal(Corrupted, RefusalOnceTheProgramWroteDfAcc("0|" + InDays(30) + "|1", nAcc => File.Delete(nAcc)));
        }

        [Fact]
        public void AnAccessFileWithOtherDatesIsCorrupted()
        {
            Assert.Equal(Corrupted, RefusalOnceTheProgramWroteDfAcc("0|" + InDays(30) + "|1",
                nAcc => File.SetLastWriteTime(nAcc, DateTime.Now.AddDays(-1))));
        }

        [Fact]
        public void NoRunsLeftAndPastTheExpiryDateAreRefusedWithoutUsingARun()
        {
            string noRuns = "0|" + InDays(30) + "|1", expired = "3|" + InDays(-1) + "|1";

            Assert.Equal("You have used all the runs allowed. Please connect to the company network to renew them.",
                RefusalOnceTheProgramWroteDfAcc(noRuns, nAcc => { }));
            Assert.Equal(noRuns, File.ReadAllText(Path.Combine(Program.DataFolder, "nAcc")));
            Assert.Equal("The period of use has expired. Please connect to the company network to renew it.",
                RefusalOnceTheProgramWroteDfAcc(expired, nAcc => { }));
            Assert.Equal(expired, File.ReadAllText(Path.Combine(Program.DataFolder, "nAcc")));
        }

        [Fact]
        public void TheServiceRefusingTheActionsLeavesTheLogInPlace()
        {
            string folder = TestData.NewDataFolder();
            string log = Path.Combine(folder, "log.txt");
            File.WriteAllText(log, "Compare|1 2|A versus B|2026-3-5-9-7-2" + Environment.NewLine);

            WithLicenceServer(service => new Authentication().TryLoggingActions(service, "alex.sample@company.example"));

            Assert.Equal("Compare|1 2|A versus B|2026-3-5-9-7-2" + Environment.NewLine, File.ReadAllText(log));
            Assert.False(File.Exists(Path.Combine(folder, "logHistory.txt")));
        }

        private const string Corrupted = "The access files are corrupted. Please connect to the company network to restore them.";

        private static string InDays(int days)
        {
            return DateTime.Today.AddDays(days).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Writes nAcc (never one that would pass), lets the program's own GetRemainsNumberOfAccess write dfAcc for
        /// it, hands nAcc's path to the change, then runs CheckLogon and returns the message it shows.
        /// </summary>
        private static string RefusalOnceTheProgramWroteDfAcc(string content, Action<string> change)
        {
            string nAcc = Path.Combine(TestData.NewDataFolder(), "nAcc");
            File.WriteAllText(nAcc, content);
            new Authentication().GetRemainsNumberOfAccess();
            change(nAcc);
            return Refusal();
        }

        /// <summary>
        /// Runs CheckLogon, checks that it fails and returns the message it shows. ThrowError's Application.Exit
        /// leaves a quit message queued that would end the next message box at once: it is taken off before and after.
        /// </summary>
        private static string Refusal()
        {
            bool logged = true;
            Application.DoEvents();

            string text = Dialogs.MessageBoxText(() => logged = new Authentication().CheckLogon());

            Application.DoEvents();
            Assert.False(logged);
            return text;
        }

        /// <summary>
        /// Starts the licence-service stand-in from the test output on a free localhost port, hands a client for it
        /// to the call and stops it.
        /// </summary>
        private static void WithLicenceServer(Action<ServiceSoapClient> call)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe") + "\" " + port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process server = Process.Start(start);
            try
            {
                // The first line says it is listening.
                server.StandardOutput.ReadLine();
                call(new ServiceSoapClient(new BasicHttpBinding(), new EndpointAddress("http://localhost:" + port + "/SG2008WebService/Service.asmx")));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
