/*
 * Checks and decodes the message bodies received from the device and builds and sends firmware
 * upload messages. ProcessMessageFromDevice pins the body, checks the trailing CRC, then picks the
 * one branch whose identifier, revision and size rules all match and hands the decoded fields to
 * the shared BelvoTec_Application._DeviceData. TextFromDevice turns the fixed-size text fields
 * into strings for those branches. UploadFirmware works the other way: it splits a file into chunk
 * messages, each with a start block, chunk header, even-length data and trailing CRC, and passes
 * them one by one to SendMessageToDevice, stopping at the first error text.
 */
using System;
using System.Text;
using Allevex_CsToolBox;

namespace BelvoTec
{
    public partial class Allevex_Piq_St_DeviceIo
    {
        #region ========== INTERNAL DEFINITIONS ==========
        #region ===== DATA RECEPTION =====
        /// <summary>
        /// Checks one complete body from ReceiveDataFromDevice and hands its message to
        /// BelvoTec_Application._DeviceData. Returns false for a bad CRC, an unknown identifier or
        /// revision, or a body too short for its struct.
        /// </summary>
        private unsafe bool     ProcessMessageFromDevice(ref byte[] body, ushort length)
        {
            // Stays false unless one branch fully matches, so a bad length, a bad CRC, an unknown
            // message or one that is too short all return false.
            bool        processed           = false;

            // Reads nothing unless both the start block and the CRC block fit and the stated
            // length lies within the array. Without this check, the pointer casts below could
            // reach outside the buffer.
            if (length >= sizeof(TS_PIQ_MESSAGE_START) + sizeof(TS_PIQ_MESSAGE_END) && length <= body.Length)
            {
                // Pinning keeps the array from moving while the struct pointers below are cast
                // onto it.
                fixed (byte* p = body)
                {
                    // The trailing CRC covers every body byte before it, pad byte included.
                    TS_PIQ_MESSAGE_END*     messageEnd      = (TS_PIQ_MESSAGE_END*)(p + length - sizeof(TS_PIQ_MESSAGE_END));
                    TS_PIQ_MESSAGE_START*   messageStart    = (TS_PIQ_MESSAGE_START*)p;
                    // The payload struct of every message begins right after the start block.
                    byte*                   m               = p + sizeof(TS_PIQ_MESSAGE_START);
                    // The bytes between the start block and the trailing CRC, pad byte included.
                    int                     available       = length - sizeof(TS_PIQ_MESSAGE_START) - sizeof(TS_PIQ_MESSAGE_END);

                    // The CRC is taken from the first body byte up to the CRC block. On a mismatch
                    // no branch runs, so the stored device data stays as it was.
                    if (messageEnd->crc == Allevex_Ctb_LibCrc.Calc_Crc16(ref body, (uint)(length - sizeof(TS_PIQ_MESSAGE_END))))
                    {
                        // Identifier and revision must both match. A known identifier with another
                        // revision matches no branch and the method returns false.
                        if (messageStart->identifier == D_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION_IDENTIFIER && messageStart->revision == D_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION_REVISION
                            && available >= sizeof(TS_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION))
                        {
                            TS_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION*   message = (TS_PIQ_MESSAGE_DEVICE_001_DEVICE_INFORMATION*)m;
                            // Each text field is read up to 32 bytes or up to its first NUL,
                            // whichever comes first.
                            BelvoTec_Application._DeviceData.SetDeviceInformation(TextFromDevice(message->deviceName, 32),
                                                                                   TextFromDevice(message->modelNumber, 32), TextFromDevice(message->orderNumber, 32), TextFromDevice(message->dateCode, 32), message->modelAttributes,
                                                                                   TextFromDevice(message->hardwareIdentification, 32), TextFromDevice(message->schematicsNumber, 32), TextFromDevice(message->schematicsDate, 32),
                                                                                   TextFromDevice(message->firmwarePartNumber, 32), TextFromDevice(message->firmwareVersion, 32), TextFromDevice(message->firmwareBuildTime, 32),
                                                                                   message->firmwareChecksumCurrent, message->firmwareChecksumStored, message->firmwareCodeLength_bytes, message->firmwareAreaLength_bytes,
                                                                                   TextFromDevice(message->compilerName, 32), TextFromDevice(message->compilerVersion, 32));
                            processed                       = true;
                        }
                        else if (messageStart->identifier == D_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA_IDENTIFIER && messageStart->revision == D_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA_REVISION
                            && available >= sizeof(TS_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA))
                        {
                            TS_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA*         message = (TS_PIQ_MESSAGE_DEVICE_004_ENCODER_DATA*)m;
                            // The enum casts keep whatever number the device sent, whether or not
                            // the enum names it.
                            BelvoTec_Application._DeviceData.SetEncoderData(message->errorCode,
                                                                             (Allevex_Piq_St_DeviceData.Phasing)message->phasing, (Allevex_Piq_St_DeviceData.ZGating)message->zGating, (Allevex_Piq_St_DeviceData.ZPolarity)message->zPolarity,
                                                                             message->pulsesPerRevolution, (Allevex_Piq_St_DeviceData.OutputVoltage)message->outputVoltage, (Allevex_Piq_St_DeviceData.OutputType)message->outputType,
                                                                             message->position_12x20, message->positionStatus,
                                                                             message->circularSpeed_hrpm,
                                                                             message->temperature_tc);
                            processed                       = true;
                        }
                        else if (messageStart->identifier == D_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA_IDENTIFIER && messageStart->revision == D_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA_REVISION
                            && available >= sizeof(TS_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA))
                        {
                            TS_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA*         message = (TS_PIQ_MESSAGE_DEVICE_014_SERVICE_DATA*)m;
                            // The device's byte flags become bools here: any nonzero value counts
                            // as true.
                            BelvoTec_Application._DeviceData.SetServiceData(TextFromDevice(message->device_modelNumber, 32), TextFromDevice(message->device_orderNumber, 32), TextFromDevice(message->device_dateCode, 32), message->device_modelAttributes,
                                                                             TextFromDevice(message->firmware_partNumber, 32),
                                                                             TextFromDevice(message->firmware_version, 32), TextFromDevice(message->firmware_buildTime, 32),
                                                                             message->firmware_checksumCurrent, message->firmware_checksumStored,
                                                                             message->lifeCycle_operatingTime_sec, message->lifeCycle_circularDistance_rot,
                                                                             message->lifeCycle_nrOfSystemBoots, message->lifeCycle_nrOfElectronicFaults, message->lifeCycle_nrOfTemperatureFaults, message->lifeCycle_nrOfCableFaults, message->lifeCycle_nrOfCouplingSlipFaults,
                                                                             (Allevex_Piq_St_DeviceData.Phasing)message->encoder_phasing, (Allevex_Piq_St_DeviceData.ZGating)message->encoder_zGating, (Allevex_Piq_St_DeviceData.ZPolarity)message->encoder_zPolarity,
                                                                             message->encoder_pulsesPerRevolution, message->encoder_position_12x20, message->encoder_positionStatus,
                                                                             (Allevex_Piq_St_DeviceData.OutputVoltage)message->encoder_outputVoltage, (Allevex_Piq_St_DeviceData.OutputType)message->encoder_outputType,
                                                                             message->encoder_programmableUnit != 0, message->encoder_configurableOutputType != 0,
                                                                             message->encoder_circularSpeed_hrpm,
                                                                             message->system_localTime_Ms, message->system_temperature_tc, message->system_voltage_mV,
                                                                             message->system_errorCode, message->system_errorDisabledMask, message->system_errorInactiveMask,
                                                                             message->system_recoveryCode,
                                                                             message->system_warningCode, message->system_warningDisabledMask, message->system_warningInactiveMask,
                                                                             message->system_electronicFaultMonitorState, (Allevex_Piq_St_DeviceData.LedStates)message->system_electronicFaultLedState,
                                                                             message->system_couplingSlipFaultMonitorState, (Allevex_Piq_St_DeviceData.LedStates)message->system_couplingSlipFaultLedState,
                                                                             message->system_cableFaultMonitorState, (Allevex_Piq_St_DeviceData.LedStates)message->system_cableFaultLedState,
                                                                             message->system_temperatureFaultMonitorState, (Allevex_Piq_St_DeviceData.LedStates)message->system_temperatureFaultLedState,
                                                                             (Allevex_Piq_St_DeviceData.SignalStates)message->system_alarmSignalState);
                            processed                       = true;
                        }
                        else if (messageStart->identifier == D_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION_IDENTIFIER && messageStart->revision == D_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION_REVISION
                            && available >= sizeof(TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION)
                            && available >= sizeof(TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION) + ((TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION*)m)->length)
                        {
                            // The configuration bytes follow the struct and are kept as hex text,
                            // two digits per byte, which is the form SendDeviceConfiguration takes.
                            TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION* message = (TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION*)m;
                            // The branch test first checks that the struct itself fits and only
                            // then reads its length field, so the length is never read from
                            // outside the body.
                            byte*                                           data    = m + sizeof(TS_PIQ_MESSAGE_DEVICE_015_DEVICE_CONFIGURATION);
                            // For example, the bytes 0x0A 0xFF become "0AFF". A length of 0 still
                            // stores an empty string.
                            StringBuilder                                   text    = new StringBuilder(message->length * 2);
                            for (int i = 0; i < message->length; i ++)
                            {
                                // "X2" gives two uppercase digits with a leading zero, so each
                                // byte always takes exactly two characters.
                                text.Append(data[i].ToString("X2"));
                            }
                            BelvoTec_Application._DeviceData.SetDeviceConfiguration(text.ToString());
                            processed                       = true;
                        }
                        else if (messageStart->identifier == D_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_IDENTIFIER && messageStart->revision == D_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_REVISION
                            && available >= sizeof(TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG)
                            && ((TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG*)m)->sizeOfEvent >= sizeof(TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_ENTRY)
                            && available >= sizeof(TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG) + ((TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG*)m)->nrOfEvents * ((TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG*)m)->sizeOfEvent)
                        {
                            // The entries follow the struct, each sizeOfEvent bytes apart, so a
                            // device with larger entries is still read field by field.
                            TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG*            message             = (TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG*)m;
                            // When nrOfEvents is 0 the arrays are empty, and SetEventLog is still
                            // called, which replaces the stored log with an empty one.
                            uint[]                                          timeStamp_sec_array = new uint[message->nrOfEvents];
                            Allevex_Piq_St_DeviceData.LogEventType[]        eventType_array     = new Allevex_Piq_St_DeviceData.LogEventType[message->nrOfEvents];
                            Allevex_Piq_St_DeviceData.LogEventLevel[]       eventLevel_array    = new Allevex_Piq_St_DeviceData.LogEventLevel[message->nrOfEvents];
                            uint[]                                          eventParameter_array= new uint[message->nrOfEvents];
                            for (int i = 0; i < message->nrOfEvents; i ++)
                            {
                                // Entry i starts at the header size plus i times sizeOfEvent. With
                                // sizeOfEvent 16, entry 2 starts 32 bytes after the header. The
                                // branch test requires sizeOfEvent to be at least the entry
                                // struct's size, so reading any field of an entry stays inside
                                // that entry.
                                TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_ENTRY*  entry               = (TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG_ENTRY*)(m + sizeof(TS_PIQ_MESSAGE_DEVICE_016_EVENT_LOG) + i * message->sizeOfEvent);
                                timeStamp_sec_array[i]      = entry->timeStamp_sec;
                                eventType_array[i]          = (Allevex_Piq_St_DeviceData.LogEventType)entry->eventType;
                                eventLevel_array[i]         = (Allevex_Piq_St_DeviceData.LogEventLevel)entry->eventLevel;
                                eventParameter_array[i]     = entry->eventParameter;
                            }
                            // The four arrays are parallel: index i of each belongs to the same
                            // event.
                            BelvoTec_Application._DeviceData.SetEventLog(message->updateCounter, message->nrOfEvents, timeStamp_sec_array, eventType_array, eventLevel_array, eventParameter_array);
                            processed                       = true;
                        }
                    }
                }
            }

            return processed;
        }

        /// <summary>
        /// A fixed-size text field from the device ends at its first NUL byte, or at its size.
        /// </summary>
        private static unsafe string TextFromDevice(byte* text, int size)
        {
            // Counts the bytes before the first NUL and never goes beyond size. For example, "AB",
            // NUL, "CD" gives length 2, and a field with no NUL gives size.
            int         length      = 0;

            while (length < size && text[length] != 0)
            {
                length ++;
            }

            // With Encoding.ASCII, bytes above 127 come out as '?' rather than as their own
            // characters.
            return new string((sbyte*)text, 0, length, Encoding.ASCII);
        }
        #endregion
        #endregion



        #region ========== PUBLIC METHODS ==========
        #region ===== I/O REQUESTS =====
        /// <summary>
        /// Reads the firmware file and sends it as message 200 chunks, each body within
        /// D_PIQ_MAX_MESSAGE_BODY_LENGTH. Every chunk of one upload carries the same tag. Returns
        /// null when all chunks were sent, else the failure text.
        /// </summary>
        public unsafe string    UploadFirmware(string firmwareFile)
        {
            // Null means success. Any other value is the first failure text, and nothing is sent
            // after it.
            string      error       = null;

            // On a closed device the method returns without reading the file.
            if (_DeviceIsOpen == true)
            {
                byte[]  firmware    = null;

                try
                {
                    // Any read exception becomes error text and leaves firmware null, so no chunk
                    // is built or sent.
                    firmware        = System.IO.File.ReadAllBytes(firmwareFile);
                }
                catch (Exception)
                {
                    error           = "Could not read firmware file " + firmwareFile;
                }

                if (firmware != null)
                {
                    // The data starts at the one-byte placeholder firmwareData, so the fixed part
                    // of the chunk is its size less that byte.
                    int     chunkFixedLength    = sizeof(TS_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK) - 1;
                    // The room left for data in one body is rounded down to even. For example, a
                    // limit of 256 with a 4-byte start block, a 17-byte fixed part and a 2-byte
                    // end block gives 233, which & ~1 turns into 232. This keeps every offset
                    // even.
                    int     chunkDataLength     = (D_PIQ_MAX_MESSAGE_BODY_LENGTH - sizeof(TS_PIQ_MESSAGE_START) - chunkFixedLength - sizeof(TS_PIQ_MESSAGE_END)) & ~1;
                    // The millisecond stamp is cut to uint. It is taken once, so all chunks of
                    // this upload share it.
                    uint    tag                 = (uint)Allevex_Ctb_LibTime.GetStampMs();
                    // Counts chunks from 0. Being a ushort, it would wrap to 0 after 65535.
                    ushort  sequenceNr          = 0;

                    // An empty file runs no pass and returns null. A send error ends the loop
                    // before the next chunk.
                    for (int offset = 0; offset < firmware.Length && error == null; offset += chunkDataLength, sequenceNr ++)
                    {
                        // Only the last chunk can be shorter. For example, a 1000-byte file with
                        // 232-byte chunks is sent at offsets 0, 232, 464, 696 and 928, and the
                        // last chunk holds 72 bytes.
                        int     length          = Math.Min(chunkDataLength, firmware.Length - offset);
                        // The data area is rounded up to even, so 73 bytes take 74. A new array is
                        // all zero, so any pad byte is 0.
                        byte[]  messageData     = new byte[sizeof(TS_PIQ_MESSAGE_START) + chunkFixedLength + ((length + 1) & ~1) + sizeof(TS_PIQ_MESSAGE_END)];

                        fixed (byte* p = messageData)
                        {
                            int                                         index       = 0;

                            // The message is filled in place through struct pointers, with index
                            // moving past each block in turn.
                            TS_PIQ_MESSAGE_START*                       message     = (TS_PIQ_MESSAGE_START*)(p + index);
                            message->identifier                         = D_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK_IDENTIFIER;
                            message->revision                           = D_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK_REVISION;
                            index                                       += sizeof(TS_PIQ_MESSAGE_START);

                            TS_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK* message1    = (TS_PIQ_MESSAGE_HOST_200_SET_FIRMWARE_CHUNK*)(p + index);
                            message1->tag                               = tag;
                            // totalLength is the whole file and offset is this chunk's place in
                            // it, both in bytes.
                            message1->totalLength                       = (uint)firmware.Length;
                            message1->sequenceNr                        = sequenceNr;
                            message1->offset                            = (uint)offset;
                            // length is the unpadded count, so the receiver can tell a pad byte
                            // from data.
                            message1->length                            = (ushort)length;
                            // Since chunkFixedLength leaves out the one-byte placeholder, index
                            // now points at firmwareData, where the copied bytes start.
                            index                                       += chunkFixedLength;

                            System.Buffer.BlockCopy(firmware, offset, messageData, index, length);
                            // Skipping the padded length places the CRC block right after the pad
                            // byte.
                            index                                       += (length + 1) & ~1;

                            TS_PIQ_MESSAGE_END*                         message2    = (TS_PIQ_MESSAGE_END*)(p + index);
                            // At this point index equals the array length less the CRC block, so
                            // the CRC covers every byte before it, pad byte included. This is the
                            // same rule ProcessMessageFromDevice checks on bodies it receives.
                            message2->crc                               = Allevex_Ctb_LibCrc.Calc_Crc16(ref messageData, (uint)index);
                        }

                        // The message is sent once the fixed block has ended and the array is
                        // complete; the returned text decides whether the loop goes on.
                        error       = SendMessageToDevice(ref messageData, (uint)messageData.Length);
                    }
                }
            }
            else
            {
                error = "Device is closed ";
            }
            return error;
        }
        #endregion
        #endregion
    }
}
