using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Allevex_CsToolBox;
using Xunit;

namespace BelvoTec.Tests
{
    /// <summary>
    /// The device requests, through BelvoTec_Application's parts as the window uses them, against
    /// the device stand-in over its pseudo-terminal.
    /// </summary>
    [Collection("Application")]
    public class Allevex_Piq_St_DeviceControlTests
    {
        private static Allevex_Piq_St_DeviceControl Control { get { return BelvoTec_Application._DeviceControl; } }

        /// <summary>Requests service data, as the window does, until a fresh one fits.</summary>
        private static Allevex_Piq_St_DeviceData.ServiceData ServiceData(Func<Allevex_Piq_St_DeviceData.ServiceData, bool> condition)
        {
            Allevex_Piq_St_DeviceData.ServiceData serviceData = null;
            Allevex_Piq_St_DeviceFixture.WaitFor(() =>
            {
                Control.QueryServiceData();
                Thread.Sleep(100);
                return BelvoTec_Application._DeviceData.GetServiceData(ref serviceData) < 1000 && condition(serviceData);
            });
            return serviceData;
        }

        private static Allevex_Piq_St_DeviceData.EventLog EventLog(Func<Allevex_Piq_St_DeviceData.EventLog, bool> condition)
        {
            Allevex_Piq_St_DeviceData.EventLog eventLog = null;
            Allevex_Piq_St_DeviceFixture.WaitFor(() =>
            {
                Control.QueryEventLog();
                Thread.Sleep(100);
                return BelvoTec_Application._DeviceData.GetEventLog(ref eventLog) < 1000 && condition(eventLog);
            });
            return eventLog;
        }

        private static Allevex_Piq_St_DeviceData.DeviceConfiguration DeviceConfiguration()
        {
            Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration = null;
            Control.QueryDeviceConfiguration();
            Allevex_Piq_St_DeviceFixture.WaitFor(() => BelvoTec_Application._DeviceData.GetDeviceConfiguration(ref deviceConfiguration) < 200
                                                        && deviceConfiguration.deviceConfiguration.Length == 512);
            return deviceConfiguration;
        }

        [Fact]
        public void Connect_BringsServiceDataWithTheDeviceValues()
        {
            Allevex_Piq_St_DeviceData.ServiceData serviceData = ServiceData(s => s.device_modelNumber == "PIQ-1000-HD");

            Assert.Equal("PIQ-FW-0100", serviceData.firmware_partNumber);
            Assert.True(serviceData.encoder_programmableUnit);
            Assert.Equal(235, serviceData.system_temperature_tc);
            Assert.Equal(Allevex_Piq_St_DeviceData.LedStates.Recovered, serviceData.system_electronicFaultLedState);
            Assert.Equal(Allevex_Piq_St_DeviceData.LedStates.Operational, serviceData.system_temperatureFaultLedState);
        }

        [Fact]
        public void ConfigurationCommands_ChangeWhatTheNextServiceDataShows()
        {
            Control.SetPulsesPerRevolution(2048);
            Control.SetPhasing(Allevex_Piq_St_DeviceData.Phasing.BleadingA);
            Control.SetZGating(Allevex_Piq_St_DeviceData.ZGating.ZatA);
            Control.SetZPolarity(Allevex_Piq_St_DeviceData.ZPolarity.InvertedActiveLow);
            Control.SetOutputVoltage(Allevex_Piq_St_DeviceData.OutputVoltage.Htl);
            Control.SetOutputType(Allevex_Piq_St_DeviceData.OutputType.SingleEnded);
            Control.PresetZIndexLocation();

            Allevex_Piq_St_DeviceData.ServiceData serviceData = ServiceData(s => s.encoder_pulsesPerRevolution == 2048
                && s.encoder_phasing == Allevex_Piq_St_DeviceData.Phasing.BleadingA
                && s.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatA
                && s.encoder_zPolarity == Allevex_Piq_St_DeviceData.ZPolarity.InvertedActiveLow
                && s.encoder_outputVoltage == Allevex_Piq_St_DeviceData.OutputVoltage.Htl
                && s.encoder_outputType == Allevex_Piq_St_DeviceData.OutputType.SingleEnded);
            // The preset keeps the turns and zeroes the position within the turn.
            Assert.Equal(0u, serviceData.encoder_position_12x20 & 0xFFFFF);
            Assert.Equal(5u, serviceData.encoder_position_12x20 >> 20);
        }

        [Fact]
        public void ResetToFactoryDefaults_RestoresTheConfiguration()
        {
            Control.SetPulsesPerRevolution(4096);
            Control.SetOutputVoltage(Allevex_Piq_St_DeviceData.OutputVoltage.Htl);
            ServiceData(s => s.encoder_pulsesPerRevolution == 4096 && s.encoder_outputVoltage == Allevex_Piq_St_DeviceData.OutputVoltage.Htl);

            Control.ResetConfigurationToFactoryDefaults();

            ServiceData(s => s.encoder_pulsesPerRevolution == 1024 && s.encoder_outputVoltage == Allevex_Piq_St_DeviceData.OutputVoltage.Ttl
                             && s.encoder_phasing == Allevex_Piq_St_DeviceData.Phasing.AleadingB);
        }

        [Fact]
        public void ClearError_ClearsOnlyItsBits_AndTheDisabledMasksFollowTheMode()
        {
            ServiceData(s => (s.system_errorCode & (1u << 16)) != 0 && (s.system_recoveryCode & (1u << 1)) != 0);

            Control.ClearError(1u << 16);
            Control.AlterDisabledErrorMask(1u << 24, 1);
            Control.AlterDisabledWarningMask(1u << 0, 2);

            Allevex_Piq_St_DeviceData.ServiceData serviceData = ServiceData(s => (s.system_errorCode & (1u << 16)) == 0
                && (s.system_errorDisabledMask & (1u << 24)) != 0 && (s.system_warningDisabledMask & 1u) != 0);
            Assert.NotEqual(0u, serviceData.system_recoveryCode & (1u << 1));

            Control.AlterDisabledErrorMask(1u << 24, 0);
            Control.AlterDisabledWarningMask(1u << 0, 2);
            ServiceData(s => (s.system_errorDisabledMask & (1u << 24)) == 0 && (s.system_warningDisabledMask & 1u) == 0);
        }

        [Fact]
        public void EventLog_IsReadAndCleared()
        {
            Allevex_Piq_St_DeviceData.EventLog eventLog = EventLog(l => l.nrOfEvents > 0);
            Assert.Contains(Allevex_Piq_St_DeviceData.LogEventType.CableFaultA, eventLog.eventType_array);
            uint updateCounter = eventLog.updateCounter;

            Control.ClearEventLog();

            EventLog(l => l.nrOfEvents == 0 && l.updateCounter != updateCounter);
        }

        [Fact]
        public void Configuration_IsReadAs512HexDigits_AndWrittenBackChanged()
        {
            string configuration = DeviceConfiguration().deviceConfiguration;
            int offset = 2 * (int)Marshal.OffsetOf(typeof(Allevex_Piq_St_DeviceData.TS_PIQ_DEVICE_CONFIGURATION), "pulsesPerRevolution");
            // 1000 pulses per revolution, little-endian.
            string changed = configuration.Substring(0, offset) + "E8030000" + configuration.Substring(offset + 8);

            Control.SetDeviceConfiguration(0x55534552u, changed);

            ServiceData(s => s.encoder_pulsesPerRevolution == 1000);
        }

        [Fact]
        public void FirmwareUpload_SetsTheChecksum_AndAnUnreadableFileIsReported()
        {
            byte[] firmware = new byte[1000];
            new Random(7).NextBytes(firmware);
            string firmwareFile = Path.GetTempFileName();
            File.WriteAllBytes(firmwareFile, firmware);
            ushort checksum = Allevex_Ctb_LibCrc.Calc_Crc16(ref firmware, (uint)firmware.Length);

            Control.UploadFirmware(firmwareFile);

            ServiceData(s => s.firmware_checksumCurrent == checksum && s.firmware_checksumStored == checksum);
            File.Delete(firmwareFile);

            Control.UploadFirmware(firmwareFile);
            Allevex_Piq_St_DeviceFixture.WaitFor(() => BelvoTec_Application._Notifications.GetNotifications().Last().EndsWith("failed (Could not read firmware file " + firmwareFile + ")"));
        }

        [Fact]
        public void DeviceInformationAndEncoderData_Arrive()
        {
            Allevex_Piq_St_DeviceData.DeviceInformation deviceInformation = null;
            Allevex_Piq_St_DeviceData.EncoderData encoderData = null;
            Allevex_Piq_St_DeviceData.ServiceData serviceData = ServiceData(s => true);

            Control.QueryDeviceInformation();
            Control.QueryEncoderData();

            Allevex_Piq_St_DeviceFixture.WaitFor(() => BelvoTec_Application._DeviceData.GetDeviceInformation(ref deviceInformation) < 1000 && deviceInformation.deviceName == "PulseIQ Encoder"
                                                        && BelvoTec_Application._DeviceData.GetEncoderData(ref encoderData) < 1000);
            Assert.Equal(serviceData.device_modelNumber, deviceInformation.modelNumber);
            Assert.Equal(serviceData.firmware_checksumStored, deviceInformation.firmwareChecksumStored);
            Assert.Equal(serviceData.encoder_pulsesPerRevolution, encoderData.pulsesPerRevolution);
            Assert.Equal(serviceData.system_errorCode, encoderData.errorCode);
        }

        [Fact]
        public void ResetRecordedData_ZeroesTheLifeCycleData()
        {
            ServiceData(s => s.lifeCycle_circularDistance_rot != 0 || s.lifeCycle_nrOfCableFaults != 0);

            Control.ResetRecordedData();

            ServiceData(s => s.lifeCycle_circularDistance_rot == 0 && s.lifeCycle_nrOfSystemBoots == 0 && s.lifeCycle_nrOfCableFaults == 0
                             && s.lifeCycle_operatingTime_sec < 60);
        }

        [Fact]
        public void Reboot_CountsABoot_AndLogsTheStartup()
        {
            ushort boots = ServiceData(s => true).lifeCycle_nrOfSystemBoots;
            uint updateCounter = EventLog(l => true).updateCounter;

            Control.RebootDevice();

            ServiceData(s => s.lifeCycle_nrOfSystemBoots == boots + 1 && s.system_localTime_Ms < 5000);
            Allevex_Piq_St_DeviceData.EventLog eventLog = EventLog(l => l.updateCounter == updateCounter + 1);
            Assert.Equal(Allevex_Piq_St_DeviceData.LogEventType.SystemStartup, eventLog.eventType_array.Last());
        }

        [Fact]
        public void Report_IsWrittenFromLiveData()
        {
            Allevex_Piq_St_DeviceData.ServiceData serviceData = ServiceData(s => s.device_modelNumber == "PIQ-1000-HD");
            Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration = DeviceConfiguration();
            Allevex_Piq_St_DeviceData.EventLog eventLog = EventLog(l => true);
            string reportFile = Path.GetTempFileName();

            new Allevex_Piq_St_ReportCreator().CreateReport(reportFile, serviceData, deviceConfiguration, eventLog);

            Dictionary<string, string> report = Allevex_Piq_St_PartsTests.ReadReport(reportFile);
            File.Delete(reportFile);
            Assert.Equal("PIQ-1000-HD", report["Model Number"]);
            Assert.Equal("[" + deviceConfiguration.deviceConfiguration + "]", report["Configuration Code"]);
            Assert.Equal("+23.5 °C", report["Current Temperature"]);
        }

        [Fact]
        public void Request_ToADeviceThatWentAway_IsReportedAsFailed()
        {
            const string portName = "/dev/ttyUSB_PIQ_LOST";
            System.Diagnostics.Process device = Allevex_Piq_St_DeviceFixture.StartDevice(portName);
            Allevex_Piq_St_DeviceIo deviceIo = new Allevex_Piq_St_DeviceIo();
            Assert.Null(deviceIo.Open(portName));
            device.Kill();
            device.WaitForExit();

            Assert.Equal("Could not write to serial port " + portName, deviceIo.IssueCommonRequest(DeviceIoCommonRequest.QueryServiceData));
            Assert.False(deviceIo.IsOpen());
            deviceIo.Close();
            File.Delete(portName);
        }

        [Fact]
        public void Disconnect_ClosesThePort_AndReportsIt()
        {
            Control.DisconnectDevice();

            Allevex_Piq_St_DeviceFixture.WaitFor(() => Control.GetControlState() == DeviceControlState.Disconnected);
            Assert.False(BelvoTec_Application._DeviceIo.IsOpen());
            List<string> notifications = BelvoTec_Application._Notifications.GetNotifications();
            Assert.EndsWith("Disconnecting device ... succeeded", notifications[notifications.Count - 2]);
            Assert.EndsWith("Device disconnected", notifications.Last());

            Control.ConnectDevice(Allevex_Piq_St_DeviceFixture.PortName);
            Allevex_Piq_St_DeviceFixture.WaitFor(() => Control.GetControlState() == DeviceControlState.Connected);
        }
    }
}
