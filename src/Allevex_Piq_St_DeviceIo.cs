/*
 * Frames host requests for a serial-attached device and rebuilds device replies byte by byte.
 * IssueCommonRequest and SendDeviceConfiguration lay out a START record, a request record, a
 * payload padded to an even length and a CRC END record in one buffer. SendMessageToDevice then
 * puts a 20-byte header in front, with four sync bytes and its own CRC, and writes the result
 * through the serial interface. Incoming bytes arrive through the ReceiveDataFromDevice callback
 * registered in Open; a state machine checks the header field by field, collects the announced
 * body and hands it to ProcessMessageFromDevice. Sends and reception outcomes are logged into
 * static, mutex-guarded event lists that keep about the last 20 seconds, next to per-instance byte
 * totals. Open must succeed first; until then the request methods return an error string instead
 * of sending.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using Allevex_CsToolBox;

namespace BelvoTec
{
    public partial class Allevex_Piq_St_DeviceIo
    {
        #region ========== PUBLIC DEFINITIONS ==========
        /// <summary>
        /// Tick value set by the caller and stamped into every logged Tx and Rx event as tickEvent;
        /// this class only reads it.
        /// </summary>
        public int      _EventTick          = 0;
        #endregion



        #region ========== INTERNAL DEFINITIONS ==========
        #region ===== DEVICE TO HOST MESSAGE STRUCTURE =====
        /// <summary>
        /// Header that comes before every message in both directions. Pack = 1 leaves no padding,
        /// so it is 20 bytes: magic at 0-3, length at 4, revision at 6, lengthBody at 8, reserved
        /// at 10-17 and crc at 18. Multi-byte fields are read and written in host byte order
        /// through pointer casts. The crc covers the first 18 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_HEADER
        {
            public byte         syncMagic1;
            public byte         syncMagic2;
            public byte         syncMagic3;
            public byte         syncMagic4;
            public ushort       length;
            public ushort       revision;
            public ushort       lengthBody;
            public fixed byte   reserved[8];
            public ushort       crc;
        }

        /// <summary>
        /// Four-byte record at the start of every body; identifier and revision take one of the
        /// D_PIQ_MESSAGE_* pairs below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_START
        {
            public ushort       identifier;
            public ushort       revision;
        }

        /// <summary>
        /// Device information reply layout. With Pack = 1 the four 32-byte arrays fill offsets
        /// 0-127, so modelAttributes sits at 128, dummy1 at 130 and hardwareIdentification starts
        /// at 132.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        private unsafe struct TS_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION
        {
            public fixed byte   deviceName[32];
            public fixed byte   modelNumber[32];
            public fixed byte   orderNumber[32];
            public fixed byte   dateCode[32];
            public ushort       modelAttributes;
            public ushort       dummy1;
            public fixed byte   hardwareIdentification[32];
            public fixed byte   schematicsNumber[32];
            public fixed byte   schematicsDate[32];
            public fixed byte   firmwarePartNumber[32];
            public fixed byte   firmwareVersion[32];
            public fixed byte   firmwareBuildTime[32];
            public ushort       firmwareChecksumCurrent;
            public ushort       firmwareChecksumStored;
            public uint         firmwareCodeLength_bytes;
            public uint         firmwareAreaLength_bytes;
            public fixed byte   compilerName[32];
            public fixed byte   compilerVersion[32];
            public fixed byte   reserved[32];
        }
        
        /// <summary>
        /// Encoder data reply layout, packed with no gaps: errorCode at offset 0, phasing at 4, and
        /// each later field directly after the one before.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA
        {
            public uint         errorCode;
            public ushort       phasing;
            public ushort       zGating;
            public ushort       zPolarity;
            public ushort       temperature_tc;
            public uint         pulsesPerRevolution;
            public ushort       outputVoltage;
            public ushort       outputType;
            public uint         position_12x20;
            public ushort       positionStatus;
            public ushort       dummy;
            public int          circularSpeed_hrpm;
            public fixed byte   reserved[32];
        }

        /// <summary>
        /// Service data reply layout holding device, firmware, life-cycle, encoder and system
        /// fields in one packed record; since offsets follow from field order alone, inserting or
        /// resizing a field shifts every later one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA
        {
            public fixed byte   device_modelNumber[32];
            public fixed byte   device_orderNumber[32];
            public fixed byte   device_dateCode[32];
            public ushort       device_modelAttributes;
            public ushort       dummy1;
            public fixed byte   firmware_partNumber[32];
            public fixed byte   firmware_version[32];
            public fixed byte   firmware_buildTime[32];
            public ushort       firmware_checksumCurrent;
            public ushort       firmware_checksumStored;
            public uint         lifeCycle_operatingTime_sec;
            public uint         lifeCycle_circularDistance_rot;
            public ushort       lifeCycle_nrOfSystemBoots;
            public ushort       lifeCycle_nrOfElectronicFaults;
            public ushort       lifeCycle_nrOfTemperatureFaults;
            public ushort       lifeCycle_nrOfCableFaults;
            public ushort       lifeCycle_nrOfCouplingSlipFaults;
            public ushort       encoder_phasing;
            public ushort       encoder_zGating;
            public ushort       encoder_zPolarity;
            public uint         encoder_pulsesPerRevolution;
            public uint         encoder_position_12x20;
            public ushort       encoder_positionStatus;
            public ushort       encoder_outputVoltage;
            public ushort       encoder_outputType;
            public ushort       encoder_programmableUnit;
            public ushort       encoder_configurableOutputType;
            public int          encoder_circularSpeed_hrpm;
            public ushort       dummy2;
            public uint         system_localTime_Ms;
            public short        system_temperature_tc;
            public ushort       system_voltage_mV;
            public uint         system_errorCode;
            public uint         system_recoveryCode;
            public uint         system_errorDisabledMask;
            public uint         system_errorInactiveMask;
            public uint         system_warningCode;
            public uint         system_warningDisabledMask;
            public uint         system_warningInactiveMask;
            public ushort       system_electronicFaultMonitorState;
            public ushort       system_electronicFaultLedState;
            public ushort       system_couplingSlipFaultMonitorState;
            public ushort       system_couplingSlipFaultLedState;
            public ushort       system_cableFaultMonitorState;
            public ushort       system_cableFaultLedState;
            public ushort       system_temperatureFaultMonitorState;
            public ushort       system_temperatureFaultLedState;
            public ushort       system_alarmSignalState;
            public ushort       dummy4;
            public fixed byte   reserved[64];
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION
        {
            public ushort       length;
            public ushort       dummy;
            public fixed byte   reserved[32];
        }

        /// <summary>
        /// Event log reply record; the entry record below it is 12 bytes when packed (4 + 2 + 2 +
        /// 4).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG
        {
            public uint         updateCounter;
            public ushort       nrOfEvents;
            public ushort       sizeOfEvent;
            public fixed byte   reserved[32];
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_ENTRY
        {
            public uint         timeStamp_sec;
            public ushort       eventType;
            public ushort       eventLevel;
            public uint         eventParameter;
        }

        /// <summary>
        /// Two-byte trailer at the end of every body; the request builders fill crc over all body
        /// bytes before it, including any pad byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TS_PIQ_MESSAGE_END
        {
            public ushort       crc;
        }
        #endregion

        #region ===== HOST TO DEVICE MESSAGE STRUCTURE =====
        /// <summary>
        /// Common request record, 36 bytes packed: type, the unpadded parameter length, and 32
        /// reserved bytes that stay zero because the buffer is newly allocated.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_HOST_000_COMMON_REQUEST
        {
            public ushort       type;
            public ushort       length;
            public fixed byte   reserved[32];
        }

        /// <summary>
        /// Configuration request record, 40 bytes packed; length holds the number of bytes decoded
        /// from the hex string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION
        {
            public uint         originatorCode;
            public ushort       length;
            public ushort       dummy;
            public fixed byte   reserved[32];
        }

        /// <summary>
        /// Firmware chunk record; with Pack = 1, firmwareData starts at offset 24, after tag,
        /// totalLength, sequenceNr, dummy, offset, length and six reserved bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct TS_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK
        {
            public uint                 tag;
            public uint                 totalLength;
            public ushort               sequenceNr;
            public ushort               dummy;
            public uint                 offset;
            public ushort               length;
            public fixed byte           reserved[6];
            public fixed byte           firmwareData[1];
        }
        #endregion

        #region ===== DEVICE MESSAGE INDICES =====
        private const ushort    D_PIQ_MAX_MESSAGE_BODY_LENGTH                                   = 400;

        /* MESSAGE HEADER */
        private const byte      D_PIQ_MESSAGE_HEADER_REVISION                                   = 1;

        /* HOST TO DEVICE */
        private const byte      D_PIQ_MESSAGE_HOST_000_COMMON_REQUEST_IDENTIFIER                = 0;
        /// <summary>
        /// Each identifier/revision pair fills TS_PIQ_MESSAGE_START of the matching outgoing
        /// request.
        /// </summary>
        private const byte      D_PIQ_MESSAGE_HOST_000_COMMON_REQUEST_REVISION                  = 1;
        private const byte      D_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION_IDENTIFIER      = 100;
        private const byte      D_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION_REVISION        = 1;
        private const byte      D_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK_IDENTIFIER            = 200;
        private const byte      D_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK_REVISION              = 1;

        /* DEVICE TO HOST */
        private const byte      D_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION_IDENTIFIER          = 1;
        /// <summary>
        /// Identifier/revision pairs for the device-to-host reply layouts above.
        /// </summary>
        private const byte      D_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION_REVISION            = 1;
        private const byte      D_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA_IDENTIFIER                = 4;
        private const byte      D_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA_REVISION                  = 1;
        private const byte      D_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA_IDENTIFIER                = 14;
        private const byte      D_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA_REVISION                  = 1;
        private const byte      D_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION_IDENTIFIER        = 15;
        private const byte      D_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION_REVISION          = 1;
        private const byte      D_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_IDENTIFIER                   = 16;
        private const byte      D_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_REVISION                     = 1;
        #endregion

        #region ===== DEVICE STATE =====
        /// <summary>
        /// Set only after the serial port opens without error; every send path checks it first, and
        /// IsOpen also asks the serial interface.
        /// </summary>
        private bool            _DeviceIsOpen           = false;
        #endregion

        #region ===== DATA RECEPTION VARIABLES =====
        /// <summary>
        /// One cursor for both reception phases: it counts header bytes while there is no body
        /// buffer, then is reset to 0 and reused as the write position inside the body.
        /// </summary>
        private ushort          _RxData_DataReceptionIndex              = 0;
        /// <summary>
        /// 20-byte area where the header is assembled; ReceiveDataFromDevice reads its fields
        /// through a pointer while it is still filling, so each field is checked only after its
        /// last byte has arrived.
        /// </summary>
        private unsafe byte[]   _RxData_MessageHeader_Storage           = new byte[sizeof(TS_PIQ_MESSAGE_HEADER)];
        /// <summary>
        /// Null while searching for a header; set to exactly lengthBody bytes once a header passes
        /// all checks, which switches reception to body mode.
        /// </summary>
        private byte[]          _RxData_MessageBody_Storage             = null;
        /// <summary>
        /// DateTime ticks of the last reception callback, starting at construction time; used to
        /// drop partial frames after a gap of more than 10 seconds.
        /// </summary>
        private long            _RxData_TimeStampPreviousDataReception  = System.DateTime.Now.Ticks;
        #endregion

        #region ===== SERIAL INTERFACE =====
        /// <summary>
        /// Owns the port; Open registers ReceiveDataFromDevice with it as the data callback.
        /// </summary>
        private Allevex_Piq_St_SerialInterface _SerialInterface = new Allevex_Piq_St_SerialInterface();
        #endregion

        #region ===== DEVICE I/O EVENT ACCUMULATION =====
        /// <summary>
        /// Static, so a single mutex and a single pair of event lists serve every instance of this
        /// class.
        /// </summary>
        private static Mutex                    _DeviceIoMutex          = new Mutex();
        private static List<DeviceIoEvent>      _DeviceRxEvents         = new List<DeviceIoEvent>();
        private static List<DeviceIoEvent>      _DeviceTxEvents         = new List<DeviceIoEvent>();

        /// <summary>
        /// Byte totals per instance, updated without the mutex; Tx counts what was passed to Write
        /// whether or not it failed, and Rx counts every received byte, including discarded ones.
        /// </summary>
        private ulong                           _TxTotalCount           = 0;
        private ulong                           _RxTotalCount           = 0;

        /// <summary>
        /// Appends an Rx event, then removes entries from the front while CalcAgeMs reports them
        /// older than 20000 ms. Events are added in time order, so the oldest is at index 0 and the
        /// loop stops at the first entry that is young enough. Tags used: 0 for a body the
        /// processor accepted, 1 for a rejected body or a dropped header byte.
        /// </summary>
        private void                            AddDeviceRxEvent(int tag)
        {
            DeviceIoEvent evt    = new DeviceIoEvent();

            evt.tsEvent         = Allevex_CsToolBox.Allevex_Ctb_LibTime.GetStampMs();
            evt.tickEvent       = _EventTick;
            evt.tagEvent        = tag;

            _DeviceIoMutex.WaitOne();
            _DeviceRxEvents.Add(evt);

            while (_DeviceRxEvents.Count > 0 && Allevex_CsToolBox.Allevex_Ctb_LibTime.CalcAgeMs(_DeviceRxEvents[0].tsEvent) > 20000)
            {
                _DeviceRxEvents.RemoveAt(0);
            }

            _DeviceIoMutex.ReleaseMutex();
        }

        /// <summary>
        /// Returns a copy made under the mutex, so callers can enumerate it while reception keeps
        /// adding events.
        /// </summary>
        public static List<DeviceIoEvent>       GetDeviceRxEvents()
        {
            _DeviceIoMutex.WaitOne();
            List<DeviceIoEvent> evts    = new List<DeviceIoEvent>(_DeviceRxEvents);
            _DeviceIoMutex.ReleaseMutex();
            return evts;
        }

        /// <summary>
        /// Same trimming as for Rx; here the tags are the byte count of each serial write, plus 0
        /// once per framed message.
        /// </summary>
        private void                            AddDeviceTxEvent(int tag)
        {
            DeviceIoEvent evt                                   = new DeviceIoEvent();

            evt.tsEvent         = Allevex_CsToolBox.Allevex_Ctb_LibTime.GetStampMs();
            evt.tickEvent       = _EventTick;
            evt.tagEvent        = tag;

            _DeviceIoMutex.WaitOne();
            _DeviceTxEvents.Add(evt);

            while (_DeviceTxEvents.Count > 0 && Allevex_CsToolBox.Allevex_Ctb_LibTime.CalcAgeMs(_DeviceTxEvents[0].tsEvent) > 20000)
            {
                _DeviceTxEvents.RemoveAt(0);
            }

            _DeviceIoMutex.ReleaseMutex();
        }

        public static List<DeviceIoEvent>       GetDeviceTxEvents()
        {
            _DeviceIoMutex.WaitOne();
            List<DeviceIoEvent> evts    = new List<DeviceIoEvent>(_DeviceTxEvents);
            _DeviceIoMutex.ReleaseMutex();
            return evts;
        }

        public ulong                            GetTotalTxCount()
        {
            return _TxTotalCount;
        }

        public ulong                            GetTotalRxCount()
        {
            return _RxTotalCount;
        }
        #endregion
        #endregion



        #region ========== PUBLIC METHODS ==========
        #region ===== CONSTRUCTOR =====
        public unsafe Allevex_Piq_St_DeviceIo()
        {
        }
        #endregion

        #region ===== DEVICE IO =====
        /// <summary>
        /// Returns null on success or an error string. The flag is set only when the serial
        /// interface reports no error, and a second Open without Close is refused without touching
        /// the port.
        /// </summary>
        public string   Open(string portName)
        {
            string      error = null;

            if (_DeviceIsOpen == false)
            {
                error = _SerialInterface.Open(portName, ReceiveDataFromDevice);
                if (error == null)
                {
                    _DeviceIsOpen = true;
                }
            }
            else
            {
                error = "Device already opened";
            }

            return error;
        }

        /// <summary>
        /// True only when both this object's flag and the serial interface report open, so a port
        /// that closed on its own gives false even though _DeviceIsOpen is still true.
        /// </summary>
        public bool     IsOpen()
        {
            bool        isOpen  = false;

            if (_DeviceIsOpen == true && _SerialInterface.IsOpen() == true)
            {
                isOpen          = true;
            }

            return isOpen;
        }

        /// <summary>
        /// Does nothing when not open. Reception state is not reset here; the 10-second gap rule in
        /// ReceiveDataFromDevice discards any partial frame left over.
        /// </summary>
        public void     Close()
        {
            if (_DeviceIsOpen == true)
            {
                _SerialInterface.Close();
                _DeviceIsOpen    = false;
            }
        }
        #endregion

        #region ===== I/O REQUESTS =====
        /// <summary>
        /// Builds START + common request + parameter bytes padded to an even count + END, then
        /// sends it framed. Example: 3 parameter bytes give 4 + 36 + 4 + 2 = 46 bytes; no parameter
        /// gives 4 + 36 + 0 + 2 = 42.
        /// </summary>
        public unsafe string    IssueCommonRequest(DeviceIoCommonRequest type, byte[] parameter = null)
        {
            string      error       = null;

            if (_DeviceIsOpen == true)
            {
                unsafe
	            {
                    uint        parameterLength             = (uint)(parameter == null ? 0 : parameter.Length);
                    // (n + 1) & ~1 rounds the parameter length up to an even number: 3 becomes 4,
                    // while 4 and 0 stay as they are.
                    long        messageDataLength           = sizeof(TS_PIQ_MESSAGE_START) + sizeof(TS_PIQ_MESSAGE_HOST_000_COMMON_REQUEST) + ((parameterLength + 1) & ~1) + sizeof(TS_PIQ_MESSAGE_END);
                    byte[]      messageData                 = new byte[messageDataLength];

	                fixed (byte* p = messageData)
	                {
                        int                                 dataIndex       = 0;

                        TS_PIQ_MESSAGE_START* message       = (TS_PIQ_MESSAGE_START*)(p + dataIndex);
                        message->identifier                 = D_PIQ_MESSAGE_HOST_000_COMMON_REQUEST_IDENTIFIER;
                        message->revision                   = D_PIQ_MESSAGE_HOST_000_COMMON_REQUEST_REVISION;
                        dataIndex                           += sizeof(TS_PIQ_MESSAGE_START);

                        TS_PIQ_MESSAGE_HOST_000_COMMON_REQUEST*     message1                                = (TS_PIQ_MESSAGE_HOST_000_COMMON_REQUEST*)(p + dataIndex);
                        message1->type                      = (ushort)type;
                        // Stores the unpadded parameter count; the pad byte is not counted.
                        message1->length                    = (ushort)parameterLength;
                        dataIndex                           += sizeof(TS_PIQ_MESSAGE_HOST_000_COMMON_REQUEST);

                        for (ushort i = 0; i < parameterLength; i ++)
                        {
                            p[dataIndex]                    = parameter[i];
                            dataIndex                       += 1;
                        }
                        // Skips one zero byte when the payload ends on an odd offset. START (4
                        // bytes) and the request record (36) are both even, so only an odd
                        // parameter count triggers this, and END always lands on an even offset.
                        if ((dataIndex & 1) == 1)
                        {
                            dataIndex                       += 1;
                        }

                        TS_PIQ_MESSAGE_END*                 message2                = (TS_PIQ_MESSAGE_END*)(p + dataIndex);
                        // The length passed is dataIndex, meaning every byte before the END
                        // record, including the pad byte.
                        message2->crc                       = Allevex_CsToolBox.Allevex_Ctb_LibCrc.Calc_Crc16(ref messageData, (uint)dataIndex);
                        dataIndex                           += sizeof(TS_PIQ_MESSAGE_END);

                        // Passes the whole buffer, whose length now equals dataIndex after END;
                        // SendMessageToDevice adds the header.
                        error                               = SendMessageToDevice(ref messageData, (uint)messageData.Length);
	                }
                }
	        }
            else
            {
                error = "Device is closed ";
            }
            return error;
        }

        /// <summary>
        /// Sends a configuration given as a hex string with two characters per byte; &gt;&gt; 1
        /// drops a trailing odd character. Example: "0A1B2" decodes to 0x0A, 0x1B, and the buffer
        /// is 4 + 40 + 2 + 2 = 48 bytes.
        /// </summary>
        public unsafe string    SendDeviceConfiguration(uint originatorCode, string configuration)
        {
            string              error               = null;

            if (_DeviceIsOpen == true)
            {
                // ((bytes + 1) & ~1) pads the decoded byte count to an even number, matching the
                // padding step after the decode loop.
                byte[]      messageData             = new byte[sizeof(TS_PIQ_MESSAGE_START) + sizeof(TS_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION) + (((configuration.Length >> 1) + 1) & ~1) + sizeof(TS_PIQ_MESSAGE_END)];

	            fixed (byte* p = messageData)
	            {
                    int                                 index               = 0;

                    TS_PIQ_MESSAGE_START*               message             = (TS_PIQ_MESSAGE_START*)(p + index);
                    message->identifier                 = D_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION_IDENTIFIER;
                    message->revision                   = D_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION_REVISION;
                    index                               += sizeof(TS_PIQ_MESSAGE_START);

                    TS_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION*   message1            = (TS_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION*)(p + index);
                    message1->originatorCode            = originatorCode;
                    message1->length                    = (ushort)(configuration.Length >> 1);
                    index                               += sizeof(TS_PIQ_MESSAGE_HOST_100_SET_DEVICE_CONFIGURATION);

                    for (ushort i = 0; i < (configuration.Length >> 1); i ++)
                    {
                        // Convert.ToByte with base 16 parses each pair of characters and throws
                        // FormatException on a character that is not hex.
                        p[index]                        = Convert.ToByte(configuration.Substring(i * 2, 2), 16);
                        index                           += 1;
                    }
                    if ((index & 1) == 1)
                    {
                        index                           += 1;
                    }

                    TS_PIQ_MESSAGE_END*                 message2                    = (TS_PIQ_MESSAGE_END*)(p + index);
                    message2->crc                       = Allevex_CsToolBox.Allevex_Ctb_LibCrc.Calc_Crc16(ref messageData, (uint)index);
                    index                               += sizeof(TS_PIQ_MESSAGE_END);

                    error                               = SendMessageToDevice(ref messageData, (uint)messageData.Length);
	            }
	        }
            else
            {
                error = "Device is closed ";
            }
            return error;
        }

        /// <summary>
        /// Puts the 20-byte header in front of a body and writes it. Returns the serial write error
        /// or null; the Tx event tagged 0 is logged whether or not the write succeeded.
        /// </summary>
        private unsafe string   SendMessageToDevice(ref byte[] message, uint length)
        {
            string              error       = null;

            if (_DeviceIsOpen == true)
            {
                byte[]      wrappedMessage              = new byte[sizeof( TS_PIQ_MESSAGE_HEADER) + length];
                int         index                       = 0;

	            fixed (byte* p = wrappedMessage)
	            {
                    TS_PIQ_MESSAGE_HEADER*              header          = (TS_PIQ_MESSAGE_HEADER*)(p + index);
                    header->syncMagic1                  = 0x5A;
                    header->syncMagic2                  = 0xA5;
                    header->syncMagic3                  = 0x5A;
                    header->syncMagic4                  = 0xA5;
                    header->length                      = (ushort)sizeof( TS_PIQ_MESSAGE_HEADER);
                    header->revision                    = D_PIQ_MESSAGE_HEADER_REVISION;
                    header->lengthBody                  = (ushort)length;
                    // The header CRC covers bytes 0-17 (20 minus the 2-byte crc field). It is
                    // computed before the body is copied in, which does not matter because only
                    // header bytes are covered.
                    header->crc                         = Allevex_CsToolBox.Allevex_Ctb_LibCrc.Calc_Crc16(ref wrappedMessage, (uint)(sizeof(TS_PIQ_MESSAGE_HEADER) - Marshal.SizeOf(header->crc)));
                    index                               += sizeof(TS_PIQ_MESSAGE_HEADER);
	            }

                // The body is copied after the header is complete; its own CRC was already set by
                // the request builder.
                System.Buffer.BlockCopy(message, 0, wrappedMessage, index, (int)length);
                error       = SendDataToDevice(ref wrappedMessage, (uint)wrappedMessage.Length);
                AddDeviceTxEvent(0);
            }
            else
            {
                error = "Device is closed ";
            }
            return error;
        }

        /// <summary>
        /// Writes raw bytes and logs a Tx event tagged with the byte count; the total grows even
        /// when Write returns an error.
        /// </summary>
        private string          SendDataToDevice(ref byte[] data, uint length)
        {
            string      error   = _SerialInterface.Write(ref data, (int)length);
            _TxTotalCount   += length;
            AddDeviceTxEvent((int)length);
            return error;
        }

        /// <summary>
        /// Serial data callback. Bytes can arrive split at any point, so all progress is kept in
        /// fields and picked up again on the next call. In header mode each byte is stored and
        /// checked once its field is complete; any mismatch resets the cursor to 0, and the failing
        /// byte is not examined again as a possible new sync start. After a valid header with a
        /// non-zero lengthBody, bytes go to the body buffer until exactly lengthBody of them are
        /// held.
        /// </summary>
        internal unsafe void    ReceiveDataFromDevice(ref byte[] data, uint length)
        {
            long        timeStampNow                        = DateTime.Now.Ticks;
            TimeSpan    timeSpanSincePrevious               = new TimeSpan(timeStampNow - _RxData_TimeStampPreviousDataReception);

            _RxTotalCount   += length;

            // Builds a TimeSpan from the tick difference; more than 10000 ms of silence means any
            // partial frame is stale, so reception goes back to searching for a header.
            if (timeSpanSincePrevious.TotalMilliseconds > 10000)
            {
                _RxData_DataReceptionIndex              = 0;
                _RxData_MessageBody_Storage             = null;
            }
            _RxData_TimeStampPreviousDataReception      = timeStampNow;

            fixed (byte* p = _RxData_MessageHeader_Storage)
            {
                TS_PIQ_MESSAGE_HEADER*  messageHeader   = (TS_PIQ_MESSAGE_HEADER*)p;

                for (uint i = 0; i < length; i ++)
                {
                    byte    value       = data[i];

	                if (_RxData_MessageBody_Storage != null)
	                {
                        _RxData_MessageBody_Storage[_RxData_DataReceptionIndex ++]
                                                        = value;
                        // The body is complete when the cursor reaches lengthBody, read from the
                        // kept header storage; for example, lengthBody 42 completes on the 42nd
                        // body byte.
                        if (messageHeader->lengthBody == _RxData_DataReceptionIndex)
			            {
                            // The result of ProcessMessageFromDevice picks the Rx tag: 0 if
                            // accepted, 1 if rejected. In both cases the buffer is released and
                            // the search for the next header starts again.
                            if (ProcessMessageFromDevice(ref _RxData_MessageBody_Storage, messageHeader->lengthBody) == true)
                            {
                                AddDeviceRxEvent(0);
                            }
                            else
                            {
                                AddDeviceRxEvent(1);
                            }
                            _RxData_MessageBody_Storage                                 = null;
                            _RxData_DataReceptionIndex                                  = 0;
			            }
	                }
	                else
	                {
                        // The index is incremented after storing, so index 1 means the first byte
                        // has just been stored.
                        _RxData_MessageHeader_Storage[_RxData_DataReceptionIndex ++]    = value;
                        if (_RxData_DataReceptionIndex == 1)
                        {
                            // Positions 1-4 must read 5A A5 5A A5, the same sync bytes
                            // SendMessageToDevice writes.
                            if (value != 0x5A)
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                        }
                        else if (_RxData_DataReceptionIndex == 2)
                        {
                            if (value != 0xA5)
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                        }
                        else if (_RxData_DataReceptionIndex == 3)
                        {
                            if (value != 0x5A)
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                        }
                        else if (_RxData_DataReceptionIndex == 4)
                        {
                            if (value != 0xA5)
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                        }
                        else if (_RxData_DataReceptionIndex == 6)
                        {
                            // At index 6, bytes 4-5 complete the length field, which must equal
                            // the header size of 20.
                            if (messageHeader->length != sizeof(TS_PIQ_MESSAGE_HEADER))
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                        }
                        else if (_RxData_DataReceptionIndex == 8)
                        {
                            // At index 8, revision (bytes 6-7) must equal
                            // D_PIQ_MESSAGE_HEADER_REVISION, the value SendMessageToDevice writes
                            // into every outgoing header.
                            if (messageHeader->revision != D_PIQ_MESSAGE_HEADER_REVISION)
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                        }
                        else if (_RxData_DataReceptionIndex == sizeof(TS_PIQ_MESSAGE_HEADER))
                        {
                            // At 20 bytes the header CRC is checked over bytes 0-17. A header with
                            // lengthBody 0 is dropped as well, because body mode needs at least
                            // one byte to reach completion.
                            if (messageHeader->crc != Allevex_CsToolBox.Allevex_Ctb_LibCrc.Calc_Crc16(ref _RxData_MessageHeader_Storage, (uint)(Marshal.SizeOf(typeof(TS_PIQ_MESSAGE_HEADER)) - Marshal.SizeOf(messageHeader->crc))))
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                            else if (messageHeader->lengthBody == 0)
                            {
                                _RxData_DataReceptionIndex                              = 0;
                            }
                            else
                            {
                                // Allocates exactly the announced size and restarts the cursor at
                                // 0 for the body.
                                _RxData_MessageBody_Storage                             = new byte[messageHeader->lengthBody];
                                _RxData_DataReceptionIndex                              = 0;
                            }
                        }
                        // With no body buffer, index 0 here means the byte just stored caused a
                        // rejection, so each rejected byte logs one Rx event tagged 1. A valid
                        // header also leaves index 0, but it has set the body buffer, so it logs
                        // nothing.
                        if (_RxData_MessageBody_Storage == null && _RxData_DataReceptionIndex == 0)
                        {
                            AddDeviceRxEvent(1);
                        }
	                }
                }
            }
        }
        #endregion
        #endregion
    }
}
