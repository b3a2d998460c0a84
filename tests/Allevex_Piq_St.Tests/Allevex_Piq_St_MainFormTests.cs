using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelvoTec.Tests
{
    /// <summary>
    /// The window's own logic under Xvfb, connected to the stand-in by the fixture.
    /// </summary>
    [Collection("Application")]
    public class Allevex_Piq_St_MainFormTests
    {
        private static T Control<T>(Allevex_Piq_St_MainForm form, string name)
        {
            return (T)typeof(Allevex_Piq_St_MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void MainForm_ShowsTheLiveDataAndTheFaultMonitors()
        {
            // The test begins behind the licence check: the agreement was accepted before.
            Properties.Settings.Default.Software_License_Accepted = true;
            Properties.Settings.Default.Save();

            using (Allevex_Piq_St_MainForm form = new Allevex_Piq_St_MainForm())
            {
                form.Show();
                Stopwatch stopwatch = Stopwatch.StartNew();
                while (Control<Label>(form, "label_DeviceCharasteristics_ModelNumber").Text != "PIQ-1000-HD")
                {
                    Assert.True(stopwatch.ElapsedMilliseconds < 5000, "no service data shown");
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                Assert.Equal("PulseIQ™ Service Tool - 1.0.0.0 - 2022APR01", form.Text);
                Assert.Contains("USB Serial Port (/dev/ttyUSB_PIQ_TEST)", Control<ComboBox>(form, "combobox_Interface").Items.Cast<object>());
                Assert.Equal("DISCONNECT DEVICE", Control<Button>(form, "button_ConnectDevice").Text);
                Assert.Equal("+23.5 °C", Control<Label>(form, "label_SystemData_CurrentTemperature").Text);
                Assert.Matches(@"^\[[0-9A-F]{4}\]$", Control<Label>(form, "label_FirmwareCharasteristics_Checksum").Text);
                DataGridView electronic = Control<DataGridView>(form, "dataGridView_ElectronicFaultMonitoring");
                Assert.Equal("RECOVERED", electronic[2, 1].Value);
                Assert.Equal(1, electronic[3, 1].Value);
                // A recovered fault outranks a warning in the monitor's summary.
                Assert.Equal("RECOVERED", Control<Label>(form, "label_ElectronicFaultMonitoring").Text);
                Assert.Equal("RECOVERED", Control<Label>(form, "label_ElectronicFaultAnnunciator").Text);
                form.Close();
            }
        }
    }
}
