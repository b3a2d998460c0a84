/*
 * Keeps the latest data read from an encoder device in five snapshot objects: device information,
 * encoder data, service data, configuration text and event log. Code that reads the device stores
 * each snapshot through its Set method, which also stamps it with the current millisecond stamp.
 * Clients read it back through the matching Get method, which hands over the stored object
 * together with its age in milliseconds since that stamp. Every Set, Get and Reset runs under one
 * static Mutex shared by all instances, so calls on different instances also wait on each other.
 * The enums translate the device's numeric codes, and TS_PIQ_DEVICE_CONFIGURATION mirrors the
 * device's 256-byte configuration block byte for byte.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices; //For StructLayout
using System.Threading;

using Allevex_CsToolBox;


namespace BelvoTec
    {
    /// <summary>Provides a class for command and data exchanges with the PulseIQ device</summary>
    public class Allevex_Piq_St_DeviceData
        {
        //Private variables
        private static Mutex _DataAccessMutex = new Mutex();

        /// <summary>
        /// Each snapshot field starts as a fresh object, so a Get before any Set returns empty
        /// strings, zeros and Undefined enums rather than null. The Set methods write into the
        /// object these fields point to. Reset replaces all five objects, and SetEventLog replaces
        /// the log object.
        /// </summary>
        private DeviceInformation _DeviceInformation = new DeviceInformation();
        private EncoderData _EncoderData = new EncoderData();
        private ServiceData _ServiceData = new ServiceData();
        private DeviceConfiguration _DeviceConfiguration = new DeviceConfiguration();
        private EventLog _EventLog = new EventLog();


        /// <summary>Enumeration of model attributes.</summary>
        public enum ModelAttributes
            {
            /// <summary>
            /// These are bit masks over the ushort modelAttributes word, so test one bit with its
            /// mask rather than comparing the whole word. For example, attributes 0x0006 give
            /// 0x0006 &amp; outputVoltageMask = 0x0002 (Htl), 0x0006 &amp; outputTypeMask = 0x0004
            /// (SingleEnded) and 0x0006 &amp; programmableUnitMask = 0 (Disabled).
            /// </summary>
            programmableUnitMask    = 0x0001,
            programmableUnitDisabled= 0x0000,
            programmableUnitEnabled = 0x0001,

            outputVoltageMask       = 0x0002,
            /// <summary>
            /// Three names here share the value 0, so converting 0 to text may give any of them.
            /// The bit values also differ from the OutputVoltage and OutputType enums below, where
            /// Ttl is 1 and Htl is 2. Convert between the two by testing the mask, not by casting.
            /// </summary>
            outputVoltageTtl        = 0x0000,
            outputVoltageHtl        = 0x0002,

            outputTypeMask          = 0x0004,
            outputTypeDifferential  = 0x0000,
            outputTypeSingleEnded   = 0x0004
            }


        /// <summary>Enumeration of incremental encoder phasings.</summary>
        public enum Phasing
            {
            /// <summary>
            /// The implicit numbering 0, 1, 2 matches the phasing codes in
            /// TS_PIQ_DEVICE_CONFIGURATION, so a raw code cast to Phasing lands on the matching
            /// name.
            /// </summary>
            Undefined,
            AleadingB,
            BleadingA
            }

        /// <summary>Enumeration of incremental encoder Z gatings.</summary>
        public enum ZGating
            {
            /// <summary>
            /// The names number from 0 to 10 in order, matching the zGating codes 0x0000 to 0x000A
            /// in TS_PIQ_DEVICE_CONFIGURATION. For example, code 0x0009 casts to ZatB and 0x000A
            /// casts to ZatA, so inserting or reordering a name here breaks every such cast.
            /// </summary>
            Undefined,
            ZatAB_10,
            ZatAB_11,
            ZatAB_01,
            ZatAB_00,
            ZatA_1,
            ZatA_0,
            ZatB_1,
            ZatB_0,
            ZatB,
            ZatA
            }

        /// <summary>Enumeration of incremental encoder Z polarities.</summary>
        public enum ZPolarity
            {
            /// <summary>
            /// Undefined is 0, StandardActiveHigh is 1 and InvertedActiveLow is 2, matching the
            /// zPolarity codes of the configuration block.
            /// </summary>
            Undefined,
            StandardActiveHigh,
            InvertedActiveLow
            }

        /// <summary>Enumeration of incremental encoder output voltages.</summary>
        public enum OutputVoltage
            {
            /// <summary>
            /// Ttl is 1 and Htl is 2, the same codes as the outputVoltage field of the
            /// configuration block. These differ from the ModelAttributes bits, where TTL is the
            /// cleared bit.
            /// </summary>
            Undefined,
            Ttl,
            Htl
            }

        /// <summary>Enumeration of incremental encoder output types.</summary>
        public enum OutputType
            {
            /// <summary>
            /// Differential is 1 and SingleEnded is 2, the same codes as the outputType field of
            /// the configuration block.
            /// </summary>
            Undefined,
            Differential,
            SingleEnded
            }


        /// <summary>Enumeration of LED states.</summary>
        public enum LedStates
            {
            /// <summary>
            /// The implicit values run from 0 (Undefined) to 5 (Recovered). ServiceData holds one
            /// LedStates value for each of its four fault groups.
            /// </summary>
            Undefined,
            NotAvailable,
            Operational,
            Warning,
            Failure,
            Recovered
            }

        /// <summary>Enumeration of signal states.</summary>
        public enum SignalStates
            {
            /// <summary>
            /// In the shown code only ServiceData.system_alarmSignalState uses this enum. Its
            /// values run from 0 (Undefined) to 3 (Failure).
            /// </summary>
            Undefined,
            NotAvailable,
            Operational,
            Failure
            }


        /// <summary>Enumeration of event types</summary>
        public enum LogEventType
            {
            /// <summary>
            /// The values are explicit and grouped in ranges: 1 to 2 for startup, 10 for the DTC
            /// fault, 20 to 28 for electronics, 40 for coupling slip, 60 to 66 for cable and 100 to
            /// 104 for temperature. A number between the listed ones still casts without error but
            /// yields a value with no name.
            /// </summary>
            Undefined                                   = 0,

            SystemStartup                               = 1,
            BootFailure                                 = 2,

            DtcFault                                    = 10,

            ElectronicFaultGeneral                      = 20,
            ElectronicFatalError                        = 21,
            ElectronicLowVoltageFault                   = 22,
            ElectronicHighVoltageFault                  = 23,
            ElectronicHightCurrentFault                 = 24,
            ElectronicLedCurrentLowWarning              = 25,
            ElectronicEfcVddiVoltageLowWarning          = 26,
            ElectronicAbzInterfaceNotReadyWarning       = 27,
            ElectronicSystemStartupInProgressWarning    = 28,

            CouplingSlipGeneralFault                    = 40,
            
            CableFaultGeneral                           = 60,
            CableFaultA                                 = 61,
            CableFaultANOT                              = 62,
            CableFaultB                                 = 63,
            CableFaultBNOT                              = 64,
            CableFaultZ                                 = 65,
            CableFaultZNOT                              = 66,

            TemperatureFaultGeneral                     = 100,
            TemperatureHighError                        = 101,
            TemperatureHighWarning                      = 102,
            TemperatureLowError                         = 103,
            TemperatureLowWarning                       = 104,
            }

        /// <summary>Enumeration of event levels</summary>
        public enum LogEventLevel
            {
            /// <summary>
            /// The numeric order does not follow any listed severity order, since Warning is 3 and
            /// Error is 2. Compare levels by name, not by number.
            /// </summary>
            Undefined       = 0x00,
            Notice          = 0x01,
            Error           = 0x02,
            Warning         = 0x03            
            }


        /// <summary>Structure of DeviceInformation for external access.</summary>
        public class DeviceInformation
            {
            /// <summary>
            /// Holds the stamp taken by the last SetDeviceInformation, or 0 until then.
            /// GetDeviceInformation turns it into an age.
            /// </summary>
            public int timestamp;

            public string deviceName = "";

            public string modelNumber = "";
            public string orderNumber = "";
            public string dateCode = "";
            public ushort modelAttributes;

            public string hardwareIdentification = "";
            public string schematicsNumber = "";
            public string schematicsDate = "";

            public string firmwarePartNumber = "";
            public string firmwareVersion = "";
            public string firmwareBuildTime = "";

            /// <summary>
            /// Both checksums start at 0xFFFF rather than 0 until the first SetDeviceInformation.
            /// They are uint here but ushort in ServiceData, so copying from this class into
            /// ServiceData needs a narrowing cast.
            /// </summary>
            public uint firmwareChecksumCurrent = 0xFFFF;
            public uint firmwareChecksumStored = 0xFFFF;
            public uint firmwareCodeLength_bytes;
            public uint firmwareAreaLength_bytes;

            public string compilerName = "";
            public string compilerVersion = "";
            }

        /// <summary>Structure of EncoderData for external access.</summary>
        public class EncoderData
            {
            /// <summary>
            /// Holds the stamp taken by the last SetEncoderData, or 0 after construction or Reset.
            /// </summary>
            public int timestamp;

            public uint errorCode;

            public Phasing phasing;
            public ZGating zGating;
            public ZPolarity zPolarity;
            public uint pulsesPerRevolution;
            public OutputVoltage outputVoltage;
            public OutputType outputType;

            public uint position_12x20;
            public ushort positionStatus;

            public int circularSpeed_hrpm;

            /// <summary>
            /// This temperature is a ushort, while ServiceData.system_temperature_tc is a short.
            /// Moving a value between the two needs a cast.
            /// </summary>
            public ushort temperature_tc;
            }

        /// <summary>Structure of ServiceData for external access.</summary>
        public class ServiceData
            {
            /// <summary>
            /// Carries its own copies of device, firmware and encoder fields alongside lifecycle
            /// counters and system state. It is stamped only by SetServiceData, independently of
            /// the other snapshots.
            /// </summary>
            public int timestamp;

            public string device_modelNumber = "";
            public string device_orderNumber = "";
            public string device_dateCode = "";
            public ushort device_modelAttributes;

            public string firmware_partNumber = "";
            public string firmware_version = "";
            public string firmware_buildTime = "";
            /// <summary>
            /// These are 16-bit, unlike the 32-bit checksum fields of DeviceInformation.
            /// </summary>
            public ushort firmware_checksumCurrent;
            public ushort firmware_checksumStored;

            public uint lifeCycle_operatingTime_sec;
            public uint lifeCycle_circularDistance_rot;
            public ushort lifeCycle_nrOfSystemBoots;
            public ushort lifeCycle_nrOfElectronicFaults;
            public ushort lifeCycle_nrOfTemperatureFaults;
            public ushort lifeCycle_nrOfCableFaults;
            public ushort lifeCycle_nrOfCouplingSlipFaults;

            public Phasing encoder_phasing;
            public ZGating encoder_zGating;
            public ZPolarity encoder_zPolarity;
            public uint encoder_pulsesPerRevolution;
            public uint encoder_position_12x20;
            public ushort encoder_positionStatus;
            public OutputVoltage encoder_outputVoltage;
            public OutputType encoder_outputType;
            /// <summary>
            /// These two flags are stored as the caller passes them. This class does not derive
            /// them from device_modelAttributes or check them against it.
            /// </summary>
            public bool encoder_programmableUnit;
            public bool encoder_configurableOutputType;
            public int encoder_circularSpeed_hrpm;

            public uint system_localTime_Ms;
            public short system_temperature_tc;
            public ushort system_voltage_mV;

            /// <summary>
            /// Each code word and its two masks are stored exactly as passed; no mask is applied to
            /// the code here. The warning group further down follows the same pattern.
            /// </summary>
            public uint system_errorCode;
            public uint system_errorDisabledMask;
            public uint system_errorInactiveMask;

            public uint system_recoveryCode;

            public uint system_warningCode;
            public uint system_warningDisabledMask;
            public uint system_warningInactiveMask;

            /// <summary>
            /// Each fault group pairs a raw ushort monitor state with a decoded LedStates value.
            /// The two are set together by SetServiceData and are not cross-checked.
            /// </summary>
            public ushort system_electronicFaultMonitorState;
            public LedStates system_electronicFaultLedState;

            public ushort system_couplingSlipFaultMonitorState;
            public LedStates system_couplingSlipFaultLedState;

            public ushort system_cableFaultMonitorState;
            public LedStates system_cableFaultLedState;

            public ushort system_temperatureFaultMonitorState;
            public LedStates system_temperatureFaultLedState;
            public SignalStates system_alarmSignalState;
            }

        /// <summary>Structure of DeviceConfiguration for external access.</summary>
        public class DeviceConfiguration
            {
            public int timestamp;
            /// <summary>
            /// The configuration is kept as one opaque string and is never parsed in this class.
            /// </summary>
            public string deviceConfiguration = "";
            }

        /// <summary>Structure of EventLog for external access.</summary>
        public class EventLog
            {
            public int timestamp;

            /// <summary>
            /// Stored exactly as passed to SetEventLog; no counting happens here.
            /// </summary>
            public uint updateCounter;
            public ushort nrOfEvents;
            /// <summary>
            /// The four arrays are parallel: index i in each describes the same event i.
            /// SetEventLog accepts only arrays whose length equals nrOfEvents. They start as
            /// zero-length arrays, so a reader can loop over them before any log arrives.
            /// </summary>
            public uint[] timeStamp_sec_array = new uint[ 0 ];
            public LogEventType[] eventType_array = new LogEventType[ 0 ];
            public LogEventLevel[] eventLevel_array = new LogEventLevel[ 0 ];
            public uint[] eventParameter_array = new uint[ 0 ];
            }


        //-----------------------------------------------------------------------------------------------------------
        //Structure of the device configuration parameters as used on the device
        //-----------------------------------------------------------------------------------------------------------

        /// <summary>Structure of device configuration within the process data area.</summary>
        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        public unsafe struct TS_PIQ_DEVICE_CONFIGURATION
            {
            /// <summary>
            /// With Pack = 1 the fields lie back to back with no padding. The three 16-byte text
            /// fields fill offsets 0 to 47, and the first section ends at 128. errorDisabledMask
            /// starts at 128, the timing and temperature fields run from 132 to 149 and the
            /// detection fields from 150 to 171. warningDisabledMask sits at 172, reserved2 fills
            /// 176 to 253 and the checksum ends the block at 254 to 255, for 256 bytes in all.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
            public fixed byte modelNumber[ 16 ];

            [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
            public fixed byte orderNumber[ 16 ];

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public fixed byte dateCode[ 16 ];


		    /// <summary>
		    /// Starts at offset 48. The eight numeric fields from here through outputVoltage take
		    /// 18 bytes and end at offset 66, and the 62 reserved bytes pad the section to 128.
		    /// Resizing any field here moves every later offset.
		    /// </summary>
		    public ushort    programmableUnit;                              //0x0000-Enabled
                                                                            //0x0001-Disabled

            public ushort    configurableOutputType;                        //0x0000-Disabled
                                                                            //0x0001-Enabled

            public uint      pulsesPerRevolution;                           //0x00000001 ... 4200000

            /// <summary>
            /// The phasing, zGating, zPolarity, outputType and outputVoltage codes follow the
            /// numbering of the Phasing, ZGating, ZPolarity, OutputType and OutputVoltage enums, so
            /// each raw ushort can be cast straight to its enum.
            /// </summary>
            public ushort    phasing;                                       //0x0000-Undefined
                                                                            //0x0001-A leading B
                                                                            //0x0002-B leading A

            public ushort    zGating;                                       //0x0000-Undefined
                                                                            //0x0001-Z at A and B = 1 and 0
                                                                            //0x0002-Z at A and B = 1 and 1
                                                                            //0x0003-Z at A and B = 0 and 1
                                                                            //0x0004-Z at A and B = 0 and 0
                                                                            //0x0005-Z at A = 1                 *optional
                                                                            //0x0006-Z at A = 0                 *optional
                                                                            //0x0007-Z at B = 1                 *optional
                                                                            //0x0008-Z at B = 0                 *optional
                                                                            //0x0009-Z at B                     *optional
                                                                            //0x000A-Z at A                     *optional

            public ushort    zPolarity;                                     //0x0000-Undefined
                                                                            //0x0001-Active high
                                                                            //0x0002-Active low

            public ushort    outputType;                                    //0x0000-Undefined
                                                                            //0x0001-Differential
                                                                            //0x0002-Single ended

            public ushort    outputVoltage;                                 //0x0000-Undefined
                                                                            //0x0001-TTL
                                                                            //0x0002-HTL

            public fixed byte reserved1[ 62 ];


            //-----------------------------------------------------WORD-BOUNDARY-----------------------------------------------------


            public uint      errorDisabledMask;                             //Disables one or multiple errors:
                                                                            //       Mask LSB - Electronic fatal error
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //ElectronicFaultGeneral//       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off               
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //CouplingSlip//       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //CableFault//       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //TemperatureFault
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off

            public ushort    durationFaultRecoveredState_min;               //0x000A ... 6000

            /// <summary>
            /// durationFaultRecoveredState_min sits at offset 132, this field at 134 and
            /// durationCableFault_sec at 136.
            /// </summary>
            public ushort    durationCouplingSlipFault_sec;                 //0x0000 ... 1000

            public ushort    durationCableFault_sec;                        //0x0000 ... 1000

            /// <summary>
            /// The four temperature limits are signed 16-bit values at offsets 138, 140, 142 and
            /// 144, so negative limits are stored directly.
            /// </summary>
            public short     lowerPcbTemperatureErrorLimit_degC;            //-1024 ... -40

            public short     upperPcbTemperatureErrorLimit_degC;            //40 ... 1024

            public short     lowerPcbTemperatureWarningLimit_degC;          //-1024 ... -40

            public short     upperPcbTemperatureWarningLimit_degC;          //40 ... 1024

            /// <summary>
            /// Offset 146.
            /// </summary>
            public ushort    hysteresisPcbTemperatureRecovery_degC;         //0x0000 ... 128

            /// <summary>
            /// Offset 148. It is the last field before the block that starts at offset 150.
            /// </summary>
            public ushort    durationEncoderFault_sec;                      //0x0001 ... 1000


            //-----------------------------------------------------WORD-BOUNDARY-----------------------------------------------------


            public ushort    slipDetectionCycleMonitorLength;               //0x0000 ... 0x01F4         *optional

            /// <summary>
            /// The cycle monitor length sits at offset 150 and this threshold at 152. The remaining
            /// slip detection fields follow at 154, 156, 158 and 160.
            /// </summary>
            public ushort    slipDetectionCycleMonitorThreshold;            //0x0000 ... 0x0063         *optional

            public ushort    slipDetectionSpeedChangeFactor_prcnt;          //0x0000 ... 0x0032         *optional

            public ushort    slipDetectionSpeedChangePeriod_ms;             //0x0000 ... 0x0064         *optional

            public ushort    slipDetectionPeakDeterminationPeriod_ms;       //0x0000 ... 0x0064         *optional

            public ushort    slipDetectionLowerSpeedLimit_rpm;              //0x0000 ... 0x03E8         *optional

            /// <summary>
            /// The cable fault detection fields take offsets 162 to 171, two bytes each.
            /// warningDisabledMask follows at 172.
            /// </summary>
            public ushort    cableFaultDetectionCycleMonitorLength;         //0x0000 ... 0x01F4         *optional

            public ushort    cableFaultDetectionCycleMonitorThreshold;      //0x0000 ... 0x0063         *optional

            public ushort    cableFaultDetectionLoadResistance_ohm;         //0x000A ... 0x03E8         *optional

            public ushort    cableFaultDetectionMinimumPeakHeight_hmA;      //0x0000 ... 0x0190         *optional

            public ushort    cableFaultDetectionFaultSensitivityFactor_prcnt;//0x0000 ... 0x0050        *optional


            //-----------------------------------------------------WORD-BOUNDARY-----------------------------------------------------


            public uint      warningDisabledMask;                           //Disables one or multiple warnings:
//ElectronicFaultGeneral//       Mask LSB - Electronic fatal error
                                                                            //       Mask LSB - Electronic warning: LED current low
                                                                            //       Mask LSB - Electronic warning: EFC VDDI voltage low
                                                                            //       Mask LSB - Electronic warning: ABZ interface not ready
                                                                            //       Mask LSB - Electronic warning: System startup
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //       Mask LSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //CouplingSlip//       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //CableFault//       Mask MSB - Off
                                                                            //       Mask MSB - Off
                                                                            //Temperatur//       Mask MSB - Reserved
                                                                            //       Mask MSB - Average group and unique temperature high warning
                                                                            //       Mask MSB - Unique temperature high warning
                                                                            //       Mask MSB - Average group and unique temperature low warning
                                                                            //       Mask MSB - Unique temperature low warning

            public fixed byte reserved2[ 78 ];

            /// <summary>
            /// The last two bytes of the 256-byte block, offsets 254 to 255. Nothing in this class
            /// computes or checks it.
            /// </summary>
            public ushort    checksum;
            }


        //-----------------------------------------------------------------------------------------------------------
        //Constructors
        //-----------------------------------------------------------------------------------------------------------
        /// <summary>Constructor of class instances</summary>
        public Allevex_Piq_St_DeviceData( )
            {
            }


        //-----------------------------------------------------------------------------------------------------------
        //Internal commands for data exchange with the sensor
        //-----------------------------------------------------------------------------------------------------------
        /// <summary>Closes all activities of this class</summary>
        public void Close()
            {
            }

        /// <summary>Resets all class members</summary>
        public void Reset()
            {
            // Reset takes the same lock as every Set and Get, so a reader never sees a mix of old
            // and new snapshot objects. Objects handed out earlier by a Get keep their contents,
            // but later Set calls no longer write into them.
            _DataAccessMutex.WaitOne();

                // The new objects start with timestamp 0, so a Get right after Reset measures age
                // from stamp 0 rather than from a real update.
                _DeviceInformation = new DeviceInformation();
                _EncoderData = new EncoderData();
                _ServiceData = new ServiceData();
                _EventLog = new EventLog();
                _DeviceConfiguration = new DeviceConfiguration();

            // The Mutex is owned by the thread that acquired it, so Reset must release it on the
            // same thread, as every method here does within one call.
            _DataAccessMutex.ReleaseMutex();
            }


        //-----------------------------------------------------------------------------------------------------------
        //Methods for data exchange between the sensor and its clients
        //-----------------------------------------------------------------------------------------------------------
        /// <summary>Updates the device data accordingly</summary>
        public void SetDeviceInformation( string deviceName, 
                                          string modelNumber, string orderNumber, string dateCode, ushort modelAttributes,
                                          string hardwareIdentification, string schematicsNumber, string schematicsDate,
                                          string firmwarePartNumber, string firmwareVersion, string firmwareBuildTime,
                                          uint firmwareChecksumCurrent, uint firmwareChecksumStored, uint firmwareCodeLength_bytes, uint firmwareAreaLength_bytes,
                                          string compilerName, string compilerVersion )
            {
            // Copies each argument into the existing DeviceInformation object one field at a time.
            // The lock keeps a Get from interleaving with these writes. Strings are stored as
            // given, so a null argument replaces the empty-string default with null.
            _DataAccessMutex.WaitOne();

                // The stamp is taken at the moment of storing, not when the device produced the
                // data, so the age that Get returns measures time since this call.
                _DeviceInformation.timestamp = Allevex_Ctb_LibTime.GetStampMs();
                _DeviceInformation.deviceName = deviceName;
                _DeviceInformation.modelNumber = modelNumber;
                _DeviceInformation.orderNumber = orderNumber;
                _DeviceInformation.dateCode = dateCode;                
                _DeviceInformation.modelAttributes = modelAttributes;
                _DeviceInformation.hardwareIdentification = hardwareIdentification;
                _DeviceInformation.schematicsNumber = schematicsNumber;
                _DeviceInformation.schematicsDate = schematicsDate;
                _DeviceInformation.firmwarePartNumber = firmwarePartNumber;
                _DeviceInformation.firmwareVersion = firmwareVersion;
                _DeviceInformation.firmwareBuildTime = firmwareBuildTime;
                _DeviceInformation.firmwareChecksumCurrent = firmwareChecksumCurrent;
                _DeviceInformation.firmwareChecksumStored = firmwareChecksumStored;
                _DeviceInformation.firmwareCodeLength_bytes = firmwareCodeLength_bytes;
                _DeviceInformation.firmwareAreaLength_bytes = firmwareAreaLength_bytes;
                _DeviceInformation.compilerName = compilerName;
                _DeviceInformation.compilerVersion = compilerVersion;

            _DataAccessMutex.ReleaseMutex();
            }

        /// <summary>Get required class member</summary>
        public int GetDeviceInformation( ref DeviceInformation deviceInformation )
            {
            // The incoming value of deviceInformation is ignored and overwritten. After the call
            // it refers to the stored object itself, which later SetDeviceInformation calls keep
            // writing into.
            _DataAccessMutex.WaitOne();

            // Uses the stamp from the last SetDeviceInformation, or the stamp of 0 that a new or
            // reset object carries.
            int age_ms = Allevex_Ctb_LibTime.CalcAgeMs( _DeviceInformation.timestamp );

            // This copies a class reference, not the data. The caller and this class share one
            // object until a Reset replaces the stored one.
            deviceInformation = _DeviceInformation;

            _DataAccessMutex.ReleaseMutex();

            return age_ms;
            }


        /// <summary>Updates the device data accordingly</summary>
        public void SetEncoderData( uint errorCode, 
                                    Phasing phasing, ZGating zGating, ZPolarity zPolarity, uint pulsesPerRevolution, OutputVoltage outputVoltage, OutputType outputType,
                                    uint position_12x20, ushort positionStatus,
                                    int circularSpeed_hrpm, 
                                    ushort temperature_tc )
            {
            // Writes into the existing EncoderData object under the lock, in the same way
            // SetDeviceInformation does. The same fields exist in ServiceData but are stored there
            // only by SetServiceData, so the two snapshots can differ and carry separate stamps.
            _DataAccessMutex.WaitOne();

                _EncoderData.timestamp = Allevex_Ctb_LibTime.GetStampMs();
                _EncoderData.errorCode = errorCode;
                _EncoderData.phasing = phasing;
                _EncoderData.zGating = zGating;
                _EncoderData.zPolarity = zPolarity;
                _EncoderData.pulsesPerRevolution = pulsesPerRevolution;
                _EncoderData.outputVoltage = outputVoltage;
                _EncoderData.outputType = outputType;
                _EncoderData.position_12x20 = position_12x20;
                _EncoderData.positionStatus = positionStatus;
                _EncoderData.circularSpeed_hrpm = circularSpeed_hrpm;
                _EncoderData.temperature_tc = temperature_tc;

            _DataAccessMutex.ReleaseMutex();
            }

        /// <summary>Get required class member</summary>
        public int GetEncoderData( ref EncoderData encoderData )
            {
            // Works like GetDeviceInformation. The caller receives the stored EncoderData object,
            // and the returned age is measured from its last SetEncoderData stamp.
            _DataAccessMutex.WaitOne();

            int age_ms = Allevex_Ctb_LibTime.CalcAgeMs( _EncoderData.timestamp );

            encoderData = _EncoderData;

            _DataAccessMutex.ReleaseMutex();

            return age_ms;
            }


        /// <summary>Updates the device data accordingly</summary>
        public void SetServiceData( 
                                    //api_device
                                    string device_modelNumber, string device_orderNumber, string device_dateCode, ushort device_modelAttributes,

                                    //api_firmware
                                    string firmware_partNumber, 
                                    string firmware_version, string firmware_buildTime,
                                    ushort firmware_checksumCurrent, ushort firmware_checksumStored,

                                    //api_service
                                    uint lifeCycle_operatingTime_sec, uint lifeCycle_circularDistance_rot, 
                                    ushort lifeCycle_nrOfSystemBoots, ushort lifeCycle_nrOfElectronicFaults, ushort lifeCycle_nrOfTemperatureFaults, ushort lifeCycle_nrOfCableFaults, ushort lifeCycle_nrOfCouplingSlipFaults,

                                    //Encoder
                                    Phasing encoder_phasing, ZGating encoder_zGating, ZPolarity encoder_zPolarity, uint encoder_pulsesPerRevolution, uint encoder_position_12x20, ushort encoder_positionStatus,
                                    OutputVoltage encoder_outputVoltage, OutputType encoder_outputType,
                                    bool encoder_programmableUnit, bool encoder_configurableOutputType,
                                    int encoder_circularSpeed_hrpm,
                                    
                                    //System state
                                    uint system_localTime_Ms, short system_temperature_tc, ushort system_voltage_mV,
                                    uint system_errorCode, uint system_errorDisabledMask, uint system_errorInactiveMask, 
                                    uint system_recoveryCode,
                                    uint system_warningCode, uint system_warningDisabledMask, uint system_warningInactiveMask,

                                    ushort system_electronicFaultMonitorState, LedStates system_electronicFaultLedState,
                                    ushort system_couplingSlipFaultMonitorState, LedStates system_couplingSlipFaultLedState,
                                    ushort system_cableFaultMonitorState, LedStates system_cableFaultLedState,
                                    ushort system_temperatureFaultMonitorState, LedStates system_temperatureFaultLedState,
                                    SignalStates system_alarmSignalState )
            {
            // Takes every ServiceData field as a separate argument and copies each one in under
            // the lock. Nothing is validated, so the enums, masks and counters are stored exactly
            // as given.
            _DataAccessMutex.WaitOne();

                // One stamp covers the whole service snapshot, so the age that GetServiceData
                // returns applies to every field at once.
                _ServiceData.timestamp = Allevex_Ctb_LibTime.GetStampMs();

                _ServiceData.device_modelNumber = device_modelNumber;
                _ServiceData.device_orderNumber = device_orderNumber;
                _ServiceData.device_dateCode = device_dateCode;                
                _ServiceData.device_modelAttributes = device_modelAttributes;
                    
                _ServiceData.firmware_partNumber = firmware_partNumber;
                _ServiceData.firmware_version = firmware_version;
                _ServiceData.firmware_buildTime = firmware_buildTime;
                _ServiceData.firmware_checksumCurrent = firmware_checksumCurrent;
                _ServiceData.firmware_checksumStored = firmware_checksumStored;

                _ServiceData.lifeCycle_operatingTime_sec = lifeCycle_operatingTime_sec;
                _ServiceData.lifeCycle_circularDistance_rot = lifeCycle_circularDistance_rot;
                _ServiceData.lifeCycle_nrOfSystemBoots = lifeCycle_nrOfSystemBoots;
                _ServiceData.lifeCycle_nrOfElectronicFaults = lifeCycle_nrOfElectronicFaults;
                _ServiceData.lifeCycle_nrOfTemperatureFaults = lifeCycle_nrOfTemperatureFaults;
                _ServiceData.lifeCycle_nrOfCableFaults = lifeCycle_nrOfCableFaults;
                _ServiceData.lifeCycle_nrOfCouplingSlipFaults = lifeCycle_nrOfCouplingSlipFaults;

                _ServiceData.encoder_phasing = encoder_phasing;
                _ServiceData.encoder_zGating = encoder_zGating;
                _ServiceData.encoder_zPolarity = encoder_zPolarity;
                _ServiceData.encoder_pulsesPerRevolution = encoder_pulsesPerRevolution;
                _ServiceData.encoder_outputVoltage = encoder_outputVoltage;
                _ServiceData.encoder_outputType = encoder_outputType;
                // These assignments are grouped differently from the parameter list, with
                // position, status and speed written after the two flags. The order has no effect,
                // since the lock is held for all of them.
                _ServiceData.encoder_programmableUnit = encoder_programmableUnit;
                _ServiceData.encoder_configurableOutputType = encoder_configurableOutputType;
                _ServiceData.encoder_position_12x20 = encoder_position_12x20;
                _ServiceData.encoder_positionStatus = encoder_positionStatus;
                _ServiceData.encoder_circularSpeed_hrpm = encoder_circularSpeed_hrpm;

                _ServiceData.system_localTime_Ms = system_localTime_Ms;
                _ServiceData.system_temperature_tc = system_temperature_tc;
                _ServiceData.system_voltage_mV = system_voltage_mV;               

                _ServiceData.system_errorCode = system_errorCode;
                _ServiceData.system_errorDisabledMask = system_errorDisabledMask;
                _ServiceData.system_errorInactiveMask = system_errorInactiveMask;

                _ServiceData.system_recoveryCode = system_recoveryCode;

                _ServiceData.system_warningCode = system_warningCode;
                _ServiceData.system_warningDisabledMask = system_warningDisabledMask;
                _ServiceData.system_warningInactiveMask = system_warningInactiveMask;

                _ServiceData.system_electronicFaultMonitorState = system_electronicFaultMonitorState;
                _ServiceData.system_electronicFaultLedState = system_electronicFaultLedState;

                _ServiceData.system_couplingSlipFaultMonitorState = system_couplingSlipFaultMonitorState;
                _ServiceData.system_couplingSlipFaultLedState = system_couplingSlipFaultLedState;

                _ServiceData.system_cableFaultMonitorState = system_cableFaultMonitorState;
                _ServiceData.system_cableFaultLedState = system_cableFaultLedState;

                _ServiceData.system_temperatureFaultMonitorState = system_temperatureFaultMonitorState;
                _ServiceData.system_temperatureFaultLedState = system_temperatureFaultLedState;
                _ServiceData.system_alarmSignalState = system_alarmSignalState;

            _DataAccessMutex.ReleaseMutex();
            }   

        /// <summary>Get required class member</summary>
        public int GetServiceData( ref ServiceData serviceData )
            {
            // Hands back the stored ServiceData object itself together with its age. The incoming
            // value of serviceData is not read.
            _DataAccessMutex.WaitOne();

            int age_ms = Allevex_Ctb_LibTime.CalcAgeMs( _ServiceData.timestamp );

            serviceData = _ServiceData;

            _DataAccessMutex.ReleaseMutex();

            return age_ms;
            }


        /// <summary>Updates the device data accordingly</summary>
        public void SetDeviceConfiguration( string deviceConfiguration )
            {
            // Replaces the configuration string and restamps it. Whatever string is passed, null
            // included, is stored as given.
            _DataAccessMutex.WaitOne();

                _DeviceConfiguration.timestamp = Allevex_Ctb_LibTime.GetStampMs();
                _DeviceConfiguration.deviceConfiguration = deviceConfiguration;

            _DataAccessMutex.ReleaseMutex();
            }

        /// <summary>Get required class member</summary>
        public int GetDeviceConfiguration( ref DeviceConfiguration deviceConfiguration )
            {
            // Returns the shared DeviceConfiguration object and the age of its last
            // SetDeviceConfiguration stamp.
            _DataAccessMutex.WaitOne();

            int age_ms = Allevex_Ctb_LibTime.CalcAgeMs( _DeviceConfiguration.timestamp );

            deviceConfiguration = _DeviceConfiguration;

            _DataAccessMutex.ReleaseMutex();

            return age_ms;
            }


        /// <summary>Updates the device data accordingly</summary>
        public void SetEventLog( uint updateCounter, ushort nrOfEvents, uint[] timeStamp_sec_array, LogEventType[] eventType_array, LogEventLevel[] eventLevel_array, uint[] eventParameter_array )
            {
            // Enumerable.Count is compared with the ushort nrOfEvents, so a log can hold at most
            // 65535 events. If any array length differs from nrOfEvents, the call does nothing and
            // the previous log stays in place without any signal. A null array makes Count throw
            // here, before the lock is taken.
            if ( (timeStamp_sec_array.Count<uint>() == nrOfEvents) &&
                 (eventType_array.Count<LogEventType>() == nrOfEvents) &&
                 (eventLevel_array.Count<LogEventLevel>() == nrOfEvents) &&
                 (eventParameter_array.Count<uint>() == nrOfEvents) )
                {
                _DataAccessMutex.WaitOne();

                // A new instance takes the log, so one handed out earlier never changes under its
                // reader, whose count and arrays stay a matching set.
                _EventLog = new EventLog();
                _EventLog.timestamp = Allevex_Ctb_LibTime.GetStampMs();
                _EventLog.updateCounter = updateCounter;
                _EventLog.nrOfEvents = nrOfEvents;
                // The caller's arrays are stored by reference, not copied. Writing into them after
                // this call also changes the stored log, including any copy already handed out by
                // GetEventLog.
                _EventLog.timeStamp_sec_array = timeStamp_sec_array;
                _EventLog.eventType_array = eventType_array;
                _EventLog.eventLevel_array = eventLevel_array;
                _EventLog.eventParameter_array = eventParameter_array;

                _DataAccessMutex.ReleaseMutex();
                }
            }

        /// <summary>Get required class member</summary>
        public int GetEventLog( ref EventLog eventLog )
            {
            // The stored log object and its age are read under the same lock, so both come from
            // the same SetEventLog call.
            _DataAccessMutex.WaitOne();

                // The stored EventLog instance is returned; a later SetEventLog stores a new one
                // and leaves this one as it is.
                eventLog = _EventLog;
                // Unlike the other Get methods, the age is computed after the reference is taken.
                // Since both happen under the lock, the order makes no difference to the result.
                int age_ms = Allevex_Ctb_LibTime.CalcAgeMs( _EventLog.timestamp );

            _DataAccessMutex.ReleaseMutex();

            return age_ms;
            }
        }

    }
