using System;

namespace BelvoTec
{
    /// <summary>
    /// The request types of message 0 (TS_PIQ_MESSAGE_HOST_000_COMMON_REQUEST). The value is sent
    /// as the message's type field, so the numbers must match the device's.
    /// </summary>
    public enum DeviceIoCommonRequest : ushort
    {
        QueryDeviceInformation              = 1,
        QueryEncoderData                    = 2,
        QueryServiceData                    = 3,
        QueryEventLog                       = 4,
        QueryDeviceConfiguration            = 5,
        RebootDevice                        = 6,
        ResetRecordedData                   = 7,
        SetPhasing                          = 8,
        SetZGating                          = 9,
        SetZPolarity                        = 10,
        SetPulsesPerRevolution              = 11,
        SetOutputVoltage                    = 12,
        SetOutputType                       = 13,
        PresetZIndexLocation                = 14,
        ClearError                          = 15,
        AlterDisabledErrorMask              = 16,
        AlterDisabledWarningMask            = 17,
        ResetConfigurationToFactoryDefaults = 18,
        ClearEventLog                       = 19
    }

    /// <summary>
    /// One entry of the Tx or Rx history: when it happened, the I/O monitor tick it is drawn at,
    /// and its tag.
    /// </summary>
    public struct DeviceIoEvent
    {
        public Int32 tsEvent;
        public int   tickEvent;
        public int   tagEvent;
    }
}
