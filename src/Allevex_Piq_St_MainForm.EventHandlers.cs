/*
 * Event handlers for the main service form. They repaint a scrolling transmit/receive activity
 * strip, turn fault grid and label clicks into mask and clear commands, and move the device
 * configuration between the device and XML files. They also open the firmware and configuration
 * dialogs and save a report. Commands go out through BelvoTec_Application._DeviceControl, and
 * answers are read back from BelvoTec_Application._DeviceData. Several handlers send a query,
 * wait, then poll the answer every 10 ms for up to a second, until its status is below 1000. The
 * last chosen firmware, configuration and report paths are kept in fields and offered again in the
 * next dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Allevex_CsToolBox;

namespace BelvoTec
{
	public partial class Allevex_Piq_St_MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Refresh invalidates the picture box and redraws it at once, so the activity strip is
		/// repainted on every tick.
		/// </summary>
		void FormIoMonitorUpdateTimer_Tick(object sender, System.EventArgs e)
		{
			this.picture_IoMonitor.Refresh();
		}
		void buttonExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// The form data is updated straight after the reboot request, so it reflects whatever the
		/// device data holds at that moment.
		/// </summary>
		void button_RebootDevice_Click(object sender, System.EventArgs e)
		{
			BelvoTec_Application._DeviceControl.RebootDevice();
			this.UpdateFormData();
		}
		/// <summary>
		/// Draws transmit events as 3-pixel-wide bars in the upper half of the picture and receive
		/// events in the lower half. Each bar sits at x = current tick minus the event's tick, so
		/// the newest events are at the left edge and older ones lie further right.
		/// </summary>
		void pictureIoMonitor_paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = this.picture_IoMonitor.ClientRectangle;
			SolidBrush IrBackground = new SolidBrush(Color.LightGreen);
			SolidBrush IrForeground = new SolidBrush(Color.OrangeRed);
			SolidBrush IrTransmitBackground = new SolidBrush(Color.LightGreen);
			SolidBrush IrTransmitForeground = new SolidBrush(Color.OrangeRed);
			// w is the margin in pixels around each half. For a client height of 100, h = 50 - 4 =
			// 46: transmit bars span y 2..48 and receive bars start at yReceive = 6 + 46 = 52.
			int w = 2;
			int h = r.Height  / 2 - 2 * w;
			int yReceive = 3 * w + h;
			int hReceive = h;
			g.Clear(Color.Black);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// Elapsed milliseconds since the last paint are added to a carried remainder and
			// converted into whole 15 ms steps. The leftover stays for the next paint. For
			// example, 40 ms gives OffsetX 2 and carries 10 ms.
			this._TsIoAgeMs += Allevex_Ctb_LibTime.CalcAgeMs(this._TsIoMonitor);
			this._TsIoMonitor = Allevex_Ctb_LibTime.GetStampMs();
			int OffsetX = this._TsIoAgeMs / 15;
			this._TsIoAgeMs -= (OffsetX * 15);
			// The tick is read before it is advanced, so this paint uses the old position. The
			// shared _EventTick then moves on by the whole steps counted above, which shifts every
			// bar right on later paints.
			int TickEvent = BelvoTec_Application._DeviceIo._EventTick;
			BelvoTec_Application._DeviceIo._EventTick += OffsetX;
			List<DeviceIoEvent> ListOfTxEvents = Allevex_Piq_St_DeviceIo.GetDeviceTxEvents();
			// Tag 0 bars are drawn in a first pass and tag 1 bars in a second. Where both fall on
			// the same pixels, the tag 1 colour ends up on top.
			foreach(DeviceIoEvent s in ListOfTxEvents)
			{
				if(s.tagEvent == 0)
					g.FillRectangle(IrTransmitBackground, TickEvent - s.tickEvent, w, 3, h);
			}
			foreach(DeviceIoEvent s in ListOfTxEvents)
			{
				if(s.tagEvent == 1)
					g.FillRectangle(IrTransmitForeground, TickEvent - s.tickEvent, w, 3, h);
			}
			List<DeviceIoEvent> ListOfRxEvents = Allevex_Piq_St_DeviceIo.GetDeviceRxEvents();
			foreach(DeviceIoEvent s in ListOfRxEvents)
			{
				if(s.tagEvent == 0)
					g.FillRectangle(IrBackground, TickEvent - s.tickEvent, yReceive, 3, hReceive);
			}
			foreach(DeviceIoEvent s in ListOfRxEvents)
			{
				if(s.tagEvent == 1)
					g.FillRectangle(IrForeground, TickEvent - s.tickEvent, yReceive, 3, hReceive);
			}
			// The four brushes are created on every paint and released here.
			IrBackground.Dispose();
			IrForeground.Dispose();
			IrTransmitBackground.Dispose();
			IrTransmitForeground.Dispose();
		}
		/// <summary>
		/// The dialog opens with the last firmware file. Only an OK result stores the dialog's file
		/// and starts the upload.
		/// </summary>
		void button_UploadFirmware_Click(object sender, System.EventArgs e)
		{
			Allevex_Piq_St_FirmwareDataUploadForm FormFirmwareDataUpload = new Allevex_Piq_St_FirmwareDataUploadForm(this._FirmwareFile);
			if(DialogResult.OK == FormFirmwareDataUpload.ShowDialog(this))
			{
				this._FirmwareFile = FormFirmwareDataUpload._FirmwareFile;
				BelvoTec_Application._DeviceControl.UploadFirmware(this._FirmwareFile);
			}
		}
		/// <summary>
		/// Clearing the selection after each click means grid cells are never left highlighted. The
		/// four grid-specific handlers below all forward here.
		/// </summary>
		void dataGridView_FaultMonitoring_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;

			dataGridView.ClearSelection();
		}
		void dataGridView_ElectronicFaultMonitoring_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellClick(sender, e);
		}
		void dataGridView_CouplingSlipFaultMonitoring_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellClick(sender, e);
		}
		void dataGridView_CableFaultMonitoring_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellClick(sender, e);
		}
		void dataGridView_TemperatureFaultMonitoring_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellClick(sender, e);
		}
		/// <summary>
		/// The same selection clearing runs when the mouse leaves a cell. The four grid-specific
		/// handlers below delegate to it.
		/// </summary>
		void dataGridView_FaultMonitoring_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;

			dataGridView.ClearSelection();
		}
		void dataGridView_TemperatureFaultMonitoring_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellMouseLeave(sender, e);
		}
		void dataGridView_CableFaultMonitoring_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellMouseLeave(sender, e);
		}
		void dataGridView_CouplingSlipFaultMonitoring_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellMouseLeave(sender, e);
		}
		void dataGridView_ElectronicFaultMonitoring_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView_FaultMonitoring_CellMouseLeave(sender, e);
		}
		/// <summary>
		/// Column 0 of each row holds a name: a class letter followed by a bit index. For example,
		/// "E5" means class E and mask bit 1 &lt;&lt; 5 = 0x20. A click in column 3 sends a
		/// disabled-mask change. A click elsewhere in a row may clear that fault. Header hits
		/// return row index -1 and do nothing except clear the selection.
		/// </summary>
		void dataGridView_FaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			int indexRow    = dataGridView.HitTest(e.X, e.Y).RowIndex;
			int indexColumn = dataGridView.HitTest(e.X, e.Y).ColumnIndex;
			// For an E or W row, the value passed is 0 when column 2 reads DISABLED and 1
			// otherwise. Other class letters send nothing. Service data is then re-queried between
			// 100 ms pauses.
			if(indexRow >= 0 && indexColumn == 3) {
				String sName = dataGridView[0, indexRow].Value.ToString();
				String sFaultClass  = sName.Substring(0, 1);
				// A name whose text after the first character is not an integer makes int.Parse
				// throw here.
				int shiftErrorMask = int.Parse(sName.Substring(1));
				if(sFaultClass == "E") {
					if(dataGridView[2, indexRow].Value.ToString() == "DISABLED") {
						BelvoTec_Application._DeviceControl.AlterDisabledErrorMask((uint)(1 << shiftErrorMask), 0);
					} else {
						BelvoTec_Application._DeviceControl.AlterDisabledErrorMask((uint)(1 << shiftErrorMask), 1);
					}
				} else if(sFaultClass == "W") {
					if(dataGridView[2, indexRow].Value.ToString() == "DISABLED") {
						BelvoTec_Application._DeviceControl.AlterDisabledWarningMask((uint)(1 << shiftErrorMask), 0);
					} else {
						BelvoTec_Application._DeviceControl.AlterDisabledWarningMask((uint)(1 << shiftErrorMask), 1);
					}
				}
				System.Threading.Thread.Sleep(100);
				BelvoTec_Application._DeviceControl.QueryServiceData();
				System.Threading.Thread.Sleep(100);
			} else if(indexRow >= 0) {
				String sName = dataGridView[0, indexRow].Value.ToString();
				String sFaultClass  = sName.Substring(0, 1);
				int shiftErrorMask = int.Parse(sName.Substring(1));
				// Only left or right clicks on a row whose column 2 reads ERROR or RECOVERED clear
				// that single bit.
				if(e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) {
					if(dataGridView[2, indexRow].Value.ToString() == "ERROR" || dataGridView[2, indexRow].Value.ToString() == "RECOVERED") {
						BelvoTec_Application._DeviceControl.ClearError((uint)(1 << shiftErrorMask));
					}
				}
			}
			dataGridView.ClearSelection();
		}
		void dataGridView_ElectronicFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			dataGridView_FaultMonitoring_MouseClick(sender, e);
		}
		void dataGridView_CouplingSlipFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			dataGridView_FaultMonitoring_MouseClick(sender, e);
		}
		void dataGridView_CableFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			dataGridView_FaultMonitoring_MouseClick(sender, e);
		}
		void dataGridView_TemperatureFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			dataGridView_FaultMonitoring_MouseClick(sender, e);
		}
		/// <summary>
		/// Walks every row of the given grid and ORs the bit of each name into a mask by class
		/// letter. Only the E-class mask is sent to ClearError. For example, rows E0, E3 and W1
		/// send 0x9.
		/// </summary>
		void label_FaultMonitoring_MouseClick(object sender, DataGridView dataGridView, MouseEventArgs e)
		{
			UInt32 errorMaskCancellable = 0;
			UInt32 errorMaskCancellableResettable = 0;
			for(int i = 0; i < dataGridView.RowCount; i++) {
				String sName = dataGridView[0, i].Value.ToString();
				String sFaultClass  = sName.Substring(0, 1);
				int shiftErrorMask = int.Parse(sName.Substring(1));
				if(sFaultClass == "E") {
					errorMaskCancellable |= (UInt32)(1 << shiftErrorMask);
				} else if(sFaultClass == "W") {
					errorMaskCancellableResettable |= (UInt32)(1 << shiftErrorMask);
				}
			}
			if(e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) {
				BelvoTec_Application._DeviceControl.ClearError(errorMaskCancellable);
			}
		}
		/// <summary>
		/// These wrappers tie each header label to its own grid, so clicking a label clears every
		/// E-class fault that grid lists.
		/// </summary>
		void label_ElectronicFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			label_FaultMonitoring_MouseClick(sender, this.dataGridView_ElectronicFaultMonitoring, e);
		}
		void label_CouplingSlipFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			label_FaultMonitoring_MouseClick(sender, this.dataGridView_CouplingSlipFaultMonitoring, e);
		}
		void label_CableFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			label_FaultMonitoring_MouseClick(sender, this.dataGridView_CableFaultMonitoring, e);
		}
		void label_TemperatureFaultMonitoring_MouseClick(object sender, MouseEventArgs e)
		{
			label_FaultMonitoring_MouseClick(sender, this.dataGridView_TemperatureFaultMonitoring, e);
		}
		/// <summary>
		/// The method is unsafe because sizeof is applied to the configuration struct. The dialog
		/// starts at the last configuration file, if that file still exists.
		/// </summary>
		unsafe void button_UploadConfiguration_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.InitialDirectory = System.IO.File.Exists(this._ConfigurationFile) ? System.IO.Path.GetDirectoryName(this._ConfigurationFile) : "";
			openFileDialog.FileName = System.IO.File.Exists(this._ConfigurationFile) ? System.IO.Path.GetFileName(this._ConfigurationFile) : "";
			openFileDialog.Filter = "PulseIQ™ Configuration File (*.xml)|*.xml|All files (*.*)|*.*";
			openFileDialog.FilterIndex = 0 ;
			openFileDialog.RestoreDirectory = true ;
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// The path is remembered as soon as the dialog returns OK, even if reading the
				// file then fails.
				this._ConfigurationFile = openFileDialog.FileName;
				try {
					// The reader is closed even when reading the file throws.
					using(XmlReader xmlReader = XmlReader.Create(openFileDialog.FileName)) {
						if(xmlReader.ReadToFollowing("PulseIQ") && xmlReader.ReadToFollowing("Device-Configuration")) {
							String deviceConfigurationText = xmlReader.ReadElementContentAsString();
							// The text must be '[' followed by two characters per struct byte and
							// then ']'. For a 4-byte struct, that is a 10-character text. Any
							// other text is silently ignored and nothing is sent.
							if(deviceConfigurationText.Length == 1 + sizeof(Allevex_Piq_St_DeviceData.TS_PIQ_DEVICE_CONFIGURATION) * 2 + 1 && deviceConfigurationText[0] == '[' && deviceConfigurationText[1 + sizeof(Allevex_Piq_St_DeviceData.TS_PIQ_DEVICE_CONFIGURATION) * 2] == ']') {
								if(DialogResult.Yes == MessageBox.Show("Uploading the device configuration may impact the performance of your system.\n\nAre you sure you want to change the device configuration to the one in this file?", "PulseIQ™ Service Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) {
									// After a Yes answer, only the part between the brackets is
									// sent. A missing file, malformed XML or a failure while
									// sending ends in the catch and shows an error box.
									BelvoTec_Application._DeviceControl.SetDeviceConfiguration(0x55534552u, deviceConfigurationText.Substring(1, deviceConfigurationText.Length - 2));
								}
							}
						}
						xmlReader.Close();
					}
				} catch { MessageBox.Show("Could not load or transmit device configuration!", this.Text); }
			}
		}
		/// <summary>
		/// Requests the configuration, waits 100 ms, then polls every 10 ms until
		/// GetDeviceConfiguration returns below 1000. If that does not happen within about one
		/// second, the thrown exception leads to the error box. Cancelling the save dialog returns
		/// quietly.
		/// </summary>
		void button_DownloadConfiguration_Click(object sender, System.EventArgs e)
		{
			BelvoTec_Application._DeviceControl.QueryDeviceConfiguration();
			System.Threading.Thread.Sleep(100);
			try {
				int TsTimeout = Allevex_Ctb_LibTime.GetStampMs();
				do {
					System.Threading.Thread.Sleep(10);
					Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration;
					deviceConfiguration = new Allevex_Piq_St_DeviceData.DeviceConfiguration();
					if(BelvoTec_Application._DeviceData.GetDeviceConfiguration(ref deviceConfiguration) < 1000) {
						SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
						saveFileDialog.InitialDirectory = System.IO.File.Exists(this._ConfigurationFile) ? System.IO.Path.GetDirectoryName(this._ConfigurationFile) : "";
						saveFileDialog.FileName = System.IO.File.Exists(this._ConfigurationFile) ? System.IO.Path.GetFileName(this._ConfigurationFile) : "";
						saveFileDialog.Filter = "PulseIQ™ Configuration File (*.xml)|*.xml|All files (*.*)|*.*";
						saveFileDialog.FilterIndex = 0 ;
						saveFileDialog.RestoreDirectory = true ;
						if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							this._ConfigurationFile = saveFileDialog.FileName;
							XmlWriterSettings xmlWriterSettings = new XmlWriterSettings {Indent = true, IndentChars = "  ", NewLineChars = "\r\n", NewLineHandling = NewLineHandling.Replace };
							XmlWriter xmlWriter = XmlWriter.Create(saveFileDialog.FileName, xmlWriterSettings);
							xmlWriter.WriteStartDocument();
							xmlWriter.WriteStartElement     ("PulseIQ");
							xmlWriter.WriteStartElement         ("Device-Configuration");
							// The text is wrapped in brackets and nested in the same two elements
							// that the upload handler looks for. This lets a downloaded file be
							// uploaded again.
							xmlWriter.WriteString                   ("[" + deviceConfiguration.deviceConfiguration + "]");
							xmlWriter.WriteEndElement           ();
							xmlWriter.WriteEndElement       ();
							xmlWriter.WriteEndDocument      ();
							xmlWriter.Close                 ();
						}
						return;
					}
				} while(Allevex_Ctb_LibTime.CalcAgeMs(TsTimeout) < 1000);
				throw new Exception();
			}
			catch { MessageBox.Show("Could not receive or save device configuration!", this.Text); }
		}
		/// <summary>
		/// The chosen item's reference value is cast to an output type.
		/// </summary>
		void comboBox_OutputType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Allevex_Piq_St_DeviceData.OutputType selectedOutputType = (Allevex_Piq_St_DeviceData.OutputType)comboBox_OutputType.GetReferenceValue(comboBox_OutputType.SelectedIndex);
			// Undefined is never sent to the device.
			if(selectedOutputType != Allevex_Piq_St_DeviceData.OutputType.Undefined) {
				// After the change, service data is re-queried between 100 ms pauses and the form
				// is updated, so the combo box shows the device's new state.
				BelvoTec_Application._DeviceControl.SetOutputType(selectedOutputType);
				System.Threading.Thread.Sleep(100);
				BelvoTec_Application._DeviceControl.QueryServiceData();
				System.Threading.Thread.Sleep(100);
				UpdateFormData();
			}
		}
		void button_ClearAllFaults_Click(object sender, System.EventArgs e)
		{
			// All 32 mask bits are set, so every fault class is cleared at once. The second button
			// forwards here.
			BelvoTec_Application._DeviceControl.ClearError(0xffffffff);
		}
		void button_ClearAllFaults_2_Click(object sender, System.EventArgs e)
		{
			button_ClearAllFaults_Click(sender, e);
		}
		void pictureBox_Logo_Click(object sender, System.EventArgs e)
		{
			// Mono 6.6 and later no longer hand a web address to the desktop's opener (mono/mono
			// issue 19836), so there it goes to xdg-open directly.
			if(Type.GetType("Mono.Runtime") != null)
				System.Diagnostics.Process.Start("xdg-open", "http://www.encoder-vendor.example");
			else
				System.Diagnostics.Process.Start("http://www.encoder-vendor.example");
		}
		/// <summary>
		/// Polls service data for up to about one second. The configuration dialog opens, seeded
		/// with the encoder's current pulses, phasing, Z gating, Z polarity and output voltage,
		/// only when the status is below 1000, the unit is programmable and circular speed is 0. A
		/// moving or non-programmable encoder keeps the loop running until the timeout, which shows
		/// "Could not configure device!".
		/// </summary>
		void button_ConfigureDevice_Click(object sender, System.EventArgs e)
		{
			BelvoTec_Application._DeviceControl.QueryServiceData();
			System.Threading.Thread.Sleep(100);
			try {
				int TsTimeout = Allevex_Ctb_LibTime.GetStampMs();
				do {
					System.Threading.Thread.Sleep(10);
					Allevex_Piq_St_DeviceData.ServiceData serviceData;
					serviceData = new Allevex_Piq_St_DeviceData.ServiceData();
					if(BelvoTec_Application._DeviceData.GetServiceData(ref serviceData) < 1000 && serviceData.encoder_programmableUnit && serviceData.encoder_circularSpeed_hrpm == 0) {
						Allevex_Piq_St_DeviceConfigurationdForm FormDeviceConfiguration = new Allevex_Piq_St_DeviceConfigurationdForm(serviceData.encoder_pulsesPerRevolution, serviceData.encoder_phasing, serviceData.encoder_zGating, serviceData.encoder_zPolarity, serviceData.encoder_outputVoltage);
						FormDeviceConfiguration.ShowDialog(this);
						return;
					}
				} while(Allevex_Ctb_LibTime.CalcAgeMs(TsTimeout) < 1000);
				throw new Exception();
			}
			catch { MessageBox.Show("Could not configure device!", this.Text); }
		}
		/// <summary>
		/// Nothing is sent unless the warning box is answered with Yes.
		/// </summary>
		void button_resetToFactoryDefaults_Click(object sender, EventArgs e)
		{
		    if(DialogResult.Yes == MessageBox.Show("Resetting the device configuration to factory defaults may impact the performance of your system.\n\nAre you sure you want to change the device configuration to the factory defaults?", "PulseIQ™ Service Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) {
				BelvoTec_Application._DeviceControl.ResetConfigurationToFactoryDefaults();
			}
		}
		/// <summary>
		/// All three queries are sent together. Each poll reads all three answers and proceeds only
		/// when every status is below 1000 in the same pass; otherwise the timeout message appears.
		/// </summary>
		void button_CreateReport_Click(object sender, System.EventArgs e)
		{
			BelvoTec_Application._DeviceControl.QueryServiceData();
			BelvoTec_Application._DeviceControl.QueryDeviceConfiguration();
			BelvoTec_Application._DeviceControl.QueryEventLog();
			System.Threading.Thread.Sleep(100);
			try {
				int TsTimeout = Allevex_Ctb_LibTime.GetStampMs();
				do {
					System.Threading.Thread.Sleep(10);
					Allevex_Piq_St_DeviceData.ServiceData serviceData;
					serviceData = new Allevex_Piq_St_DeviceData.ServiceData();
					int status1 = BelvoTec_Application._DeviceData.GetServiceData(ref serviceData);
					Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration;
					deviceConfiguration = new Allevex_Piq_St_DeviceData.DeviceConfiguration();
					int status2 = BelvoTec_Application._DeviceData.GetDeviceConfiguration(ref deviceConfiguration);
					Allevex_Piq_St_DeviceData.EventLog eventLog;
					eventLog = new Allevex_Piq_St_DeviceData.EventLog();
					int status3 = BelvoTec_Application._DeviceData.GetEventLog(ref eventLog);
					if(status1 < 1000 && status2 < 1000 && status3 < 1000) {
						SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
						saveFileDialog.InitialDirectory = System.IO.File.Exists(this._ReportFile) ? System.IO.Path.GetDirectoryName(this._ReportFile) : "";
						saveFileDialog.FileName = System.IO.File.Exists(this._ReportFile) ? System.IO.Path.GetFileName(this._ReportFile) : "";
						saveFileDialog.Filter = "PulseIQ™ Report File (*.xml)|*.xml|All files (*.*)|*.*";
						saveFileDialog.FilterIndex = 0 ;
						saveFileDialog.RestoreDirectory = true ;
						if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							this._ReportFile = saveFileDialog.FileName;
							// This inner try keeps a failure while writing the file from being
							// reported as missing data by the outer catch.
							try
							{
								Allevex_Piq_St_ReportCreator reportCreator = new Allevex_Piq_St_ReportCreator();
								reportCreator.CreateReport(this._ReportFile, serviceData, deviceConfiguration, eventLog);
							}
							catch { MessageBox.Show("Could not create report file!", this.Text); }
						}
						return;
					}
				} while(Allevex_Ctb_LibTime.CalcAgeMs(TsTimeout) < 1000);
				throw new Exception();
			}
			catch { MessageBox.Show("Did not receive report data!", this.Text); }
		}
		/// <summary>
		/// The form is updated right after the clear request, without waiting for the device.
		/// </summary>
		void button_ClearEventLog_Click(object sender, System.EventArgs e)
		{
			BelvoTec_Application._DeviceControl.ClearEventLog();
			this.UpdateFormData();
		}
		/// <summary>
		/// Releases the form's components container only when disposing is true, and always passes
		/// the call on to the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
