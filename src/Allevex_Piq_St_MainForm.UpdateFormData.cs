/*
 * Refreshes the main form from the device-control state, the cached service data, the cached event
 * log and the notification list on each call of UpdateFormData. The connection state first decides
 * which controls are visible or enabled. While connected, it also issues throttled queries whose
 * replies are read back on later calls through the _DeviceData getters. Fresh service data fills
 * the characteristic, life-cycle, position, annunciator, signal and four fault-monitor panels;
 * otherwise those panels are blanked or disabled. The event-log grid is rebuilt only from a fresh,
 * consistent log, and the notifications box is rewritten only when its text changes. The query
 * time stamps persist between calls, so polling advances only while the method keeps being called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Allevex_CsToolBox;

namespace BelvoTec
{
	public partial class Allevex_Piq_St_MainForm : Form
	{
		/// <summary>
		/// Takes no input and returns nothing; every result is written into form controls. It reads
		/// three application-wide objects: _DeviceControl for state and queries, _DeviceData for
		/// cached replies, and _Notifications for messages. The work runs in a fixed order: button
		/// states, data panels, blanking of stale panels, event log, then notifications. The
		/// blanking steps depend on flags set by the data steps, so that order must be kept when
		/// sections are moved or split.
		/// </summary>
		void UpdateFormData()
		{
			// #######################
			// Notifications Name Band
			// #######################
			// Device Control
			DeviceControlState CO_DeviceControlState = BelvoTec_Application._DeviceControl.GetControlState();
			// Only the Disconnected branch enables both the interface selector and the connect
			// button, so the user can choose an interface and start a connection. The IO monitor
			// is hidden and all device-action buttons are disabled, because none of them has a
			// device to act on.
			if(CO_DeviceControlState == DeviceControlState.Disconnected) // DEVICE is Disconnected
			{
				button_ConnectDevice.Text = "CONNECT DEVICE";
				picture_IoMonitor.Visible = false;
				label_IoMonitor_Rx.Visible = false;
				label_IoMonitor_Tx.Visible = false;
				combobox_Interface.Visible = true;
				combobox_Interface.Enabled = true;
				button_ConnectDevice.Enabled = true;
				button_ClearAllFaults.Enabled = false;
				button_ClearAllFaults_2.Enabled = false;
				button_ClearEventLog.Enabled = false;
				button_RebootDevice.Enabled = false;
				button_UploadFirmware.Enabled = false;
				button_CreateReport.Enabled = false;
				button_UploadConfiguration.Enabled = false;
				button_DownloadConfiguration.Enabled = false;
				button_ConfigureDevice.Enabled = false;
				button_resetToFactoryDefaults.Enabled = false;
			}
			else if(CO_DeviceControlState == DeviceControlState.Connecting) // DEVICE is wtill Connecting
			{
				// Matches the Disconnected layout, but the selector and the connect button are
				// also disabled. The interface cannot be changed and the button cannot be pressed
				// again until the state leaves Connecting.
				button_ConnectDevice.Text = "CONNECTING DEVICE";
				picture_IoMonitor.Visible = false;
				label_IoMonitor_Rx.Visible = false;
				label_IoMonitor_Tx.Visible = false;
				combobox_Interface.Visible = true;
				combobox_Interface.Enabled = false;
				button_ConnectDevice.Enabled = false;
				button_ClearAllFaults.Enabled = false;
				button_ClearAllFaults_2.Enabled = false;
				button_ClearEventLog.Enabled = false;
				button_RebootDevice.Enabled = false;
				button_UploadFirmware.Enabled = false;
				button_CreateReport.Enabled = false;
				button_UploadConfiguration.Enabled = false;
				button_DownloadConfiguration.Enabled = false;
				button_ConfigureDevice.Enabled = false;
				button_resetToFactoryDefaults.Enabled = false;
			}
			else if(CO_DeviceControlState == DeviceControlState.Connected) // DEVICE is Connected
			{
				// The connect button stays enabled here and only its text changes, so in this
				// state the same control is offered for disconnecting.
				button_ConnectDevice.Text = "DISCONNECT DEVICE";
				// ######################
				// Query Device-Data
				// ######################
				if(Allevex_Ctb_LibTime.CalcAgeMs(_TsQueryServiceData) >= 250)
				{
					BelvoTec_Application._DeviceControl.QueryServiceData();
					_TsQueryServiceData = Allevex_Ctb_LibTime.GetStampMs();
				}
				// Follows the same pattern with a 1000 ms limit. At a 100 ms call period the age
				// reaches exactly 1000 on every tenth call, so the event log is queried once per
				// second.
				if(Allevex_Ctb_LibTime.CalcAgeMs(_TsQueryEventLog) >= 1000)
				{
					BelvoTec_Application._DeviceControl.QueryEventLog();
					_TsQueryEventLog = Allevex_Ctb_LibTime.GetStampMs();
				}
				//  ######################
				picture_IoMonitor.Visible = true;
				label_IoMonitor_Rx.Visible = true;
				label_IoMonitor_Tx.Visible = true;
				combobox_Interface.Visible = false;
				combobox_Interface.Enabled = false;
				button_ConnectDevice.Enabled = true;
				button_ClearAllFaults.Enabled = true;
				button_ClearAllFaults_2.Enabled = true;
				button_ClearEventLog.Enabled = true;
				button_RebootDevice.Enabled = true;
				button_CreateReport.Enabled = true;
				button_DownloadConfiguration.Enabled = true;
			}
			else if(CO_DeviceControlState == DeviceControlState.Disconnecting) // DEVICE is still Disconnecting
			{
				// Mirrors the Connecting layout with its own button text. Every device action
				// stays off until the state settles back to Disconnected.
				button_ConnectDevice.Text = "DISCONNECTING DEVICE";
				picture_IoMonitor.Visible = false;
				label_IoMonitor_Rx.Visible = false;
				label_IoMonitor_Tx.Visible = false;
				combobox_Interface.Visible = true;
				combobox_Interface.Enabled = false;
				button_ConnectDevice.Enabled = false;
				button_ClearAllFaults.Enabled = false;
				button_ClearAllFaults_2.Enabled = false;
				button_ClearEventLog.Enabled = false;
				button_RebootDevice.Enabled = false;
				button_UploadFirmware.Enabled = false;
				button_CreateReport.Enabled = false;
				button_UploadConfiguration.Enabled = false;
				button_DownloadConfiguration.Enabled = false;
				button_ConfigureDevice.Enabled = false;
				button_resetToFactoryDefaults.Enabled = false;
			}
			else
			{
				// Covers any state value not matched above. It disables everything like the
				// transitional states, but it sets no button text, so the connect button keeps the
				// caption left by the last call.
				picture_IoMonitor.Visible = false;
				label_IoMonitor_Rx.Visible = false;
				label_IoMonitor_Tx.Visible = false;
				combobox_Interface.Visible = true;
				combobox_Interface.Enabled = false;
				button_ConnectDevice.Enabled = false;
				button_ClearAllFaults.Enabled = false;
				button_ClearAllFaults_2.Enabled = false;
				button_ClearEventLog.Enabled = false;
				button_RebootDevice.Enabled = false;
				button_UploadFirmware.Enabled = false;
				button_CreateReport.Enabled = false;
				button_UploadConfiguration.Enabled = false;
				button_DownloadConfiguration.Enabled = false;
				button_ConfigureDevice.Enabled = false;
				button_resetToFactoryDefaults.Enabled = false;
			}

			// ###########################
			// Update continuous DATA
			// ###########################

			bool            UpdateServiceData = false;
			// Both flags start false and can become true only inside the Connected block below. In
			// any other state the stale-data and empty-log blocks at the end therefore always run
			// and blank the panels.
			bool            UpdateEventLog = false;

			if(CO_DeviceControlState == DeviceControlState.Connected)
			{
				// ALLEVEX colors
				Color ALLEVEX_dpBlack_InkBlack   = System.Drawing.Color.Black;
				// Each status shown on the form uses a fixed background and foreground pair from
				// these locals. OK is LimeGreen on DarkGreen text, warning is Orange with DarkRed
				// text, error is OrangeRed with Yellow text, recovered is DeepSkyBlue with
				// DarkBlue text, and inactive or unknown is DarkOliveGreen with DarkGray text.
				// White and black are used for cells that carry no status.
				Color ALLEVEX_dpWhite_PaperWhite = System.Drawing.Color.White;
				Color ALLEVEX_dpGray             = System.Drawing.Color.DarkGray;
				Color ALLEVEX_dpGreen_Inactive   = System.Drawing.Color.DarkOliveGreen;
				Color ALLEVEX_dpYellow_Error     = System.Drawing.Color.Yellow;
				Color ALLEVEX_dpRed_Error        = System.Drawing.Color.OrangeRed;
				Color ALLEVEX_dpBlue_Recovered     = System.Drawing.Color.DarkBlue;
				Color ALLEVEX_dpBlue_Recovered_2     = System.Drawing.Color.DeepSkyBlue;
				Color ALLEVEX_dpBrown_Warning    = System.Drawing.Color.DarkRed;
				Color ALLEVEX_dpYellow_Warning   = System.Drawing.Color.Orange;
				Color ALLEVEX_dpGreen_Ok         = System.Drawing.Color.DarkGreen;
				Color ALLEVEX_dpGreen_Ok_2       = System.Drawing.Color.LimeGreen;
				// Variables
				Allevex_Piq_St_DeviceData.ServiceData ServiceData;
				Allevex_Piq_St_DeviceData.EventLog EventLog;

				ServiceData = new Allevex_Piq_St_DeviceData.ServiceData();
				// GetServiceData fills the struct through the ref argument and returns a value
				// that must be below 1000 for the panels to be drawn. The same struct is read
				// later for the button enables inside the event-log block even when this test
				// fails. In that case it holds whatever GetServiceData left in it, and the
				// stale-data block then disables those buttons again.
				UpdateServiceData = BelvoTec_Application._DeviceData.GetServiceData(ref ServiceData) < 1000;
				if(UpdateServiceData == true) // Device-Data has been read in last second ?
				{
					// #####################
					// Device Characteristics
					// #####################
					label_DeviceCharasteristics_ModelNumber.Text          = ServiceData.device_modelNumber;
					label_DeviceCharasteristics_ModelNumber.Enabled       = true;
					label_DeviceCharasteristics_OrderNumber.Text          = ServiceData.device_orderNumber;
					label_DeviceCharasteristics_OrderNumber.Enabled       = true;
					label_DeviceCharasteristics_DateCode.Text             = ServiceData.device_dateCode;
					label_DeviceCharasteristics_DateCode.Enabled          = true;
					// X4 prints the attributes as four upper-case hex digits with leading zeros,
					// so a value of 0x2A appears as "[002A]".
					label_DeviceCharasteristics_ModelAttributes.Text      = "["+ServiceData.device_modelAttributes.ToString("X4")+"]";
					label_DeviceCharasteristics_ModelAttributes.Enabled   = true;
					// #####################
					// Firmware Characteristics
					// #####################
					label_FirmwareCharasteristics_Charasteristics_Version.Text     = ServiceData.firmware_version;
					label_FirmwareCharasteristics_Charasteristics_Version.Enabled  = true;
					label_FirmwareCharasteristics_Charasteristics_BuildTime.Text   = ServiceData.firmware_buildTime;
					label_FirmwareCharasteristics_Charasteristics_BuildTime.Enabled= true;
					// Three outcomes are possible. A current checksum of 0xFFFF shows NO-DATA. A
					// current checksum equal to the stored one is shown alone. Any other value
					// shows both, for example current 0x1A2B and stored 0x1A2C give "[1A2B] !=
					// [1A2C]".
					if(ServiceData.firmware_checksumCurrent == 0xffff)
					{
						label_FirmwareCharasteristics_Checksum.Text                = "NO-DATA";
					}
					else if(ServiceData.firmware_checksumCurrent == ServiceData.firmware_checksumStored)
					{
						label_FirmwareCharasteristics_Checksum.Text                = "["+ServiceData.firmware_checksumCurrent.ToString("X4")+"]";
					}
					else
					{
						label_FirmwareCharasteristics_Checksum.Text                = "["+ServiceData.firmware_checksumCurrent.ToString("X4")+"] != ["+ServiceData.firmware_checksumStored.ToString("X4")+"]";
					}
					label_FirmwareCharasteristics_Checksum.Enabled = true;
					// #####################
					// Device Life Cycle Data
					// #####################
					label_LifeCycleData_TotalOperatingTime.Text               = ServiceData.lifeCycle_operatingTime_sec / 86400 + ":"
																			   +((ServiceData.lifeCycle_operatingTime_sec % 86400) / 3600).ToString("D2") + ":"
																			   +((ServiceData.lifeCycle_operatingTime_sec % 3600) / 60).ToString("D2") + ":"
																			   +(ServiceData.lifeCycle_operatingTime_sec % 60)
																			   .ToString("D2");
					// The operating-time text built just above has the form
					// days:hours:minutes:seconds from a count of seconds. Days are unpadded and
					// the other parts use two digits. For example, 90061 s gives 1 day
					// (90061/86400), with remainder 3661 giving 1 hour, 61 giving 1 minute and 1
					// second, so the label reads "1:01:01:01".
					label_LifeCycleData_TotalOperatingTime.Enabled            = true;
					// The "#,0" format groups thousands using the separator defined in _Nfi.
					label_LifeCycleData_TotalcircularDistance.Text            = String.Format(_Nfi,"{0:#,0} ROT",ServiceData.lifeCycle_circularDistance_rot);
					label_LifeCycleData_TotalcircularDistance.Enabled         = true;
					// The boot and fault counters are printed with plain ToString and no thousands
					// grouping, unlike the circular distance above, which goes through _Nfi.
					label_LifeCycleData_NrOfSystemBoots.Text                  = ServiceData.lifeCycle_nrOfSystemBoots.ToString();
					label_LifeCycleData_NrOfSystemBoots.Enabled               = true;
					label_LifeCycleData_NrOfElectronicFaults.Text             = ServiceData.lifeCycle_nrOfElectronicFaults.ToString();
					label_LifeCycleData_NrOfElectronicFaults.Enabled          = true;
					label_LifeCycleData_NrOfTemperatureFaults.Text            = ServiceData.lifeCycle_nrOfTemperatureFaults.ToString();
					label_LifeCycleData_NrOfTemperatureFaults.Enabled         = true;
					label_LifeCycleData_NrOfCableFaults.Text                  = ServiceData.lifeCycle_nrOfCableFaults.ToString();
					label_LifeCycleData_NrOfCableFaults.Enabled               = true;
					label_LifeCycleData_NrOfCouplingSlipFaults.Text           = ServiceData.lifeCycle_nrOfCouplingSlipFaults.ToString();
					label_LifeCycleData_NrOfCouplingSlipFaults.Enabled        = true;
					// #####################
					// System Data
					// #####################

					String FS_SystemTime;
					// Splits a millisecond count the same way as the operating time, with a
					// three-digit millisecond part after a dot. For example, 90061001 ms gives 1
					// day, then 3661001 ms giving 1 hour, 61001 ms giving 1 minute, 1001 ms giving
					// 1 second and 1 ms, so the result is "1:01:01:01.001".
					FS_SystemTime = (ServiceData.system_localTime_Ms / 86400000)                              + ":"
								   +((ServiceData.system_localTime_Ms % 86400000) / 3600000).ToString("D2")  + ":"
								   +((ServiceData.system_localTime_Ms % 3600000) / 60000)   .ToString("D2")  + ":"
								   +((ServiceData.system_localTime_Ms % 60000) / 1000)      .ToString("D2")  + "."
								   +(ServiceData.system_localTime_Ms % 1000)                 .ToString("D3");
					label_SystemData_LocalTime.Text                                          = FS_SystemTime;
					label_SystemData_LocalTime.Enabled                                       = true;
					// The temperature arrives in tenths of a degree and is divided by 10.0 before
					// formatting. The two-section format always shows a sign and one decimal: 253
					// becomes "+25.3 °C", -45 becomes "-4.5 °C", and 0 falls into the first
					// section and shows "+0.0 °C".
					label_SystemData_CurrentTemperature.Text                                 = String.Format(_Nfi,"{0:+0.0;-0.0} °C",ServiceData.system_temperature_tc / 10.0);
					label_SystemData_CurrentTemperature.Enabled                              = true;

					// #####################
					// Position Data
					// #####################
					uint lv_pulseCount;
					// Only the low 20 bits of the position enter the product, so bits above them
					// are dropped. The low part is multiplied by the pulses per revolution and
					// shifted right by 20. For example, 0x80000 (524288) times 1024 pulses,
					// shifted by 20, gives 512. Both operands are widened to ulong first, because
					// 0xFFFFF times a 16-bit pulse count can exceed 32 bits.
					lv_pulseCount = (uint)(((ulong)(ServiceData.encoder_position_12x20 & 0x000fffff) * (ulong)ServiceData.encoder_pulsesPerRevolution) >> 20);
					label_PositionData_PulseCount.Text      = lv_pulseCount.ToString();
					label_PositionData_PulseCount.Enabled   = true;
					// Only the two low status bits are tested, and higher bits are ignored. Bit 0
					// alone reads as ERROR, bit 1 alone reads as WARNING, both together read as
					// the combined text, and neither reads as OK.
					if((ServiceData.encoder_positionStatus & 3         ) == 3)
					{
						label_PositionData_PositionStatus.Text    = "ERROR + WARNING";
					}
					else if((ServiceData.encoder_positionStatus & 3    ) == 1)
					{
						label_PositionData_PositionStatus.Text    = "ERROR";
					}
					else if((ServiceData.encoder_positionStatus & 3    ) == 2)
					{
						label_PositionData_PositionStatus.Text    = "WARNING";
					}
					else
					{
						label_PositionData_PositionStatus.Text    = "OK";
					}
					label_PositionData_PositionStatus.Enabled = true;
					// The speed arrives in hundredths of an RPM, so 1234 shows "+12.34 RPM" and
					// -50 shows "-0.50 RPM". The sign is always printed by the two-section format.
					label_PositionData_circularSpeed.Text = String.Format(_Nfi,"{0:+0.00;-0.00} RPM",ServiceData.encoder_circularSpeed_hrpm / 100.0);
					label_PositionData_circularSpeed.Enabled = true;

					// #####################
					// Digital Annuciators
					// #####################
					switch(ServiceData.system_electronicFaultLedState)
					{
						// The electronic, coupling-slip, cable and temperature annunciators each
						// run the same LED-state-to-text-and-color mapping in separate switches.
						// Undefined, NotAvailable and any value outside the enum all use the
						// inactive colors and differ only in their text. A change to the mapping
						// has to be repeated in all four switches to keep them alike.
						case Allevex_Piq_St_DeviceData.LedStates.Undefined:
							label_ElectronicFaultAnnunciator.Text = "UNDEFINED";
							label_ElectronicFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_ElectronicFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.NotAvailable:
							label_ElectronicFaultAnnunciator.Text = "INACTIVE";
							label_ElectronicFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_ElectronicFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Operational:
							label_ElectronicFaultAnnunciator.Text = "OK";
							label_ElectronicFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_ElectronicFaultAnnunciator.ForeColor = ALLEVEX_dpGreen_Ok;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Warning:
							label_ElectronicFaultAnnunciator.Text = "WARNING";
							label_ElectronicFaultAnnunciator.BackColor = ALLEVEX_dpYellow_Warning;
							label_ElectronicFaultAnnunciator.ForeColor = ALLEVEX_dpBrown_Warning;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Failure:
							label_ElectronicFaultAnnunciator.Text = "ERROR";
							label_ElectronicFaultAnnunciator.BackColor = ALLEVEX_dpRed_Error;
							label_ElectronicFaultAnnunciator.ForeColor = ALLEVEX_dpYellow_Error;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Recovered:
							label_ElectronicFaultAnnunciator.Text = "RECOVERED";
							label_ElectronicFaultAnnunciator.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_ElectronicFaultAnnunciator.ForeColor = ALLEVEX_dpBlue_Recovered;
							break;
						default:
							label_ElectronicFaultAnnunciator.Text = "OUT OF RANGE";
							label_ElectronicFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_ElectronicFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
					}
					label_ElectronicFaultAnnunciator.Enabled = true;
					// This is the coupling-slip copy of the annunciator mapping, driven by its own
					// LED state field.
					switch(ServiceData.system_couplingSlipFaultLedState)
					{
						case Allevex_Piq_St_DeviceData.LedStates.Undefined:
							label_CouplingSlipAnnunciator.Text = "UNDEFINED";
							label_CouplingSlipAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_CouplingSlipAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.NotAvailable:
							label_CouplingSlipAnnunciator.Text = "INACTIVE";
							label_CouplingSlipAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_CouplingSlipAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Operational:
							label_CouplingSlipAnnunciator.Text = "OK";
							label_CouplingSlipAnnunciator.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_CouplingSlipAnnunciator.ForeColor = ALLEVEX_dpGreen_Ok;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Warning:
							label_CouplingSlipAnnunciator.Text = "WARNING";
							label_CouplingSlipAnnunciator.BackColor = ALLEVEX_dpYellow_Warning;
							label_CouplingSlipAnnunciator.ForeColor = ALLEVEX_dpBrown_Warning;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Failure:
							label_CouplingSlipAnnunciator.Text = "ERROR";
							label_CouplingSlipAnnunciator.BackColor = ALLEVEX_dpRed_Error;
							label_CouplingSlipAnnunciator.ForeColor = ALLEVEX_dpYellow_Error;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Recovered:
							label_CouplingSlipAnnunciator.Text = "RECOVERED";
							label_CouplingSlipAnnunciator.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_CouplingSlipAnnunciator.ForeColor = ALLEVEX_dpBlue_Recovered;
							break;
						default:
							label_CouplingSlipAnnunciator.Text = "OUT OF RANGE";
							label_CouplingSlipAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_CouplingSlipAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
					}
					label_CouplingSlipAnnunciator.Enabled = true;
					// This is the cable copy of the annunciator mapping, driven by its own LED
					// state field.
					switch(ServiceData.system_cableFaultLedState)
					{
						case Allevex_Piq_St_DeviceData.LedStates.Undefined:
							label_CableFaultAnnunciator.Text = "UNDEFINED";
							label_CableFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_CableFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.NotAvailable:
							label_CableFaultAnnunciator.Text = "INACTIVE";
							label_CableFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_CableFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Operational:
							label_CableFaultAnnunciator.Text = "OK";
							label_CableFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_CableFaultAnnunciator.ForeColor = ALLEVEX_dpGreen_Ok;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Warning:
							label_CableFaultAnnunciator.Text = "WARNING";
							label_CableFaultAnnunciator.BackColor = ALLEVEX_dpYellow_Warning;
							label_CableFaultAnnunciator.ForeColor = ALLEVEX_dpBrown_Warning;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Failure:
							label_CableFaultAnnunciator.Text = "ERROR";
							label_CableFaultAnnunciator.BackColor = ALLEVEX_dpRed_Error;
							label_CableFaultAnnunciator.ForeColor = ALLEVEX_dpYellow_Error;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Recovered:
							label_CableFaultAnnunciator.Text = "RECOVERED";
							label_CableFaultAnnunciator.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_CableFaultAnnunciator.ForeColor = ALLEVEX_dpBlue_Recovered;
							break;
						default:
							label_CableFaultAnnunciator.Text = "OUT OF RANGE";
							label_CableFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_CableFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
					}
					label_CableFaultAnnunciator.Enabled = true;
					// This is the temperature copy of the annunciator mapping, driven by its own
					// LED state field.
					switch(ServiceData.system_temperatureFaultLedState)
					{
						case Allevex_Piq_St_DeviceData.LedStates.Undefined:
							label_TemperatureFaultAnnunciator.Text = "UNDEFINED";
							label_TemperatureFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_TemperatureFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.NotAvailable:
							label_TemperatureFaultAnnunciator.Text = "INACTIVE";
							label_TemperatureFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_TemperatureFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Operational:
							label_TemperatureFaultAnnunciator.Text = "OK";
							label_TemperatureFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_TemperatureFaultAnnunciator.ForeColor = ALLEVEX_dpGreen_Ok;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Warning:
							label_TemperatureFaultAnnunciator.Text = "WARNING";
							label_TemperatureFaultAnnunciator.BackColor = ALLEVEX_dpYellow_Warning;
							label_TemperatureFaultAnnunciator.ForeColor = ALLEVEX_dpBrown_Warning;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Failure:
							label_TemperatureFaultAnnunciator.Text = "ERROR";
							label_TemperatureFaultAnnunciator.BackColor = ALLEVEX_dpRed_Error;
							label_TemperatureFaultAnnunciator.ForeColor = ALLEVEX_dpYellow_Error;
							break;
						case Allevex_Piq_St_DeviceData.LedStates.Recovered:
							label_TemperatureFaultAnnunciator.Text = "RECOVERED";
							label_TemperatureFaultAnnunciator.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_TemperatureFaultAnnunciator.ForeColor = ALLEVEX_dpBlue_Recovered;
							break;
						default:
							label_TemperatureFaultAnnunciator.Text = "OUT OF RANGE";
							label_TemperatureFaultAnnunciator.BackColor = ALLEVEX_dpGreen_Inactive;
							label_TemperatureFaultAnnunciator.ForeColor = ALLEVEX_dpGray;
							break;
					}
					label_TemperatureFaultAnnunciator.Enabled = true;
					// #####################
					// Programmable Signal Characteristics
					// #####################
					label_PulsesPerRevolution.Enabled = true;
					// The raw pulses-per-revolution value is shown here; it is the same field that
					// scales the pulse count computed in the position section.
					label_PulsesPerRevolution.Text    = ServiceData.encoder_pulsesPerRevolution.ToString();
					pictureBox_ZPolarity.Enabled      = true;
					// Each picture box receives an image resource and a caption through Set. Any
					// value outside the listed enum members passes null for both, so unknown
					// polarity, gating, phasing or voltage settings get no resource image.
					switch(ServiceData.encoder_zPolarity)
					{
						case Allevex_Piq_St_DeviceData.ZPolarity.StandardActiveHigh:
							pictureBox_ZPolarity.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZPolarity_StandardHigh,      "Standard High");
							break;
						case Allevex_Piq_St_DeviceData.ZPolarity.InvertedActiveLow:
							pictureBox_ZPolarity.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZPolarity_InvertedLow,      "Inverted Low");
							break;
						default:
							pictureBox_ZPolarity.Set(null,null);
							break;
					}
					pictureBox_ZIndex.Enabled         = true;
					// The Z index picture is derived from the gating setting rather than from a
					// field of its own. The four AB pair settings map to 90 electrical degrees,
					// the four single-channel level settings map to 180, and plain A or B maps to
					// 360. A new gating value must be added both here and in the gating switch
					// below.
					switch(ServiceData.encoder_zGating)
					{
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_10:
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_11:
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_01:
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_00:
							pictureBox_ZIndex.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZIndex_90,  "90 "+" Electrical Degrees");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatA_1:
						case Allevex_Piq_St_DeviceData.ZGating.ZatA_0:
						case Allevex_Piq_St_DeviceData.ZGating.ZatB_1:
						case Allevex_Piq_St_DeviceData.ZGating.ZatB_0:
							pictureBox_ZIndex.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZIndex_180, "180 Electrical Degrees");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatB:
						case Allevex_Piq_St_DeviceData.ZGating.ZatA:
							pictureBox_ZIndex.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZIndex_360, "360 Electrical Degrees");
							break;
						default:
							pictureBox_ZIndex.Set(null,null);
							break;
					}
					pictureBox_ZGating.Enabled        = true;
					// The same gating field is switched on again, this time with one image and
					// caption for each gating value.
					switch(ServiceData.encoder_zGating)
					{
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_00:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis00,      "Z at AB is 00");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_01:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis01,      "Z at AB is 01");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_10:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis10,      "Z at AB is 10");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatAB_11:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis11,      "Z at AB is 11");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatA_0:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatAis0,  "Z at A is 0");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatA_1:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatAis1,  "Z at A is 1");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatB_0:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatBis0,  "Z at B is 0");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatB_1:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatBis1,  "Z at B is 1");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatA:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatA, "Z at A");
							break;
						case Allevex_Piq_St_DeviceData.ZGating.ZatB:
							pictureBox_ZGating.Set(Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatB, "Z at B");
							break;
						default:
							pictureBox_ZGating.Set(null,null);
							break;
					}
					pictureBox_Phasing.Enabled        = true;
					switch(ServiceData.encoder_phasing)
					{
						case Allevex_Piq_St_DeviceData.Phasing.AleadingB:
							pictureBox_Phasing.Set(Properties.Resources.Allevex_Piq_St_MainForm_Phasing_AleadingB, "A leading B");
							break;
						case Allevex_Piq_St_DeviceData.Phasing.BleadingA:
							pictureBox_Phasing.Set(Properties.Resources.Allevex_Piq_St_MainForm_Phasing_BleadingA, "B leading A");
							break;
						default:
							pictureBox_Phasing.Set(null,null);
							break;
					}
					pictureBox_OutputVoltage.Enabled  = true;
					switch(ServiceData.encoder_outputVoltage)
					{
						case Allevex_Piq_St_DeviceData.OutputVoltage.Ttl:
							pictureBox_OutputVoltage.Set(Properties.Resources.Allevex_Piq_St_MainForm_OutputVoltage_Ttl, "TTL");
							break;
						case Allevex_Piq_St_DeviceData.OutputVoltage.Htl:
							pictureBox_OutputVoltage.Set(Properties.Resources.Allevex_Piq_St_MainForm_OutputVoltage_Htl, "HTL");
							break;
						default:
							pictureBox_OutputVoltage.Set(null,null);
							break;
					}
					comboBox_OutputType.Enabled       = true;
					// The selection is written only while the list is closed, so an open drop-down
					// is not changed under the user. Once it closes, the next call restores the
					// device's value.
					if(comboBox_OutputType.DroppedDown == false)
					{
						// SelectedIndex depends on the item order in the combo box. Differential
						// must stay the first item and single-ended the second. An unknown output
						// type sets -1, which leaves nothing selected.
						switch(ServiceData.encoder_outputType)
						{
							case Allevex_Piq_St_DeviceData.OutputType.Differential:
								comboBox_OutputType.SelectedIndex = 0;
								break;
							case Allevex_Piq_St_DeviceData.OutputType.SingleEnded:
								comboBox_OutputType.SelectedIndex = 1;
								break;
							default:
								comboBox_OutputType.SelectedIndex =-1;
								break;
						}
					}
					// #####################
					// Electronic-Faults-Monitor
					// #####################
					bool                           FaultNext = false;
					bool                           FaultError = false;
					bool                           FaultRecovered = false;
					bool                           FaultWarning = false;
					// Each row's first cell holds a token made of a type letter and a bit number.
					// For example, "E5" means error bit 5, tested with mask 1<<5 = 32. The bit
					// number should stay within 0 to 31 for an int shift. A null first cell or a
					// non-numeric tail throws here and ends the whole refresh at this row.
					for(int lv_indexA=0; lv_indexA < dataGridView_ElectronicFaultMonitoring.RowCount; lv_indexA++)
					{
						string                     FS_token;
						FS_token = dataGridView_ElectronicFaultMonitoring[0,lv_indexA].Value.ToString();
						string                     FS_type;
						int                        FV_index;
						bool                       FE_faultEnabled;
						Color                      ALLEVEX_FontColor;
						Color                      ALLEVEX_BackColor;
						FS_type     = FS_token.Substring(0,1);
						FV_index    = int.Parse(FS_token.Substring(1));
						ALLEVEX_FontColor = ALLEVEX_dpGray;
						ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
						FE_faultEnabled = false;
						// An error row takes the first match in a fixed priority: disabled,
						// inactive, active error, recovered, then OK. For example, a bit set in
						// both the inactive mask and the error code shows INACTIVE, because the
						// inactive test comes first.
						if(FS_type == "E") // ERROR
						{
							// A disabled bit is the only outcome that leaves FE_faultEnabled
							// false. Such a row counts as unmonitored both in column 3 and in
							// FaultNext.
							if((ServiceData.system_errorDisabledMask & (1<<FV_index)) != 0)
							{
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "DISABLED";
							}
							else if((ServiceData.system_errorInactiveMask & (1<<FV_index)) != 0)
							{
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								// An inactive bit is still counted as monitored, even though it
								// shares the gray look of a disabled bit.
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_errorCode & (1<<FV_index)) != 0)
							{
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "ERROR";
								ALLEVEX_BackColor = ALLEVEX_dpRed_Error;
								ALLEVEX_FontColor = ALLEVEX_dpYellow_Error;
								FaultError = true;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_recoveryCode & (1<<FV_index)) != 0)
							{
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "RECOVERED";
								ALLEVEX_BackColor = ALLEVEX_dpBlue_Recovered_2;
								ALLEVEX_FontColor = ALLEVEX_dpBlue_Recovered;
								FaultRecovered = true;
								FE_faultEnabled = true;
							}
							else
							{
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						else if(FS_type == "W") // Warning
						{
							// Warning rows follow the same priority against the warning masks but
							// have no recovered step. Rows whose letter is neither E nor W skip
							// both branches: they keep the gray defaults, count as unmonitored,
							// and column 2 keeps its earlier text.
							if((ServiceData.system_warningDisabledMask & (1<<FV_index)) != 0)
							{
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "DISABLED";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
							}
							else if((ServiceData.system_warningInactiveMask & (1<<FV_index)) != 0)
							{
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_warningCode & (1<<FV_index)) != 0)
							{
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "WARNING";
								ALLEVEX_BackColor = ALLEVEX_dpYellow_Warning;
								ALLEVEX_FontColor = ALLEVEX_dpBrown_Warning;
								FaultWarning = true;
								FE_faultEnabled = true;
							}
							else
							{
								dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						// Columns 0, 1 and 3 are reset to white and black on every call, so only
						// column 2 carries the status color. This also undoes the system colors
						// applied by the stale-data block.
						dataGridView_ElectronicFaultMonitoring[0,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_ElectronicFaultMonitoring[0,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_ElectronicFaultMonitoring[1,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_ElectronicFaultMonitoring[1,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Style.BackColor = ALLEVEX_BackColor;
						dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Style.ForeColor = ALLEVEX_FontColor;
						dataGridView_ElectronicFaultMonitoring[3,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_ElectronicFaultMonitoring[3,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						// Column 3 receives 1 for a monitored row and 0 for a disabled one. The
						// stale-data block writes 2, so the three values together separate
						// monitored, unmonitored and no-data rows.
						dataGridView_ElectronicFaultMonitoring[3,lv_indexA].Value           = FE_faultEnabled == true ? 1 : 0;
						FaultNext |= FE_faultEnabled;
					}
					dataGridView_ElectronicFaultMonitoring.GridColor = System.Drawing.Color.LightSlateGray;
					// The summary shows a status only when the device reports the monitor state as
					// 1 and at least one row is monitored; otherwise it shows INACTIVE. Status
					// precedence is error, then recovered, then warning, then OK. For example, one
					// ERROR row and one WARNING row give ERROR, and a RECOVERED row with a WARNING
					// row gives RECOVERED.
					if((ServiceData.system_electronicFaultMonitorState == 1) && (FaultNext == true))
					{
						if(FaultError == true)
						{
							label_ElectronicFaultMonitoring.Text      = "ERROR";
							label_ElectronicFaultMonitoring.BackColor = ALLEVEX_dpRed_Error;
							label_ElectronicFaultMonitoring.ForeColor = ALLEVEX_dpYellow_Error;
						}
						else if(FaultRecovered == true)
						{
							label_ElectronicFaultMonitoring.Text      = "RECOVERED";
							label_ElectronicFaultMonitoring.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_ElectronicFaultMonitoring.ForeColor = ALLEVEX_dpBlue_Recovered;
						}
						else if(FaultWarning == true)
						{
							label_ElectronicFaultMonitoring.Text      = "WARNING";
							label_ElectronicFaultMonitoring.BackColor = ALLEVEX_dpYellow_Warning;
							label_ElectronicFaultMonitoring.ForeColor = ALLEVEX_dpBrown_Warning;
						}						
						else
						{
							label_ElectronicFaultMonitoring.Text      = "OK";
							label_ElectronicFaultMonitoring.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_ElectronicFaultMonitoring.ForeColor = ALLEVEX_dpGreen_Ok;
						}
					}
					else
					{
						label_ElectronicFaultMonitoring.Text      = "INACTIVE";
						label_ElectronicFaultMonitoring.BackColor = ALLEVEX_dpGreen_Inactive;
						label_ElectronicFaultMonitoring.ForeColor = ALLEVEX_dpGray;
					}
					dataGridView_ElectronicFaultMonitoring.Enabled = true;
					label_ElectronicFaultMonitoring.Enabled   = true;
					// #####################
					// Coupling-Slip-Faults-Monitor
					// #####################
					bool                           FaultNext_2 = false;
					bool                           FaultError_2 = false;
					bool                           FaultRecovered_2 = false;
					bool                           FaultWarning_2 = false;
					// The coupling-slip grid repeats the electronic-fault logic against the same
					// shared error, warning, recovery and mask fields. Only the tokens in its rows
					// decide which bits it shows. If a bit appears in two grids, it shows the same
					// status in both, and each grid's summary counts it.
					for(int lv_indexA=0; lv_indexA < dataGridView_CouplingSlipFaultMonitoring.RowCount; lv_indexA++)
					{
						string                     FS_token;
						FS_token = dataGridView_CouplingSlipFaultMonitoring[0,lv_indexA].Value.ToString();
						string                     FS_type;
						int                        FV_index;
						bool                       FE_faultEnabled;
						Color                      ALLEVEX_FontColor;
						Color                      ALLEVEX_BackColor;
						FS_type     = FS_token.Substring(0,1);
						FV_index    = int.Parse(FS_token.Substring(1));
						ALLEVEX_FontColor = ALLEVEX_dpGray;
						ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
						FE_faultEnabled = false;
						if(FS_type == "E") // ERROR
						{
							if((ServiceData.system_errorDisabledMask & (1<<FV_index)) != 0)
							{
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "DISABLED";
							}
							else if((ServiceData.system_errorInactiveMask & (1<<FV_index)) != 0)
							{
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_errorCode & (1<<FV_index)) != 0)
							{
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "ERROR";
								ALLEVEX_BackColor = ALLEVEX_dpRed_Error;
								ALLEVEX_FontColor = ALLEVEX_dpYellow_Error;
								FaultError_2 = true;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_recoveryCode & (1<<FV_index)) != 0)
							{
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "RECOVERED";
								ALLEVEX_BackColor = ALLEVEX_dpBlue_Recovered_2;
								ALLEVEX_FontColor = ALLEVEX_dpBlue_Recovered;
								FaultRecovered_2 = true;
								FE_faultEnabled = true;
							}
							else
							{
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						else if(FS_type == "W") // Warning
						{
							if((ServiceData.system_warningDisabledMask & (1<<FV_index)) != 0)
							{
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "DISABLED";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
							}
							else if((ServiceData.system_warningInactiveMask & (1<<FV_index)) != 0)
							{
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_warningCode & (1<<FV_index)) != 0)
							{
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "WARNING";
								ALLEVEX_BackColor = ALLEVEX_dpYellow_Warning;
								ALLEVEX_FontColor = ALLEVEX_dpBrown_Warning;
								FaultWarning_2 = true;
								FE_faultEnabled = true;
							}
							else
							{
								dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						dataGridView_CouplingSlipFaultMonitoring[0,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_CouplingSlipFaultMonitoring[0,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_CouplingSlipFaultMonitoring[1,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_CouplingSlipFaultMonitoring[1,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Style.BackColor = ALLEVEX_BackColor;
						dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Style.ForeColor = ALLEVEX_FontColor;
						dataGridView_CouplingSlipFaultMonitoring[3,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_CouplingSlipFaultMonitoring[3,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_CouplingSlipFaultMonitoring[3,lv_indexA].Value           = FE_faultEnabled == true ? 1 : 0;
						FaultNext_2 |= FE_faultEnabled;
					}
					dataGridView_CouplingSlipFaultMonitoring.GridColor = System.Drawing.Color.LightSlateGray;
					// As with the electronic summary, both the device monitor state and at least
					// one monitored row are needed before ERROR, RECOVERED, WARNING or OK can
					// appear.
					if((ServiceData.system_couplingSlipFaultMonitorState == 1) && (FaultNext_2 == true))
					{
						if(FaultError_2 == true)
						{
							label_CouplingSlipFaultMonitoring.Text      = "ERROR";
							label_CouplingSlipFaultMonitoring.BackColor = ALLEVEX_dpRed_Error;
							label_CouplingSlipFaultMonitoring.ForeColor = ALLEVEX_dpYellow_Error;
						}
						else if(FaultRecovered_2 == true)
						{
							label_CouplingSlipFaultMonitoring.Text      = "RECOVERED";
							label_CouplingSlipFaultMonitoring.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_CouplingSlipFaultMonitoring.ForeColor = ALLEVEX_dpBlue_Recovered;
						}
						else if(FaultWarning_2 == true)
						{
							label_CouplingSlipFaultMonitoring.Text      = "WARNING";
							label_CouplingSlipFaultMonitoring.BackColor = ALLEVEX_dpYellow_Warning;
							label_CouplingSlipFaultMonitoring.ForeColor = ALLEVEX_dpBrown_Warning;
						}						
						else
						{
							label_CouplingSlipFaultMonitoring.Text      = "OK";
							label_CouplingSlipFaultMonitoring.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_CouplingSlipFaultMonitoring.ForeColor = ALLEVEX_dpGreen_Ok;
						}
					}
					else
					{
						label_CouplingSlipFaultMonitoring.Text      = "INACTIVE";
						label_CouplingSlipFaultMonitoring.BackColor = ALLEVEX_dpGreen_Inactive;
						label_CouplingSlipFaultMonitoring.ForeColor = ALLEVEX_dpGray;
					}
					dataGridView_CouplingSlipFaultMonitoring.Enabled = true;
					label_CouplingSlipFaultMonitoring.Enabled   = true;

					// #####################
					// Cable-Faults-Monitor
					// #####################
					bool                           FaultNext_3 = false;
					bool                           FaultError_3 = false;
					bool                           FaultRecovered_3 = false;
					bool                           FaultWarning_3 = false;
					// The cable grid follows the same per-row priority and summary rules, again
					// reading the shared masks through its own row tokens.
					for(int lv_indexA=0; lv_indexA < dataGridView_CableFaultMonitoring.RowCount; lv_indexA++)
					{
						string                     FS_token;
						FS_token = dataGridView_CableFaultMonitoring[0,lv_indexA].Value.ToString();
						string                     FS_type;
						int                        FV_index;
						bool                       FE_faultEnabled;
						Color                      ALLEVEX_FontColor;
						Color                      ALLEVEX_BackColor;
						FS_type     = FS_token.Substring(0,1);
						FV_index    = int.Parse(FS_token.Substring(1));
						ALLEVEX_FontColor = ALLEVEX_dpGray;
						ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
						FE_faultEnabled = false;
						if(FS_type == "E") // ERROR
						{
							if((ServiceData.system_errorDisabledMask & (1<<FV_index)) != 0)
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "DISABLED";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
							}
							else if((ServiceData.system_errorInactiveMask & (1<<FV_index)) != 0)
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_errorCode & (1<<FV_index)) != 0)
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "ERROR";
								ALLEVEX_BackColor = ALLEVEX_dpRed_Error;
								ALLEVEX_FontColor = ALLEVEX_dpYellow_Error;
								FE_faultEnabled = true;
								FaultError_3 = true;
							}
							else if((ServiceData.system_recoveryCode & (1<<FV_index)) != 0)
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "RECOVERED";
								ALLEVEX_BackColor = ALLEVEX_dpBlue_Recovered_2;
								ALLEVEX_FontColor = ALLEVEX_dpBlue_Recovered;
								FE_faultEnabled = true;
								FaultRecovered_3 = true;
							}
							else
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						else if(FS_type == "W") // Warning
						{
							if((ServiceData.system_warningDisabledMask & (1<<FV_index)) != 0)
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "DISABLED";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
							}
							else if((ServiceData.system_warningInactiveMask & (1<<FV_index)) != 0)
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_warningCode & (1<<FV_index)) != 0)
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "WARNING";
								ALLEVEX_BackColor = ALLEVEX_dpYellow_Warning;
								ALLEVEX_FontColor = ALLEVEX_dpBrown_Warning;
								FE_faultEnabled = true;
								FaultWarning_3 = true;
							}
							else
							{
								dataGridView_CableFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						dataGridView_CableFaultMonitoring[0,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_CableFaultMonitoring[0,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_CableFaultMonitoring[1,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_CableFaultMonitoring[1,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_CableFaultMonitoring[2,lv_indexA].Style.BackColor = ALLEVEX_BackColor;
						dataGridView_CableFaultMonitoring[2,lv_indexA].Style.ForeColor = ALLEVEX_FontColor;
						dataGridView_CableFaultMonitoring[3,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_CableFaultMonitoring[3,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_CableFaultMonitoring[3,lv_indexA].Value           = FE_faultEnabled == true ? 1 : 0;
						FaultNext_3 |= FE_faultEnabled;
					}
					dataGridView_CableFaultMonitoring.GridColor = System.Drawing.Color.LightSlateGray;
					// The cable summary is gated by the cable monitor state and by FaultNext_3 in
					// the same way as the other summaries.
					if((ServiceData.system_cableFaultMonitorState == 1) && (FaultNext_3 == true))
					{
						if(FaultError_3 == true)
						{
							label_CableFaultMonitoring.Text      = "ERROR";
							label_CableFaultMonitoring.BackColor = ALLEVEX_dpRed_Error;
							label_CableFaultMonitoring.ForeColor = ALLEVEX_dpYellow_Error;
						}
						else if(FaultRecovered_3 == true)
						{
							label_CableFaultMonitoring.Text      = "RECOVERED";
							label_CableFaultMonitoring.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_CableFaultMonitoring.ForeColor = ALLEVEX_dpBlue_Recovered;
						}
						else if(FaultWarning_3 == true)
						{
							label_CableFaultMonitoring.Text      = "WARNING";
							label_CableFaultMonitoring.BackColor = ALLEVEX_dpYellow_Warning;
							label_CableFaultMonitoring.ForeColor = ALLEVEX_dpBrown_Warning;
						}						
						else
						{
							label_CableFaultMonitoring.Text      = "OK";
							label_CableFaultMonitoring.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_CableFaultMonitoring.ForeColor = ALLEVEX_dpGreen_Ok;
						}
					}
					else
					{
						label_CableFaultMonitoring.Text      = "INACTIVE";
						label_CableFaultMonitoring.BackColor = ALLEVEX_dpGreen_Inactive;
						label_CableFaultMonitoring.ForeColor = ALLEVEX_dpGray;
					}
					dataGridView_CableFaultMonitoring.Enabled = true;
					label_CableFaultMonitoring.Enabled   = true;

					// #####################
					// Temperature-Faults-Monitor
					// #####################
					bool                           FaultNext_4 = false;
					bool                           FaultError_4 = false;
					bool                           FaultRecovered_4 = false;
					bool                           FaultWarning_4 = false;
					// The temperature grid follows the same per-row priority and summary rules,
					// again reading the shared masks through its own row tokens.
					for(int lv_indexA=0; lv_indexA < dataGridView_TemperatureFaultMonitoring.RowCount; lv_indexA++)
					{
						string                     FS_token;
						FS_token = dataGridView_TemperatureFaultMonitoring[0,lv_indexA].Value.ToString();
						string                     FS_type;
						int                        FV_index;
						bool                       FE_faultEnabled;
						Color                      ALLEVEX_FontColor;
						Color                      ALLEVEX_BackColor;
						FS_type     = FS_token.Substring(0,1);
						FV_index    = int.Parse(FS_token.Substring(1));
						ALLEVEX_FontColor = ALLEVEX_dpGray;
						ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
						FE_faultEnabled = false;
						if(FS_type == "E") // ERROR
						{
							if((ServiceData.system_errorDisabledMask & (1<<FV_index)) != 0)
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "DISABLED";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
							}
							else if((ServiceData.system_errorInactiveMask & (1<<FV_index)) != 0)
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_errorCode & (1<<FV_index)) != 0)
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "ERROR";
								ALLEVEX_BackColor = ALLEVEX_dpRed_Error;
								ALLEVEX_FontColor = ALLEVEX_dpYellow_Error;
								FE_faultEnabled = true;
								FaultError_4 = true;
							}
							else if((ServiceData.system_recoveryCode & (1<<FV_index)) != 0)
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "RECOVERED";
								ALLEVEX_BackColor = ALLEVEX_dpBlue_Recovered_2;
								ALLEVEX_FontColor = ALLEVEX_dpBlue_Recovered;
								FE_faultEnabled = true;
								FaultRecovered_4 = true;
							}
							else
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						else if(FS_type == "W") // Warning
						{
							if((ServiceData.system_warningDisabledMask & (1<<FV_index)) != 0)
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "DISABLED";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
							}
							else if((ServiceData.system_warningInactiveMask & (1<<FV_index)) != 0)
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "INACTIVE";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Inactive;
								ALLEVEX_FontColor = ALLEVEX_dpGray;
								FE_faultEnabled = true;
							}
							else if((ServiceData.system_warningCode & (1<<FV_index)) != 0)
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "WARNING";
								ALLEVEX_BackColor = ALLEVEX_dpYellow_Warning;
								ALLEVEX_FontColor = ALLEVEX_dpBrown_Warning;
								FE_faultEnabled = true;
								FaultWarning_4 = true;
							}
							else
							{
								dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value = "OK";
								ALLEVEX_BackColor = ALLEVEX_dpGreen_Ok_2;
								ALLEVEX_FontColor = ALLEVEX_dpGreen_Ok;
								FE_faultEnabled = true;
							}
						}
						dataGridView_TemperatureFaultMonitoring[0,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_TemperatureFaultMonitoring[0,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_TemperatureFaultMonitoring[1,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_TemperatureFaultMonitoring[1,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Style.BackColor = ALLEVEX_BackColor;
						dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Style.ForeColor = ALLEVEX_FontColor;
						dataGridView_TemperatureFaultMonitoring[3,lv_indexA].Style.BackColor = ALLEVEX_dpWhite_PaperWhite;
						dataGridView_TemperatureFaultMonitoring[3,lv_indexA].Style.ForeColor = ALLEVEX_dpBlack_InkBlack;
						dataGridView_TemperatureFaultMonitoring[3,lv_indexA].Value           = FE_faultEnabled == true ? 1 : 0;
						FaultNext_4 |= FE_faultEnabled;
					}
					dataGridView_TemperatureFaultMonitoring.GridColor = System.Drawing.Color.LightSlateGray;
					// The temperature summary is gated by the temperature monitor state and by
					// FaultNext_4 in the same way as the other summaries.
					if((ServiceData.system_temperatureFaultMonitorState == 1) && (FaultNext_4 == true))
					{
						if(FaultError_4 == true)
						{
							label_TemperatureFaultMonitoring.Text      = "ERROR";
							label_TemperatureFaultMonitoring.BackColor = ALLEVEX_dpRed_Error;
							label_TemperatureFaultMonitoring.ForeColor = ALLEVEX_dpYellow_Error;
						}
						else if(FaultRecovered_4 == true)
						{
							label_TemperatureFaultMonitoring.Text      = "RECOVERED";
							label_TemperatureFaultMonitoring.BackColor = ALLEVEX_dpBlue_Recovered_2;
							label_TemperatureFaultMonitoring.ForeColor = ALLEVEX_dpBlue_Recovered;
						}
						else if(FaultWarning_4 == true)
						{
							label_TemperatureFaultMonitoring.Text      = "WARNING";
							label_TemperatureFaultMonitoring.BackColor = ALLEVEX_dpYellow_Warning;
							label_TemperatureFaultMonitoring.ForeColor = ALLEVEX_dpBrown_Warning;
						}						
						else
						{
							label_TemperatureFaultMonitoring.Text      = "OK";
							label_TemperatureFaultMonitoring.BackColor = ALLEVEX_dpGreen_Ok_2;
							label_TemperatureFaultMonitoring.ForeColor = ALLEVEX_dpGreen_Ok;
						}
					}
					else
					{
						label_TemperatureFaultMonitoring.Text      = "INACTIVE";
						label_TemperatureFaultMonitoring.BackColor = ALLEVEX_dpGreen_Inactive;
						label_TemperatureFaultMonitoring.ForeColor = ALLEVEX_dpGray;
					}
					dataGridView_TemperatureFaultMonitoring.Enabled = true;
					label_TemperatureFaultMonitoring.Enabled   = true;

				}
				// ##########################
				// Event-Log
				// ##########################
				EventLog = new Allevex_Piq_St_DeviceData.EventLog();
				// The log is accepted only if GetEventLog's return value is below 2000 and all
				// four arrays hold exactly nrOfEvents entries, counted with LINQ Count(). This
				// keeps the indexing in the loop in range. For example, nrOfEvents = 5 with one
				// array of length 4 rejects the whole log, and the grid is then emptied below.
				UpdateEventLog = BelvoTec_Application._DeviceData.GetEventLog(ref EventLog) < 2000
				              && EventLog.timeStamp_sec_array.Count()  == EventLog.nrOfEvents
				              && EventLog.eventType_array.Count()      == EventLog.nrOfEvents
				              && EventLog.eventLevel_array.Count()     == EventLog.nrOfEvents
				              && EventLog.eventParameter_array.Count() == EventLog.nrOfEvents;
				if(UpdateEventLog == true)
				{
					// The grid is cleared and rebuilt from scratch on every call that has an
					// accepted log, whether or not the log changed since the last call.
					dataGridView_eventLog.Rows.Clear();
					for(int lv_indexA = 0; lv_indexA < EventLog.nrOfEvents; lv_indexA++)
					{
						// A zero timestamp prints "-". Otherwise seconds are split into
						// days:hours:minutes:seconds, with days padded to two digits, unlike the
						// operating-time label. For example, 3725 s gives "00:01:02:05".
						string FS_ts = (EventLog.timeStamp_sec_array[lv_indexA] == 0) ? "-" : (EventLog.timeStamp_sec_array[lv_indexA] / 86400).ToString("D2") + ":"
									  +((EventLog.timeStamp_sec_array[lv_indexA] % 86400) / 3600).ToString("D2") + ":"
									  +((EventLog.timeStamp_sec_array[lv_indexA] % 3600) / 60).ToString("D2") + ":"
									  +(EventLog.timeStamp_sec_array[lv_indexA] % 60)
									  .ToString("D2");

						// The code column shows the event type's underlying integer value, so it
						// still carries a number for types that have no text case below.
						string FS_eventCode = ((int)EventLog.eventType_array[lv_indexA]).ToString();

						string FS_eventLevel = "UNDEFINED";
						// Any level other than Notice, Error or Warning keeps the "UNDEFINED" text
						// set just above.
						switch(EventLog.eventLevel_array[lv_indexA])
						{
							case Allevex_Piq_St_DeviceData.LogEventLevel.Notice:
								FS_eventLevel = "NOTICE";
								break;
							case Allevex_Piq_St_DeviceData.LogEventLevel.Error:
								FS_eventLevel = "ERROR";
								break;
							case Allevex_Piq_St_DeviceData.LogEventLevel.Warning:
								FS_eventLevel = "WARNING";
								break;
						}

						string FS_eventText = "UNDEFINED";
						// Event types without a case below keep "UNDEFINED" as their text. Where a
						// case appends data, the parameter's encoding differs per event type.
						switch(EventLog.eventType_array[lv_indexA])
						{
							case Allevex_Piq_St_DeviceData.LogEventType.SystemStartup:
								FS_eventText = "SYSTEM STARTUP";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.BootFailure:
								FS_eventText = "BOOT FAILURE";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.DtcFault:
								// The diagnostic parameter is appended in plain decimal after "#".
								FS_eventText = "SELF DIAGNOSTIC FAULT => #"+EventLog.eventParameter_array[lv_indexA];
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicFaultGeneral:
								FS_eventText = "GENERAL ELECTRONIC FAULT";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicFatalError:
								// The parameter is printed as at least two upper-case hex digits,
								// so 31 shows "[1F]".
								FS_eventText = "FATAL ELECTRONIC FAULT => ["+EventLog.eventParameter_array[lv_indexA].ToString("X2")+"]";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicLowVoltageFault:
								// The parameter is treated as millivolts and shown in volts with
								// three decimals, so 4980 gives "4.980 V". The high-voltage case
								// uses the same scaling.
								FS_eventText = "LOW VOLTAGE FAULT => "+String.Format(_Nfi,"{0:0.000}",EventLog.eventParameter_array[lv_indexA] / 1000.0)+" V";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicHighVoltageFault:
								FS_eventText = "HIGH VOLTAGE FAULT => "+String.Format(_Nfi,"{0:0.000}",EventLog.eventParameter_array[lv_indexA] / 1000.0)+" V";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicHightCurrentFault:
								FS_eventText = "HIGH CURRENT FAULT";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicLedCurrentLowWarning:
								FS_eventText = "LED CURRENT LOW WARNING";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicEfcVddiVoltageLowWarning:
								FS_eventText = "EFC/VDDI VOLTAGE LOW WARNING";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicAbzInterfaceNotReadyWarning:
								FS_eventText = "ABZ INTERFACE NOT READY WARNING";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.ElectronicSystemStartupInProgressWarning:
								FS_eventText = "SYSTEM STARTUP IN PROGRESS WARNING";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CouplingSlipGeneralFault:
								// The parameter packs two 16-bit values. The upper half is printed
								// as whole RPM, and the lower half in hundredths as RPM/s. For
								// example, 0x00C80096 gives 200 RPM and 150/100, that is "1.50
								// RPM/s".
								FS_eventText = "GENERAL COUPLING SLIP FAULT => "+((EventLog.eventParameter_array[lv_indexA] &0xffff0000) >> 16)+" RPM, "+String.Format(_Nfi,"{0:0.00}",(EventLog.eventParameter_array[lv_indexA] & 0x0000ffff) / 100.0)+" RPM/s";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CableFaultGeneral:
								FS_eventText = "GENERAL CABLE FAULT";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CableFaultA:
								// Each cable-fault case splits the parameter into two 16-bit
								// halves in tenths of a milliamp, upper half first. For example,
								// 0x00190032 gives 25/10 and 50/10, that is "2.5 mA, 5.0 mA". The
								// six line cases differ only in their label.
								FS_eventText = "CABLE FAULT A+ => "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0xffff0000) >> 16) / 10.0)+" mA, "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0x0000ffff      ) ) / 10.0)+" mA";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CableFaultANOT:
								FS_eventText = "CABLE FAULT A- => "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0xffff0000) >> 16) / 10.0)+" mA, "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0x0000ffff      ) ) / 10.0)+" mA";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CableFaultB:
								FS_eventText = "CABLE FAULT B+ => "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0xffff0000) >> 16) / 10.0)+" mA, "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0x0000ffff      ) ) / 10.0)+" mA";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CableFaultBNOT:
								FS_eventText = "CABLE FAULT B- => "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0xffff0000) >> 16) / 10.0)+" mA, "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0x0000ffff      ) ) / 10.0)+" mA";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CableFaultZ:
								FS_eventText = "CABLE FAULT Z+ => "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0xffff0000) >> 16) / 10.0)+" mA, "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0x0000ffff      ) ) / 10.0)+" mA";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.CableFaultZNOT:
								FS_eventText = "CABLE FAULT Z- => "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0xffff0000) >> 16) / 10.0)+" mA, "+String.Format(_Nfi,"{0:0.0}",((EventLog.eventParameter_array[lv_indexA] & 0x0000ffff      ) ) / 10.0)+" mA";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.TemperatureFaultGeneral:
								FS_eventText = "GENERAL TEMPERATURE FAULT";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.TemperatureHighError:
								// The four temperature events use tenths of a degree with one
								// decimal, so 855 prints "85.5 °C".
								FS_eventText = "HIGH TEMPERATURE FAULT => "+String.Format(_Nfi,"{0:0.0}",EventLog.eventParameter_array[lv_indexA]/10.0)+" °C";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.TemperatureHighWarning:
								FS_eventText = "HIGH TEMPERATURE WARNING => "+String.Format(_Nfi,"{0:0.0}",EventLog.eventParameter_array[lv_indexA]/10.0)+" °C";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.TemperatureLowError:
								FS_eventText = "LOW TEMPERATURE FAULT => "+String.Format(_Nfi,"{0:0.0}",EventLog.eventParameter_array[lv_indexA]/10.0)+" °C";
								break;
							case Allevex_Piq_St_DeviceData.LogEventType.TemperatureLowWarning:
								FS_eventText = "LOW TEMPERATURE WARNING => "+String.Format(_Nfi,"{0:0.0}",EventLog.eventParameter_array[lv_indexA]/10.0)+" °C";
								break;
						}
						
						// The values are added in column order: timestamp, code, level, text. A
						// change to the grid's column layout has to keep this order.
						dataGridView_eventLog.Rows.Add(new Object[] {FS_ts, FS_eventCode, FS_eventLevel, FS_eventText});
					}
					dataGridView_eventLog.Enabled = true;
					// Clearing the selection and the current cell after the rebuild leaves no row
					// highlighted, even though Rows.Add may have set a current cell.
					dataGridView_eventLog.ClearSelection();
					dataGridView_eventLog.CurrentCell = null;

					// These four buttons are decided only here, inside the accepted-log block, and
					// all require the speed to read exactly 0; ConfigureDevice also needs the
					// programmable flag. If service data is fresh but the log is rejected, they
					// keep their previous state. If service data is stale, the next block disables
					// them again.
					button_ConfigureDevice.Enabled = (ServiceData.encoder_programmableUnit == true) && (ServiceData.encoder_circularSpeed_hrpm == 0);
					button_UploadFirmware.Enabled = (ServiceData.encoder_circularSpeed_hrpm == 0);
					button_UploadConfiguration.Enabled = (ServiceData.encoder_circularSpeed_hrpm == 0);
					button_resetToFactoryDefaults.Enabled = (ServiceData.encoder_circularSpeed_hrpm == 0);
				}
			}
			// This block runs whenever the device is not connected or the service data is not
			// fresh. It puts every data field back to "-" and disabled, so no value from an
			// earlier read stays on screen.
			if(UpdateServiceData == false) // Device-Data has NOT been read in last second ?
			{
				// #####################
				// Device Characteristics
				// #####################
				label_DeviceCharasteristics_ModelNumber.Text        = "-";
				label_DeviceCharasteristics_ModelNumber.Enabled     = false;
				label_DeviceCharasteristics_OrderNumber.Text        = "-";
				label_DeviceCharasteristics_OrderNumber.Enabled     = false;
				label_DeviceCharasteristics_DateCode.Text           = "-";
				label_DeviceCharasteristics_DateCode.Enabled        = false;
				label_DeviceCharasteristics_ModelAttributes.Text    = "-";
				label_DeviceCharasteristics_ModelAttributes.Enabled = false;
				// #####################
				// Firmware Characteristics
				// #####################
				label_FirmwareCharasteristics_Charasteristics_Version.Text    = "-";
				label_FirmwareCharasteristics_Charasteristics_Version.Enabled = false;
				label_FirmwareCharasteristics_Charasteristics_BuildTime.Text  = "-";
				label_FirmwareCharasteristics_Charasteristics_BuildTime.Enabled= false;
				label_FirmwareCharasteristics_Checksum.Text                   = "-";
				label_FirmwareCharasteristics_Checksum.Enabled                = false;
				// #####################
				// Device Life Cycle Data
				// #####################
				label_LifeCycleData_TotalOperatingTime.Text            = "-";
				label_LifeCycleData_TotalOperatingTime.Enabled         = false;
				label_LifeCycleData_TotalcircularDistance.Text         = "-";
				label_LifeCycleData_TotalcircularDistance.Enabled      = false;
				label_LifeCycleData_NrOfSystemBoots.Text               = "-";
				label_LifeCycleData_NrOfSystemBoots.Enabled            = false;
				label_LifeCycleData_NrOfElectronicFaults.Text          = "-";
				label_LifeCycleData_NrOfElectronicFaults.Enabled       = false;
				label_LifeCycleData_NrOfTemperatureFaults.Text         = "-";
				label_LifeCycleData_NrOfTemperatureFaults.Enabled      = false;
				label_LifeCycleData_NrOfCableFaults.Text               = "-";
				label_LifeCycleData_NrOfCableFaults.Enabled            = false;
				label_LifeCycleData_NrOfCouplingSlipFaults.Text        = "-";
				label_LifeCycleData_NrOfCouplingSlipFaults.Enabled     = false;
				// #####################
				// System Data
				// #####################
				label_SystemData_LocalTime.Text                        = "-";
				label_SystemData_LocalTime.Enabled                     = false;
				label_SystemData_CurrentTemperature.Text               = "-";
				label_SystemData_CurrentTemperature.Enabled            = false;
				// #####################
				// Position Data
				// #####################
				label_PositionData_PulseCount.Text                     = "-";
				label_PositionData_PulseCount.Enabled                  = false;
				label_PositionData_PositionStatus.Text                 = "-";
				label_PositionData_PositionStatus.Enabled              = false;
				label_PositionData_circularSpeed.Text                  = "-";
				label_PositionData_circularSpeed.Enabled               = false;
				// #####################
				// Digital Annunciators
				// #####################
				label_ElectronicFaultAnnunciator.Text                  = "-";
				label_ElectronicFaultAnnunciator.Enabled               = false;
				// The annunciators return to the standard system control colors rather than the
				// inactive palette, which marks them as having no data instead of an inactive
				// status.
				label_ElectronicFaultAnnunciator.BackColor             = System.Drawing.SystemColors.Control;
				label_ElectronicFaultAnnunciator.ForeColor             = System.Drawing.SystemColors.ControlText;
				label_CouplingSlipAnnunciator.Text                     = "-";
				label_CouplingSlipAnnunciator.Enabled                  = false;
				label_CouplingSlipAnnunciator.BackColor                = System.Drawing.SystemColors.Control;
				label_CouplingSlipAnnunciator.ForeColor                = System.Drawing.SystemColors.ControlText;
				label_CableFaultAnnunciator.Text                       = "-";
				label_CableFaultAnnunciator.Enabled                    = false;
				label_CableFaultAnnunciator.BackColor                  = System.Drawing.SystemColors.Control;
				label_CableFaultAnnunciator.ForeColor                  = System.Drawing.SystemColors.ControlText;
				label_TemperatureFaultAnnunciator.Text                 = "-";
				label_TemperatureFaultAnnunciator.Enabled              = false;
				label_TemperatureFaultAnnunciator.BackColor            = System.Drawing.SystemColors.Control;
				label_TemperatureFaultAnnunciator.ForeColor            = System.Drawing.SystemColors.ControlText;
				// #####################
				// Programmable Signal Characteristics
				// #####################
				label_PulsesPerRevolution.Enabled                   = false;
				label_PulsesPerRevolution.Text                      = "-";
				// The signal pictures are only disabled; their last images are not cleared.
				pictureBox_ZPolarity.Enabled                        = false;
				pictureBox_ZIndex.Enabled                           = false;
				pictureBox_ZGating.Enabled                          = false;
				pictureBox_Phasing.Enabled                          = false;
				pictureBox_OutputVoltage.Enabled                    = false;
				comboBox_OutputType.Enabled                         = false;
				// Unlike the data path, this reset is not held back while the drop-down is open,
				// so it clears the selection immediately.
				comboBox_OutputType.SelectedIndex                   =-1;
				// These four disables override anything the event-log block set in the same call,
				// so device actions stay off while service data is stale.
				button_ConfigureDevice.Enabled                      = false;
				button_UploadFirmware.Enabled                       = false;
				button_UploadConfiguration.Enabled                  = false;
				button_resetToFactoryDefaults.Enabled               = false;
				// #####################
				// Electronic-Faults-Monitor
				// #####################
				label_ElectronicFaultMonitoring.Text               = "-";
				label_ElectronicFaultMonitoring.Enabled            = false;
				label_ElectronicFaultMonitoring.BackColor          = System.Drawing.SystemColors.Control;
				label_ElectronicFaultMonitoring.ForeColor          = System.Drawing.SystemColors.ControlText;
				dataGridView_ElectronicFaultMonitoring.GridColor   = System.Drawing.Color.LightSlateGray;
				// Each row is painted in system colors, its status cell is set to "-" and column 3
				// is set to 2, the no-data value. The token cell in column 0 is not touched, so
				// the data path can still parse it later. The cable, coupling-slip and temperature
				// grids below are reset the same way.
				for(int lv_indexA=0; lv_indexA < dataGridView_ElectronicFaultMonitoring.RowCount; lv_indexA++)
				{
					dataGridView_ElectronicFaultMonitoring[0,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_ElectronicFaultMonitoring[0,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_ElectronicFaultMonitoring[1,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_ElectronicFaultMonitoring[1,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_ElectronicFaultMonitoring[2,lv_indexA].Value           = "-";
					dataGridView_ElectronicFaultMonitoring[3,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_ElectronicFaultMonitoring[3,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_ElectronicFaultMonitoring[3,lv_indexA].Value           = 2;
				}
				dataGridView_ElectronicFaultMonitoring.Enabled = false;
				// The selection is cleared after the reset so no row stays highlighted while the
				// grid is disabled.
				dataGridView_ElectronicFaultMonitoring.ClearSelection();
				// #####################
				// Cable-Faults-Monitor
				// #####################
				label_CableFaultMonitoring.Text               = "-";
				label_CableFaultMonitoring.Enabled            = false;
				label_CableFaultMonitoring.BackColor          = System.Drawing.SystemColors.Control;
				label_CableFaultMonitoring.ForeColor          = System.Drawing.SystemColors.ControlText;
				dataGridView_CableFaultMonitoring.GridColor   = System.Drawing.Color.LightSlateGray;
				for(int lv_indexA=0; lv_indexA < dataGridView_CableFaultMonitoring.RowCount; lv_indexA++)
				{
					dataGridView_CableFaultMonitoring[0,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CableFaultMonitoring[0,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CableFaultMonitoring[1,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CableFaultMonitoring[1,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CableFaultMonitoring[2,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CableFaultMonitoring[2,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CableFaultMonitoring[2,lv_indexA].Value           = "-";
					dataGridView_CableFaultMonitoring[3,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CableFaultMonitoring[3,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CableFaultMonitoring[3,lv_indexA].Value           = 2;
				}
				dataGridView_CableFaultMonitoring.Enabled = false;
				dataGridView_CableFaultMonitoring.ClearSelection();
				// #####################
				// Coupling-Slip-Faults-Monitor
				// #####################
				label_CouplingSlipFaultMonitoring.Text         = "-";
				label_CouplingSlipFaultMonitoring.Enabled      = false;
				label_CouplingSlipFaultMonitoring.BackColor    = System.Drawing.SystemColors.Control;
				label_CouplingSlipFaultMonitoring.ForeColor    = System.Drawing.SystemColors.ControlText;
				dataGridView_CouplingSlipFaultMonitoring.GridColor = System.Drawing.Color.LightSlateGray;
				for(int lv_indexA=0; lv_indexA < dataGridView_CouplingSlipFaultMonitoring.RowCount; lv_indexA++)
				{
					dataGridView_CouplingSlipFaultMonitoring[0,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CouplingSlipFaultMonitoring[0,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CouplingSlipFaultMonitoring[1,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CouplingSlipFaultMonitoring[1,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CouplingSlipFaultMonitoring[2,lv_indexA].Value           = "-";
					dataGridView_CouplingSlipFaultMonitoring[3,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_CouplingSlipFaultMonitoring[3,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_CouplingSlipFaultMonitoring[3,lv_indexA].Value           = 2;
				}
				dataGridView_CouplingSlipFaultMonitoring.Enabled = false;
				dataGridView_CouplingSlipFaultMonitoring.ClearSelection();

				// #####################
				// Temperature-Faults-Monitor
				// #####################
				label_TemperatureFaultMonitoring.Text               = "-";
				label_TemperatureFaultMonitoring.Enabled            = false;
				label_TemperatureFaultMonitoring.BackColor          = System.Drawing.SystemColors.Control;
				label_TemperatureFaultMonitoring.ForeColor          = System.Drawing.SystemColors.ControlText;
				dataGridView_TemperatureFaultMonitoring.GridColor   = System.Drawing.Color.LightSlateGray;
				for(int lv_indexA=0; lv_indexA < dataGridView_TemperatureFaultMonitoring.RowCount; lv_indexA++)
				{
					dataGridView_TemperatureFaultMonitoring[0,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_TemperatureFaultMonitoring[0,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_TemperatureFaultMonitoring[1,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_TemperatureFaultMonitoring[1,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_TemperatureFaultMonitoring[2,lv_indexA].Value           = "-";
					dataGridView_TemperatureFaultMonitoring[3,lv_indexA].Style.BackColor = System.Drawing.SystemColors.Control;
					dataGridView_TemperatureFaultMonitoring[3,lv_indexA].Style.ForeColor = System.Drawing.SystemColors.ControlText;
					dataGridView_TemperatureFaultMonitoring[3,lv_indexA].Value           = 2;
				}
				dataGridView_TemperatureFaultMonitoring.Enabled = false;
				dataGridView_TemperatureFaultMonitoring.ClearSelection();
			}
			// When the log was not accepted, or the device is not connected, the grid is emptied
			// rather than left showing old events.
			if(UpdateEventLog == false) // Event-Log has NOT been read in last two seconds ?
			{
				dataGridView_eventLog.Rows.Clear();
			}
			//////////////////////
			// Notifications Box
			//////////////////////
			List<string>        TT_notifications;

			TT_notifications = BelvoTec_Application._Notifications.GetNotifications();

			string              FS_notifications;
			FS_notifications = "";
			// Messages are joined with CRLF and no separator after the last one. For example,
			// ["A", "B"] gives "A\r\nB", and an empty list gives an empty string.
			for(int lv_indexC=0; lv_indexC < TT_notifications.Count(); lv_indexC++)
			{
				if(FS_notifications.Length > 0)
				{
					FS_notifications += "\r\n";
				}
				FS_notifications += TT_notifications[lv_indexC];
			}
			// The box is rewritten only when the joined text differs from what it already shows.
			// That avoids moving the caret and scrolling on every call; after a change, the caret
			// is moved to the end and scrolled into view so the newest message is visible.
			if(textBoxNotifications.Text != FS_notifications)
			{
				textBoxNotifications.Text = FS_notifications;
				textBoxNotifications.SelectionStart = textBoxNotifications.Text.Length;
				textBoxNotifications.ScrollToCaret();
			}
		}
	}
}
