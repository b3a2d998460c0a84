/*
 * Builds device frames byte by byte, taking sizes and field offsets from the program's private
 * nested message structs through Marshal, and feeds them to a receive path whose decoded messages
 * land in the application's shared device data. A frame is a 20-byte header with its own CRC, then
 * a body of identifier, a second word, the message padded to even length and a body CRC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Allevex_CsToolBox;
using Xunit;

namespace BelvoTec.Tests
{
    /// <summary>
    /// Frames built as the device sends them, with field offsets taken from the program's own
    /// message structs.
    /// </summary>
    static class Allevex_Piq_St_TestFrames
    {
        /// <summary>
        /// Looks up a non-public nested type of the device I/O class by name; a misspelt name
        /// yields null and the Marshal calls below throw.
        /// </summary>
        public static Type MessageStruct(string name)
        {
            return typeof(Allevex_Piq_St_DeviceIo).GetNestedType(name, BindingFlags.NonPublic);
        }

        /// <summary>
        /// A zeroed buffer of the struct's marshalled size, with extraLength bytes after it for the
        /// trailing variable part.
        /// </summary>
        public static byte[] Message(string structName, int extraLength = 0)
        {
            return new byte[Marshal.SizeOf(MessageStruct(structName)) + extraLength];
        }

        /// <summary>
        /// Writes a value at the field's marshalled offset in host byte order; strings go in as
        /// ASCII with no terminator added, and any other type is cast to uint, so a long throws.
        /// </summary>
        public static void Put(byte[] message, string structName, string field, object value)
        {
            int offset = (int)Marshal.OffsetOf(MessageStruct(structName), field);
            byte[] bytes = value is string ? Encoding.ASCII.GetBytes((string)value)
                         : value is ushort ? BitConverter.GetBytes((ushort)value)
                         : value is short ? BitConverter.GetBytes((short)value)
                         : value is int ? BitConverter.GetBytes((int)value)
                         : BitConverter.GetBytes((uint)value);
            Buffer.BlockCopy(bytes, 0, message, offset, bytes.Length);
        }

        /// <summary>Start block, message, pad byte to even length, then the body CRC.</summary>
        public static byte[] Body(ushort identifier, byte[] message)
        {
            // Body size is 4 + message rounded up to even + 2: a 5-byte message gives 4 + 6 + 2 =
            // 12 bytes; the zero pad byte is inside the CRC's range.
            byte[] body = new byte[4 + ((message.Length + 1) & ~1) + 2];
            BitConverter.GetBytes(identifier).CopyTo(body, 0);
            BitConverter.GetBytes((ushort)1).CopyTo(body, 2);
            message.CopyTo(body, 4);
            BitConverter.GetBytes(Allevex_Ctb_LibCrc.Calc_Crc16(ref body, (uint)(body.Length - 2))).CopyTo(body, body.Length - 2);
            return body;
        }

        public static byte[] Frame(byte[] body)
        {
            byte[] frame = new byte[20 + body.Length];
            frame[0] = 0x5A; frame[1] = 0xA5; frame[2] = 0x5A; frame[3] = 0xA5;
            // The words at offsets 4, 6 and 8 are 20 (this header's size), 1 and the body length;
            // bytes 10 to 17 stay zero.
            BitConverter.GetBytes((ushort)20).CopyTo(frame, 4);
            BitConverter.GetBytes((ushort)1).CopyTo(frame, 6);
            BitConverter.GetBytes((ushort)body.Length).CopyTo(frame, 8);
            // The header CRC covers bytes 0 to 17 and is computed before the body is copied in, so
            // it depends on the header alone.
            BitConverter.GetBytes(Allevex_Ctb_LibCrc.Calc_Crc16(ref frame, 18)).CopyTo(frame, 18);
            body.CopyTo(frame, 20);
            return frame;
        }

        /// <summary>Message 15 carrying the given configuration bytes.</summary>
        public static byte[] ConfigurationFrame(params byte[] configuration)
        {
            byte[] message = Message("TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION", configuration.Length);
            Put(message, "TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION", "length", (ushort)configuration.Length);
            configuration.CopyTo(message, message.Length - configuration.Length);
            return Frame(Body(15, message));
        }

        /// <summary>
        /// Reads back the stored configuration as text; the assertions show received bytes 0A FF 10
        /// turning into "0AFF10".
        /// </summary>
        public static string Configuration()
        {
            Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration = new Allevex_Piq_St_DeviceData.DeviceConfiguration();
            BelvoTec_Application._DeviceData.GetDeviceConfiguration(ref deviceConfiguration);
            return deviceConfiguration.deviceConfiguration;
        }
    }

    /// <summary>
    /// The receive path, fed through ReceiveDataFromDevice of an instance of its own, lands its
    /// messages in BelvoTec_Application._DeviceData.
    /// </summary>
    [Collection("Application")]
    public class Allevex_Piq_St_ReceivePathTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so each test gets a receive path
        /// with no half-read frame left over.
        /// </summary>
        private readonly Allevex_Piq_St_DeviceIo _DeviceIo = new Allevex_Piq_St_DeviceIo();

        private void Receive(byte[] data)
        {
            _DeviceIo.ReceiveDataFromDevice(ref data, (uint)data.Length);
        }

        [Fact]
        public void Messages_1_4_14_15_16_LandInDeviceData()
        {
            const string I = "TS_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION", E = "TS_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA", S = "TS_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA", L = "TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG";
            byte[] information = Allevex_Piq_St_TestFrames.Message(I);
            // The embedded NUL must end the name: the assertion expects "RX-TEST" without the
            // tail.
            Allevex_Piq_St_TestFrames.Put(information, I, "deviceName", "RX-TEST\0TAIL");
            Allevex_Piq_St_TestFrames.Put(information, I, "firmwareChecksumStored", (ushort)0xBEEF);
            byte[] encoder = Allevex_Piq_St_TestFrames.Message(E);
            Allevex_Piq_St_TestFrames.Put(encoder, E, "pulsesPerRevolution", 4321u);
            Allevex_Piq_St_TestFrames.Put(encoder, E, "circularSpeed_hrpm", -150);
            byte[] service = Allevex_Piq_St_TestFrames.Message(S);
            Allevex_Piq_St_TestFrames.Put(service, S, "device_orderNumber", "ORDER-RX");
            Allevex_Piq_St_TestFrames.Put(service, S, "system_temperature_tc", (short)-55);
            Allevex_Piq_St_TestFrames.Put(service, S, "system_warningCode", 0x01000000u);
            Allevex_Piq_St_TestFrames.Put(service, S, "system_alarmSignalState", (ushort)3);
            // Entries are 16 bytes apart here, wider than the 12-byte entry struct.
            byte[] log = Allevex_Piq_St_TestFrames.Message(L, 2 * 16);
            Allevex_Piq_St_TestFrames.Put(log, L, "updateCounter", 77u);
            Allevex_Piq_St_TestFrames.Put(log, L, "nrOfEvents", (ushort)2);
            Allevex_Piq_St_TestFrames.Put(log, L, "sizeOfEvent", (ushort)16);
            // entries is the offset where the extra bytes start; the first entry sets only its
            // time stamp, the second only the words at +4 and +6.
            int entries = log.Length - 2 * 16;
            BitConverter.GetBytes(3661u).CopyTo(log, entries);
            BitConverter.GetBytes((ushort)61).CopyTo(log, entries + 16 + 4);
            BitConverter.GetBytes((ushort)2).CopyTo(log, entries + 16 + 6);

            // All five frames arrive in one call, so the parser must walk several frames in one
            // buffer.
            Receive(Allevex_Piq_St_TestFrames.Frame(Allevex_Piq_St_TestFrames.Body(1, information))
                    .Concat(Allevex_Piq_St_TestFrames.Frame(Allevex_Piq_St_TestFrames.Body(4, encoder)))
                    .Concat(Allevex_Piq_St_TestFrames.Frame(Allevex_Piq_St_TestFrames.Body(14, service)))
                    .Concat(Allevex_Piq_St_TestFrames.ConfigurationFrame(0x0A, 0xFF, 0x10))
                    .Concat(Allevex_Piq_St_TestFrames.Frame(Allevex_Piq_St_TestFrames.Body(16, log))).ToArray());

            Allevex_Piq_St_DeviceData.DeviceInformation deviceInformation = null;
            // A value under 1000 shows the information was just stored; an untouched slot reads
            // above 1000.
            Assert.True(BelvoTec_Application._DeviceData.GetDeviceInformation(ref deviceInformation) < 1000);
            Assert.Equal("RX-TEST", deviceInformation.deviceName);
            Assert.Equal(0xBEEFu, deviceInformation.firmwareChecksumStored);
            Allevex_Piq_St_DeviceData.EncoderData encoderData = null;
            BelvoTec_Application._DeviceData.GetEncoderData(ref encoderData);
            Assert.Equal(4321u, encoderData.pulsesPerRevolution);
            Assert.Equal(-150, encoderData.circularSpeed_hrpm);
            Allevex_Piq_St_DeviceData.ServiceData serviceData = null;
            BelvoTec_Application._DeviceData.GetServiceData(ref serviceData);
            Assert.Equal("ORDER-RX", serviceData.device_orderNumber);
            Assert.Equal(-55, serviceData.system_temperature_tc);
            Assert.Equal(0x01000000u, serviceData.system_warningCode);
            Assert.Equal(Allevex_Piq_St_DeviceData.SignalStates.Failure, serviceData.system_alarmSignalState);
            Assert.Equal("0AFF10", Allevex_Piq_St_TestFrames.Configuration());
            Allevex_Piq_St_DeviceData.EventLog eventLog = null;
            BelvoTec_Application._DeviceData.GetEventLog(ref eventLog);
            Assert.Equal(77u, eventLog.updateCounter);
            // The second stamp is 0 and the second type and level are found, so entries are read
            // at the 16-byte stride given in sizeOfEvent, not the struct size.
            Assert.Equal(new uint[] { 3661, 0 }, eventLog.timeStamp_sec_array);
            Assert.Equal(Allevex_Piq_St_DeviceData.LogEventType.CableFaultA, eventLog.eventType_array[1]);
            Assert.Equal(Allevex_Piq_St_DeviceData.LogEventLevel.Error, eventLog.eventLevel_array[1]);
        }

        [Fact]
        public void FrameSplitOverCalls_AfterGarbage_IsReassembled()
        {
            // Garbage holds a false start: two sync bytes, then a wrong third byte.
            byte[] stream = new byte[] { 0x00, 0x5A, 0xA5, 0x00, 0x13 }.Concat(Allevex_Piq_St_TestFrames.ConfigurationFrame(0x12, 0x34)).ToArray();

            // Feeds the stream in 7-byte slices, so the frame header and body are cut across
            // calls; the last slice may be shorter.
            for (int i = 0; i < stream.Length; i += 7)
            {
                Receive(stream.Skip(i).Take(7).ToArray());
            }

            Assert.Equal("1234", Allevex_Piq_St_TestFrames.Configuration());
        }

        [Theory]
        [InlineData("header crc")]
        [InlineData("body crc")]
        [InlineData("body too short")]
        [InlineData("unknown identifier")]
        public void RejectedFrame_IsDropped_AndTheNextOneLands(string fault)
        {
            // A valid frame first sets the configuration to "01" as the baseline.
            Receive(Allevex_Piq_St_TestFrames.ConfigurationFrame(0x01));
            byte[] frame = Allevex_Piq_St_TestFrames.ConfigurationFrame(0x02);
            switch (fault)
            {
                // Flipping byte 19 spoils the second byte of the header CRC; flipping the last
                // byte spoils the body CRC.
                case "header crc": frame[19] ^= 0xFF; break;
                case "body crc": frame[frame.Length - 1] ^= 0xFF; break;
                // The length field claims more configuration bytes than the body holds.
                case "body too short": frame = Allevex_Piq_St_TestFrames.Frame(Allevex_Piq_St_TestFrames.Body(15, new byte[] { 0x40, 0x00, 0x00, 0x00 })); break;
                case "unknown identifier": frame = Allevex_Piq_St_TestFrames.Frame(Allevex_Piq_St_TestFrames.Body(99, new byte[38])); break;
            }

            Receive(frame);
            // The baseline is unchanged, so the faulty frame stored nothing.
            Assert.Equal("01", Allevex_Piq_St_TestFrames.Configuration());

            // A valid frame right after the rejected one still lands, so the parser is back in
            // step.
            Receive(Allevex_Piq_St_TestFrames.ConfigurationFrame(0x03));
            Assert.Equal("03", Allevex_Piq_St_TestFrames.Configuration());
        }
    }
}
