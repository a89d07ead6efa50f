using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CommonClass;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// The real server obtezo, started as the README starts it (mono-service) from a fresh folder,
    /// and the terminal pointed at it.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly string Dir;
        private readonly Process proc;

        public ServerFixture()
        {
            // A new temporary folder per fixture means the server starts with no database, which
            // the default-account test relies on.
            Dir = Path.Combine(Path.GetTempPath(), "obtezo_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "config"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string f in Directory.GetFiles(bin))
            {
                // Only assemblies and config files are copied, so the server runs from the folder
                // on the test build's own binaries.
                if (f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config"))
                {
                    File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)));
                }
            }
            // Overwrite is on because the build output may already hold a copy.
            File.Copy("/usr/lib/mono/4.5/mono-service.exe", Path.Combine(Dir, "mono-service.exe"), true);
            File.WriteAllText(Path.Combine(Dir, "config", "config.cfg"), "serverpath=http://127.0.0.1:8088/\n");

            // -d sets mono-service's working folder and -l puts its lock file inside it, so
            // separate runs don't share a lock.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "mono-service.exe -d:" + Dir + " -l:" + Path.Combine(Dir, "obtezo.lock") + " obtezo.exe");
            psi.WorkingDirectory = Dir;
            psi.UseShellExecute = false;
            // MONO_IOMAP=all lets Mono resolve paths regardless of case and backslashes.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            proc = Process.Start(psi);
            //ready once it answers the version check
            for (int i = 0; i < 120 && 0 == Request(1114369, "").Length; i++)
            {
                Thread.Sleep(500);
            }
            // The processor is pointed at the same port that Request uses.
            evdarix.sysInfo.serverip = "127.0.0.1";
            evdarix.sysInfo.serverport = 10231;
        }

        /// <summary>
        /// One request in the wire format: code, then each field followed by the separator.
        /// </summary>
        public string Request(ulong code, params string[] fields)
        {
            // For example, Request(999, "abc") sends "999", a separator, "abc" and a separator.
            string cmd = code + commonFunction.SOCKET_SEPARATOR;
            foreach (string f in fields)
            {
                cmd += f + commonFunction.SOCKET_SEPARATOR;
            }
            return new SocketClient().sendRequestAndGetResponse(cmd, "127.0.0.1", 10231);
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited; that is
            // ignored so disposal can't fail.
            try
            {
                proc.Kill();
                proc.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    /// <summary>
    /// Every class marked "server" shares this one server, and with parallelization off their tests
    /// run one at a time.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
