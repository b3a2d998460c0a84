using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace BelvoTec.Tests
{
    /// <summary>
    /// The parts that need no serial link: the report, the notifications and the event log store.
    /// </summary>
    public class Allevex_Piq_St_PartsTests
    {
        /// <summary>
        /// Reads the report back as a spreadsheet and maps each row's first cell to its second.
        /// </summary>
        public static Dictionary<string, string> ReadReport(string reportFile)
        {
            XmlDocument document = new XmlDocument();
            document.Load(reportFile);
            XmlNamespaceManager ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            Dictionary<string, string> cells = new Dictionary<string, string>();
            foreach (XmlNode row in document.SelectNodes("//ss:Row", ns))
            {
                XmlNodeList data = row.SelectNodes("ss:Cell/ss:Data", ns);
                if (data.Count >= 2)
                {
                    cells[data[0].InnerText] = data[1].InnerText;
                }
            }
            return cells;
        }

        [Fact]
        public void Report_HoldsValuesComputedFromTheData()
        {
            Allevex_Piq_St_DeviceData.ServiceData serviceData = new Allevex_Piq_St_DeviceData.ServiceData();
            // A quarter turn past three turns at 1000 PPR is pulse 250 within the turn.
            serviceData.encoder_position_12x20 = (3u << 20) | 0x40000;
            serviceData.encoder_pulsesPerRevolution = 1000;
            serviceData.lifeCycle_operatingTime_sec = 90061;
            serviceData.system_temperature_tc = -55;
            serviceData.system_errorCode = 1u << 1;
            serviceData.system_recoveryCode = 1u << 16;
            serviceData.system_warningDisabledMask = 1u;
            serviceData.encoder_zGating = Allevex_Piq_St_DeviceData.ZGating.ZatB_1;
            Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration = new Allevex_Piq_St_DeviceData.DeviceConfiguration { deviceConfiguration = "0AFF" };
            Allevex_Piq_St_DeviceData.EventLog eventLog = new Allevex_Piq_St_DeviceData.EventLog
            {
                updateCounter = 57, nrOfEvents = 1, timeStamp_sec_array = new uint[] { 3661 },
                eventType_array = new[] { Allevex_Piq_St_DeviceData.LogEventType.TemperatureHighWarning },
                eventLevel_array = new[] { Allevex_Piq_St_DeviceData.LogEventLevel.Warning }, eventParameter_array = new uint[] { 712 }
            };
            string reportFile = Path.GetTempFileName();

            new Allevex_Piq_St_ReportCreator().CreateReport(reportFile, serviceData, deviceConfiguration, eventLog);

            Dictionary<string, string> report = ReadReport(reportFile);
            File.Delete(reportFile);
            Assert.Equal("250", report["Pulse Count"]);
            Assert.Equal("1:01:01:01", report["Total Operating Time"]);
            // Read back by a reader that follows the declared encoding, "°C" stays intact.
            Assert.Equal("-5.5 °C", report["Current Temperature"]);
            Assert.Equal("ERROR", report["E1 LOW VOLTAGE"]);
            Assert.Equal("OK", report["E0 FATAL ENCODER ERROR"]);
            Assert.Equal("RECOVERED", report["E16 CABLE FAULT A+ DETECTED"]);
            Assert.Equal("DISABLED", report["W0 LED CURRENT LOW"]);
            Assert.Equal("180°", report["Index"]);
            Assert.Equal("[0AFF]", report["Configuration Code"]);
            Assert.Equal("0:01:01:01", report["57"]);
        }

        [Fact]
        public void Notifications_KeepTheLast100_AndAppendNeedsAnEntry_AndAreHandedOutAsACopy()
        {
            Allevex_Piq_St_Notifications notifications = new Allevex_Piq_St_Notifications();

            notifications.AppendNotification("dropped");
            Assert.Empty(notifications.GetNotifications());

            for (int i = 0; i < 105; i++)
            {
                notifications.SetNotification("entry " + i);
            }
            notifications.AppendNotification(" succeeded");

            List<string> entries = notifications.GetNotifications();
            // What was handed out stays as it was while other threads go on adding.
            notifications.SetNotification("entry 105");
            Assert.Equal(100, entries.Count);
            Assert.EndsWith(" entry 5", entries[0]);
            Assert.EndsWith(" entry 104 succeeded", entries[99]);
        }

        [Fact]
        public void SetEventLog_RefusesArraysThatDoNotMatchTheCount_AndLeavesAHandedOutLogAsItWas()
        {
            Allevex_Piq_St_DeviceData deviceData = new Allevex_Piq_St_DeviceData();

            deviceData.SetEventLog(9, 2, new uint[] { 1, 2 }, new Allevex_Piq_St_DeviceData.LogEventType[2], new Allevex_Piq_St_DeviceData.LogEventLevel[1], new uint[2]);

            Allevex_Piq_St_DeviceData.EventLog eventLog = null;
            // Nothing was stored, so the log still carries stamp 0 and reads as old.
            Assert.True(deviceData.GetEventLog(ref eventLog) > 1000);
            Assert.Equal(0, eventLog.nrOfEvents);
            Assert.Equal(0u, eventLog.updateCounter);

            // A log handed out stays as it was when the next one is stored.
            deviceData.SetEventLog(10, 1, new uint[] { 1 }, new Allevex_Piq_St_DeviceData.LogEventType[1], new Allevex_Piq_St_DeviceData.LogEventLevel[1], new uint[1]);
            Assert.Equal(0, eventLog.nrOfEvents);
            Assert.Equal(0u, eventLog.updateCounter);
        }
    }
}
