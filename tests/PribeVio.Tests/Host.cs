using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace PribeVio.Tests
{
    /// <summary>
    /// The app run the way its users' scripts run it: the console host (stubs/AndroidHost) in its own process, with
    /// its commands piped in, against a server stand-in of the test's own; returns what the host printed.
    /// </summary>
    public static class Host
    {
        /// <summary>The README's first start: the licence accepted, log-on as the example seed's inspector, the first sync.</summary>
        public const string LogOnAndSync = @"wait HtmlDialog_ChbxAgree
click HtmlDialog_ChbxAgree
click OK
wait Log in
click btn_logon_v2_not_registered
wait btnLogin
type txtClientUID 1
type txtUsername inspector
type txtPassword inspect123
click btnLogin
wait btnOk
click btnOk
wait ""Sync Complete""
wait
";

        /// <summary>A sync from the drawer's Sync Manager, waited for to its end.</summary>
        public const string Sync = @"item left_drawer 2
wait
menu menu_action_sync
wait ""Sync Complete""
wait
";

        /// <summary>The log-on of a later start, on a device that is registered and synced.</summary>
        public const string LogInAgain = @"wait btn_logon_v2_not_registered
click btn_logon_v2_not_registered
wait btnLogin
type txtUsername inspector
type txtPassword inspect123
click btnLogin
wait
";

        /// <summary>From the drawer: NW-1004 found by its NFC tag and opened with the long-tap menu's Edit Asset.</summary>
        public const string EditNW1004 = @"item left_drawer 0
wait input_search
nfc E0040150A1B2C3E5
wait NW-1004
longitem lv_foundAssets 0
click item#6
wait Spreader beam
wait
";

        /// <summary>From the drawer: NW-1000 found by its NFC tag and its long-tap menu's Fill Form opened.</summary>
        public const string FillFormOnNW1000 = @"item left_drawer 0
wait input_search
nfc E0040150A1B2C3D4
wait NW-1000 |
longitem lv_foundAssets 0
click Fill Form
";

        /// <summary>The README's example seed (stubs/MobileWebService/example-seed.json).</summary>
        public static string ExampleSeed
        {
            get
            {
                string dir = AppContext.BaseDirectory;
                // This walks up from the build output to the folder holding PribeVio.sln. If none
                // is found, GetDirectoryName returns null at the root and Path.Combine throws.
                while (!File.Exists(Path.Combine(dir, "PribeVio.sln")))
                    dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "stubs", "MobileWebService", "example-seed.json");
            }
        }

        public static string NewDataFolder()
        {
            // The folder is not created here. A new name means a new device, and the host is given
            // it through --data.
            return Path.Combine(Path.GetTempPath(), "pribevio-host-" + Guid.NewGuid().ToString("N"));
        }

        public static string Run(ServerStandIn server, string dataFolder, string script, params string[] options)
        {
            var start = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                WorkingDirectory = AppContext.BaseDirectory
            };
            // Extra options follow the --data folder on the host's command line.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "AndroidHost.dll"));
            start.ArgumentList.Add("--data");
            start.ArgumentList.Add(dataFolder);
            foreach (string option in options)
                start.ArgumentList.Add(option);
            // The host reads the server address from this variable, which points each run at this
            // test's server.
            start.Environment["PRIBEVIO_ENDPOINT_URL"] = server.Url;
            using (Process host = Process.Start(start))
            {
                // Both streams are read before the script is written, so a host that fills one
                // pipe cannot stall while the test waits on the other.
                Task<string> output = host.StandardOutput.ReadToEndAsync();
                Task<string> errors = host.StandardError.ReadToEndAsync();
                // CRs are removed so Windows line endings in the verbatim scripts do not reach
                // commands or typed text. "quit" lets the host end after the last command.
                host.StandardInput.Write(script.Replace("\r", "") + "\nquit\n");
                host.StandardInput.Close();
                // After five minutes the host and its child processes are killed. The output so
                // far is still returned, so a failing assert shows where the script stopped.
                if (!host.WaitForExit(300000))
                    host.Kill(true);
                // Errors come after the output, not interleaved with it.
                return output.Result + errors.Result;
            }
        }
    }

    /// <summary>A server stand-in of a test class's own, seeded with the README's example seed.</summary>
    public class ExampleServer : ServerStandIn
    {
        public ExampleServer() : base(Host.ExampleSeed)
        {
        }
    }
}
