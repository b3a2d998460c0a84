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
            _Device = StartDevice(PortName);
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

        /// <summary>Starts a device stand-in on the link portName and waits until it is ready.</summary>
        public static Process StartDevice(string portName)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("python3", "\"" + Path.Combine(RepositoryFolder, "stubs", "pulseiq_device.py") + "\" " + portName);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            Process device = Process.Start(startInfo);
            Assert.StartsWith("ready", device.StandardOutput.ReadLine());
            return device;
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
