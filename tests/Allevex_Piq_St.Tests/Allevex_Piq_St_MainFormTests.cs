/*
 * Drives the main window and its configuration dialog in the test process, reading their private
 * controls by reflection and running the WinForms message loop so the forms' timers fire. The
 * tests share the device connection the collection fixture opened; the test that disconnects moves
 * the port link back and reconnects in a finally block, so later tests find it connected.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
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
        /// <summary>
        /// Reads a private instance field by its exact name; a wrong name makes GetField return
        /// null and the call throw, and a field of another type fails the cast.
        /// </summary>
        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The window's timers outlive it and would poll the device in a later test's message loop.
        /// </summary>
        private static void StopTimers(Allevex_Piq_St_MainForm form)
        {
            Control<System.Windows.Forms.Timer>(form, "_FormDataUpdateTimer").Stop();
            Control<System.Windows.Forms.Timer>(form, "_FormIoMonitorUpdateTimer").Stop();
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
                // Pumps the message loop by hand with DoEvents so the form's timers can fill the
                // labels; ends once the model number shows the connected device's value, failing
                // after 5 seconds.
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
                // Row 1 of the electronic fault grid: column 2 holds the state text and column 3
                // an integer count, compared as a boxed int.
                Assert.Equal("RECOVERED", electronic[2, 1].Value);
                Assert.Equal(1, electronic[3, 1].Value);
                // A recovered fault outranks a warning in the monitor's summary.
                Assert.Equal("RECOVERED", Control<Label>(form, "label_ElectronicFaultMonitoring").Text);
                Assert.Equal("RECOVERED", Control<Label>(form, "label_ElectronicFaultAnnunciator").Text);
                StopTimers(form);
                form.Close();
            }
        }

        [Fact]
        public void MainForm_OffersThePlaceholder_WhenNoPortHasADeviceEntry()
        {
            Properties.Settings.Default.Software_License_Accepted = true;
            Properties.Settings.Default.Save();
            // Disconnected, as at a start, and with the stand-in's link moved out of the port list,
            // so the ports left have no entry.
            BelvoTec_Application._DeviceControl.DisconnectDevice();
            Allevex_Piq_St_DeviceFixture.WaitFor(() => BelvoTec_Application._DeviceControl.GetControlState() == DeviceControlState.Disconnected);
            // Renaming the link takes it out of the port scan the window runs while it is built;
            // the finally block moves it back.
            File.Move(Allevex_Piq_St_DeviceFixture.PortName, "/dev/piq_test_away");
            try
            {
                using (Allevex_Piq_St_MainForm form = new Allevex_Piq_St_MainForm())
                {
                    // The window is never shown; its timers are stopped at once, before the
                    // assertion, so a failure cannot leave them running.
                    StopTimers(form);
                    Assert.Equal("No Interfaces Detected", Control<ComboBox>(form, "combobox_Interface").Text);
                }
            }
            finally
            {
                File.Move("/dev/piq_test_away", Allevex_Piq_St_DeviceFixture.PortName);
                BelvoTec_Application._DeviceControl.ConnectDevice(Allevex_Piq_St_DeviceFixture.PortName);
                Allevex_Piq_St_DeviceFixture.WaitFor(() => BelvoTec_Application._DeviceControl.GetControlState() == DeviceControlState.Connected);
            }
        }

        [Fact]
        public void ConfigurationDialog_RefusesAPulseCountThatIsNotANumber_AndStaysOpen()
        {
            using (Allevex_Piq_St_DeviceConfigurationdForm form = new Allevex_Piq_St_DeviceConfigurationdForm(1024, Allevex_Piq_St_DeviceData.Phasing.AleadingB,
                Allevex_Piq_St_DeviceData.ZGating.ZatAB_10, Allevex_Piq_St_DeviceData.ZPolarity.StandardActiveHigh, Allevex_Piq_St_DeviceData.OutputVoltage.Ttl))
            {
                // closingsAfterSend starts at -1, so the final assertion also fails if the send
                // tick never ran.
                int closings = 0, closingsAfterSend = -1;
                form.FormClosing += (sender, e) => closings++;
                // WinForms timers tick in whichever modal loop is running: send fires once in the
                // dialog's loop, answer keeps firing, also inside the message box's loop.
                System.Windows.Forms.Timer send = new System.Windows.Forms.Timer { Interval = 100 }, answer = new System.Windows.Forms.Timer { Interval = 200 };
                // Sends "-5" from the modal dialog, as the window shows it, then closes it.
                send.Tick += (sender, e) =>
                {
                    send.Stop();
                    try
                    {
                        Control<TextBox>(form, "textBox_PulsesPerRevolution").Text = "-5";
                        // If the refusal shows a modal message box, PerformClick returns only
                        // after the answer timer closes it.
                        Control<Button>(form, "button_SendToDevice").PerformClick();
                        // A count of 0 here means the click itself raised no FormClosing.
                        closingsAfterSend = closings;
                    }
                    finally
                    {
                        // Closing in finally lets ShowDialog return even when a lookup or the
                        // click throws.
                        form.Close();
                    }
                };
                // Answers the message box that the refusal shows.
                answer.Tick += (sender, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) open.Close(); };
                send.Start();
                answer.Start();

                form.ShowDialog();

                answer.Stop();
                Assert.Equal(0, closingsAfterSend);
            }
        }

        [Fact]
        public void ImageAndText_RepaintsAPartAsItWasDrawnWhole()
        {
            PictureBox_ImageAndText pictureBox = new PictureBox_ImageAndText { Size = new Size(200, 40) };
            Bitmap image = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.Red);
            pictureBox.Set(image, "TTL");
            // Paints the control into a bitmap with the graphics clip set to the given rectangle,
            // calling the protected OnPaint by reflection because the control is never shown.
            Action<Bitmap, Rectangle> paint = (bitmap, clip) =>
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.SetClip(clip);
                    typeof(PictureBox_ImageAndText).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pictureBox, new object[] { new PaintEventArgs(g, clip) });
                }
            };
            Bitmap whole = new Bitmap(200, 40), part = new Bitmap(200, 40);

            paint(whole, pictureBox.ClientRectangle);
            // part gets a full paint first, then a clipped one on top, so only pixels inside the
            // rectangle can differ from whole.
            paint(part, pictureBox.ClientRectangle);
            // As when another window uncovers only part of the control.
            paint(part, new Rectangle(10, 10, 60, 30));

            // All 8,000 pixels must match, so a clipped paint that places the image or text
            // differently from the full paint fails here.
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 40; y++)
                    Assert.Equal(whole.GetPixel(x, y), part.GetPixel(x, y));
        }
    }
}
