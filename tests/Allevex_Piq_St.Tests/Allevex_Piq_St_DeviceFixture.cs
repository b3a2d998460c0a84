using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace BelvoTec.Tests
{
    /// <summary>
    /// Starts the device stand-in on a link of its own and connects BelvoTec_Application to it, as
    /// CONNECT DEVICE does. At the end it disconnects and stops the worker, a foreground thread,
    /// so the test run can exit.
    /// </summary>
    public class Allevex_Piq_St_DeviceFixture : IDisposable
    {
        public const string PortName = "/dev/ttyUSB_PIQ_TEST";

        public static readonly string RepositoryFolder = FindRepositoryFolder();

        private readonly Process _Device;

        public Allevex_Piq_St_DeviceFixture()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("python3", "\"" + Path.Combine(RepositoryFolder, "stubs", "pulseiq_device.py") + "\" " + PortName);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            _Device = Process.Start(startInfo);
            Assert.StartsWith("ready", _Device.StandardOutput.ReadLine());

            // The worker's first pass drops any request, so connect only once it is Disconnected.
            WaitFor(() => BelvoTec_Application._DeviceControl.GetControlState() == DeviceControlState.Disconnected);
            BelvoTec_Application._DeviceControl.ConnectDevice(PortName);
            WaitFor(() => BelvoTec_Application._DeviceControl.GetControlState() == DeviceControlState.Connected);
        }

        public void Dispose()
        {
            BelvoTec_Application._DeviceControl.DisconnectDevice();
            BelvoTec_Application._DeviceControl.Close();
            _Device.Kill();
            _Device.WaitForExit();
            File.Delete(PortName);
        }

        public static void WaitFor(Func<bool> condition, int timeoutMs = 5000)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(stopwatch.ElapsedMilliseconds < timeoutMs, "timed out");
                Thread.Sleep(20);
            }
        }

        private static string FindRepositoryFolder()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "pulseiq_device.py")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return folder;
        }
    }

    [CollectionDefinition("Application")]
    public class Allevex_Piq_St_ApplicationCollection : ICollectionFixture<Allevex_Piq_St_DeviceFixture>
    {
    }
}
