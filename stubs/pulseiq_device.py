#!/usr/bin/env python3
"""Stand-in for the PulseIQ encoder: answers the service tool's frames on a pseudo-terminal.

Usage: python3 stubs/pulseiq_device.py [LINK_PATH]      (default /dev/ttyUSB_PIQ)

Opens a pty, links LINK_PATH to its slave side, prints "ready LINK_PATH" and serves the
framed protocol of Allevex_Piq_St_DeviceIo.cs from a small device state machine.
"""
import atexit, errno, os, select, signal, struct, sys, termios, time, tty


def crc16(data, crc=0xFFFF):
    """CRC-16/CCITT-FALSE: poly 0x1021, init 0xFFFF, no reflection, no final XOR."""
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else crc << 1
        crc &= 0xFFFF
    return crc


class Layout:
    """A packed little-endian struct described as "name:fmt name:fmt ..."."""
    def __init__(self, spec, size):
        pairs = [f.split(":") for f in spec.split()]
        self.names = [n for n, _ in pairs]
        self.codes = [f for _, f in pairs]
        self.st = struct.Struct("<" + "".join(self.codes))
        assert self.st.size == size, (spec.split()[0], self.st.size, size)
        self.size = size

    def pack(self, **kw):
        vals = []
        for name, code in zip(self.names, self.codes):
            v = kw.pop(name, b"" if code.endswith("s") else 0)
            vals.append(v.encode("ascii") if isinstance(v, str) else v)
        assert not kw, kw
        return self.st.pack(*vals)

    def unpack(self, data):
        return dict(zip(self.names, self.st.unpack_from(data)))


# ---- layouts (sizes from the C# structs, Pack = 1) ----
HEADER = Layout("sync:4s length:H revision:H lengthBody:H reserved:8s crc:H", 20)
START = Layout("identifier:H revision:H", 4)
HOST_000 = Layout("type:H length:H reserved:32s", 36)
HOST_100 = Layout("originatorCode:I length:H dummy:H reserved:32s", 40)
HOST_200 = Layout("tag:I totalLength:I sequenceNr:H dummy:H offset:I length:H reserved:6s", 24)
CONFIG = Layout(
    "modelNumber:16s orderNumber:16s dateCode:16s programmableUnit:H configurableOutputType:H "
    "pulsesPerRevolution:I phasing:H zGating:H zPolarity:H outputType:H outputVoltage:H "
    "reserved1:62s errorDisabledMask:I durationFaultRecoveredState_min:H "
    "durationCouplingSlipFault_sec:H durationCableFault_sec:H lowerPcbTemperatureErrorLimit_degC:h "
    "upperPcbTemperatureErrorLimit_degC:h lowerPcbTemperatureWarningLimit_degC:h "
    "upperPcbTemperatureWarningLimit_degC:h hysteresisPcbTemperatureRecovery_degC:H "
    "durationEncoderFault_sec:H slipDetectionCycleMonitorLength:H "
    "slipDetectionCycleMonitorThreshold:H slipDetectionSpeedChangeFactor_prcnt:H "
    "slipDetectionSpeedChangePeriod_ms:H slipDetectionPeakDeterminationPeriod_ms:H "
    "slipDetectionLowerSpeedLimit_rpm:H cableFaultDetectionCycleMonitorLength:H "
    "cableFaultDetectionCycleMonitorThreshold:H cableFaultDetectionLoadResistance_ohm:H "
    "cableFaultDetectionMinimumPeakHeight_hmA:H cableFaultDetectionFaultSensitivityFactor_prcnt:H "
    "warningDisabledMask:I reserved2:78s checksum:H", 256)
assert CONFIG.st.size - 2 == 254  # checksum sits at offset 254
DEV_001 = Layout(
    "deviceName:32s modelNumber:32s orderNumber:32s dateCode:32s modelAttributes:H dummy1:H "
    "hardwareIdentification:32s schematicsNumber:32s schematicsDate:32s firmwarePartNumber:32s "
    "firmwareVersion:32s firmwareBuildTime:32s firmwareChecksumCurrent:H firmwareChecksumStored:H "
    "firmwareCodeLength_bytes:I firmwareAreaLength_bytes:I compilerName:32s compilerVersion:32s "
    "reserved:32s", 432)
DEV_004 = Layout(
    "errorCode:I phasing:H zGating:H zPolarity:H temperature_tc:H pulsesPerRevolution:I "
    "outputVoltage:H outputType:H position_12x20:I positionStatus:H dummy:H "
    "circularSpeed_hrpm:i reserved:32s", 64)
DEV_014 = Layout(
    "device_modelNumber:32s device_orderNumber:32s device_dateCode:32s device_modelAttributes:H "
    "dummy1:H firmware_partNumber:32s firmware_version:32s firmware_buildTime:32s "
    "firmware_checksumCurrent:H firmware_checksumStored:H lifeCycle_operatingTime_sec:I "
    "lifeCycle_circularDistance_rot:I lifeCycle_nrOfSystemBoots:H lifeCycle_nrOfElectronicFaults:H "
    "lifeCycle_nrOfTemperatureFaults:H lifeCycle_nrOfCableFaults:H lifeCycle_nrOfCouplingSlipFaults:H "
    "encoder_phasing:H encoder_zGating:H encoder_zPolarity:H encoder_pulsesPerRevolution:I "
    "encoder_position_12x20:I encoder_positionStatus:H encoder_outputVoltage:H encoder_outputType:H "
    "encoder_programmableUnit:H encoder_configurableOutputType:H encoder_circularSpeed_hrpm:i "
    "dummy2:H system_localTime_Ms:I system_temperature_tc:h system_voltage_mV:H system_errorCode:I "
    "system_recoveryCode:I system_errorDisabledMask:I system_errorInactiveMask:I system_warningCode:I "
    "system_warningDisabledMask:I system_warningInactiveMask:I "
    "system_electronicFaultMonitorState:H system_electronicFaultLedState:H "
    "system_couplingSlipFaultMonitorState:H system_couplingSlipFaultLedState:H "
    "system_cableFaultMonitorState:H system_cableFaultLedState:H "
    "system_temperatureFaultMonitorState:H system_temperatureFaultLedState:H "
    "system_alarmSignalState:H dummy4:H reserved:64s", 368)
DEV_015 = Layout("length:H dummy:H reserved:32s", 36)
DEV_016 = Layout("updateCounter:I nrOfEvents:H sizeOfEvent:H reserved:32s", 40)
LOG_ENTRY = Layout("timeStamp_sec:I eventType:H eventLevel:H eventParameter:I", 12)

SYNC = b"\x5A\xA5\x5A\xA5"
MAX_BODY = 400                  # D_PIQ_MAX_MESSAGE_BODY_LENGTH
MAX_LOG_SENT = 20
MAX_IMAGE = 4 << 20             # largest firmware image accepted
NOTICE, ERROR, WARNING = 1, 2, 3                             # LogEventLevel
LED_OPERATIONAL, LED_WARNING, LED_FAILURE, LED_RECOVERED = 2, 3, 4, 5
SIG_OPERATIONAL, SIG_FAILURE = 2, 3
SETTERS = {8: "phasing", 9: "zGating", 10: "zPolarity", 11: "pulsesPerRevolution",
           12: "outputVoltage", 13: "outputType"}


def text(raw):
    return raw.split(b"\0", 1)[0].decode("ascii", "replace")


def frame(identifier, payload):
    """Wrap START + payload (+ pad) + END crc in a header."""
    body = START.pack(identifier=identifier, revision=1) + payload
    if len(body) & 1:
        body += b"\0"
    body += struct.pack("<H", crc16(body))
    assert len(body) <= MAX_BODY or identifier == 1   # device information is 438 bytes
    head = HEADER.pack(sync=SYNC, length=20, revision=1, lengthBody=len(body))[:18]
    return head + struct.pack("<H", crc16(head)) + body


def factory_config():
    # programmableUnit follows the struct comment (0 = Enabled); configurableOutputType 1 = Enabled
    return seal(CONFIG.pack(
        modelNumber="PIQ-1000-HD", orderNumber="PIQ1000-1024-TD", dateCode="2219",
        programmableUnit=0, configurableOutputType=1, pulsesPerRevolution=1024,
        phasing=1, zGating=1, zPolarity=1, outputType=1, outputVoltage=1,
        durationFaultRecoveredState_min=60, durationCouplingSlipFault_sec=10,
        durationCableFault_sec=10, lowerPcbTemperatureErrorLimit_degC=-45,
        upperPcbTemperatureErrorLimit_degC=105, lowerPcbTemperatureWarningLimit_degC=-40,
        upperPcbTemperatureWarningLimit_degC=85, hysteresisPcbTemperatureRecovery_degC=5,
        durationEncoderFault_sec=5, slipDetectionCycleMonitorLength=100,
        slipDetectionCycleMonitorThreshold=10, slipDetectionSpeedChangeFactor_prcnt=20,
        slipDetectionSpeedChangePeriod_ms=50, slipDetectionPeakDeterminationPeriod_ms=50,
        slipDetectionLowerSpeedLimit_rpm=30, cableFaultDetectionCycleMonitorLength=100,
        cableFaultDetectionCycleMonitorThreshold=10, cableFaultDetectionLoadResistance_ohm=120,
        cableFaultDetectionMinimumPeakHeight_hmA=50,
        cableFaultDetectionFaultSensitivityFactor_prcnt=25))


def seal(block):
    """Recompute the configuration checksum (CRC-16 of the first 254 bytes)."""
    block = bytes(block[:254])
    return block + struct.pack("<H", crc16(block))


class Device:
    def __init__(self):
        now = time.monotonic()
        self.config = factory_config()
        self.fw = dict(partNumber="PIQ-FW-0100", version="1.00.07",
                       buildTime="2022-03-14 10:21:33", current=0x5A3C, stored=0x5A3C,
                       codeLength=98304, areaLength=131072)
        self.upload = None                    # [tag, totalLength, image, received-flags]
        self.op_base, self.op_t0 = 987654, now  # operating time = base + elapsed
        self.boot_t0 = now
        self.distance, self.boots = 123456, 17
        self.faults = {"electronic": 2, "temperature": 0, "cable": 3, "slip": 1}
        self.temperature_tc, self.voltage_mV = 235, 11980
        self.position = (5 << 20) | 0x80000   # 5 turns + half a turn
        self.error, self.recovery, self.warning = 1 << 16, 1 << 1, 1 << 0
        self.error_inactive = self.warning_inactive = 0
        self.log_counter = 0
        self.log = []
        for ts, typ, lvl, par in [(1000, 1, NOTICE, 0), (52311, 22, ERROR, 9870),
                                  (120455, 61, ERROR, (123 << 16) | 45),
                                  (300120, 25, WARNING, 0), (450990, 102, WARNING, 712),
                                  (987650, 1, NOTICE, 0)]:
            self.add_event(typ, lvl, par, ts)

    # ---- state helpers ----
    def cfg(self):
        return CONFIG.unpack(self.config)

    def set_cfg(self, **kw):
        c = self.cfg()
        c.update(kw)
        self.config = seal(CONFIG.pack(**c))

    def op_time(self):
        return int(self.op_base + time.monotonic() - self.op_t0) & 0xFFFFFFFF

    def add_event(self, typ, level, param=0, ts=None):
        self.log.append((self.op_time() if ts is None else ts, typ, level, param))
        del self.log[:-64]                    # the device keeps a bounded log
        self.log_counter += 1

    def model_attributes(self, c):
        return ((c["programmableUnit"] == 0) | (c["outputVoltage"] == 2) << 1
                | (c["outputType"] == 2) << 2)

    def led(self, c, shift):
        """LED state of one 8-bit fault group (electronic 0, slip 8, cable 16, temperature 24)."""
        g = 0xFF << shift
        if self.error & ~self.error_inactive & ~c["errorDisabledMask"] & g:
            return LED_FAILURE
        if self.recovery & g:
            return LED_RECOVERED
        if self.warning & ~self.warning_inactive & ~c["warningDisabledMask"] & g:
            return LED_WARNING
        return LED_OPERATIONAL

    # ---- answers ----
    def device_information(self, c):
        f = self.fw
        return frame(1, DEV_001.pack(
            deviceName="PulseIQ Encoder", modelNumber=text(c["modelNumber"]),
            orderNumber=text(c["orderNumber"]), dateCode=text(c["dateCode"]),
            modelAttributes=self.model_attributes(c), hardwareIdentification="PIQ-HW-MAIN-REV-C",
            schematicsNumber="SCH-PIQ-1000-03", schematicsDate="2021-11-08",
            firmwarePartNumber=f["partNumber"], firmwareVersion=f["version"],
            firmwareBuildTime=f["buildTime"], firmwareChecksumCurrent=f["current"],
            firmwareChecksumStored=f["stored"], firmwareCodeLength_bytes=f["codeLength"],
            firmwareAreaLength_bytes=f["areaLength"], compilerName="GNU Arm Embedded GCC",
            compilerVersion="10.3.1 20210824"))

    def encoder_data(self, c):
        return frame(4, DEV_004.pack(
            errorCode=self.error, phasing=c["phasing"], zGating=c["zGating"],
            zPolarity=c["zPolarity"], temperature_tc=self.temperature_tc & 0xFFFF,
            pulsesPerRevolution=c["pulsesPerRevolution"], outputVoltage=c["outputVoltage"],
            outputType=c["outputType"], position_12x20=self.position))

    def service_data(self, c):
        f, n = self.fw, self.faults
        alarm = SIG_FAILURE if self.error & ~self.error_inactive & ~c["errorDisabledMask"] \
            else SIG_OPERATIONAL
        return frame(14, DEV_014.pack(
            device_modelNumber=text(c["modelNumber"]), device_orderNumber=text(c["orderNumber"]),
            device_dateCode=text(c["dateCode"]), device_modelAttributes=self.model_attributes(c),
            firmware_partNumber=f["partNumber"], firmware_version=f["version"],
            firmware_buildTime=f["buildTime"], firmware_checksumCurrent=f["current"],
            firmware_checksumStored=f["stored"], lifeCycle_operatingTime_sec=self.op_time(),
            lifeCycle_circularDistance_rot=self.distance, lifeCycle_nrOfSystemBoots=self.boots,
            lifeCycle_nrOfElectronicFaults=n["electronic"],
            lifeCycle_nrOfTemperatureFaults=n["temperature"], lifeCycle_nrOfCableFaults=n["cable"],
            lifeCycle_nrOfCouplingSlipFaults=n["slip"], encoder_phasing=c["phasing"],
            encoder_zGating=c["zGating"], encoder_zPolarity=c["zPolarity"],
            encoder_pulsesPerRevolution=c["pulsesPerRevolution"],
            encoder_position_12x20=self.position, encoder_outputVoltage=c["outputVoltage"],
            encoder_outputType=c["outputType"],
            encoder_programmableUnit=int(c["programmableUnit"] == 0),
            encoder_configurableOutputType=int(c["configurableOutputType"] == 1),
            system_localTime_Ms=int((time.monotonic() - self.boot_t0) * 1000) & 0xFFFFFFFF,
            system_temperature_tc=self.temperature_tc, system_voltage_mV=self.voltage_mV,
            system_errorCode=self.error, system_recoveryCode=self.recovery,
            system_errorDisabledMask=c["errorDisabledMask"],
            system_errorInactiveMask=self.error_inactive, system_warningCode=self.warning,
            system_warningDisabledMask=c["warningDisabledMask"],
            system_warningInactiveMask=self.warning_inactive,
            system_electronicFaultMonitorState=1, system_electronicFaultLedState=self.led(c, 0),
            system_couplingSlipFaultMonitorState=1, system_couplingSlipFaultLedState=self.led(c, 8),
            system_cableFaultMonitorState=1, system_cableFaultLedState=self.led(c, 16),
            system_temperatureFaultMonitorState=1,
            system_temperatureFaultLedState=self.led(c, 24), system_alarmSignalState=alarm))

    def configuration(self, c):
        return frame(15, DEV_015.pack(length=len(self.config)) + self.config)

    def event_log(self, c):
        sent = self.log[-MAX_LOG_SENT:]
        return frame(16, DEV_016.pack(updateCounter=self.log_counter, nrOfEvents=len(sent),
                                      sizeOfEvent=LOG_ENTRY.size) + b"".join(
            LOG_ENTRY.pack(timeStamp_sec=t, eventType=y, eventLevel=l, eventParameter=p)
            for t, y, l, p in sent))

    # ---- requests ----
    def handle(self, body):
        """Handle one verified body (START .. END); return the answer frame or None."""
        if len(body) < START.size + 2:
            return None
        ident = START.unpack(body)["identifier"]
        msg = body[START.size:-2]
        if ident == 0 and len(msg) >= HOST_000.size:
            r = HOST_000.unpack(msg)
            return self.common(r["type"], msg[HOST_000.size:HOST_000.size + r["length"]])
        if ident == 100 and len(msg) >= HOST_100.size:
            r = HOST_100.unpack(msg)
            data = msg[HOST_100.size:HOST_100.size + r["length"]][:256]
            self.config = seal(data + self.config[len(data):])
        elif ident == 200 and len(msg) >= HOST_200.size:
            self.firmware_chunk(HOST_200.unpack(msg), msg[HOST_200.size:])
        return None

    def common(self, typ, param):
        answers = {1: self.device_information, 2: self.encoder_data, 3: self.service_data,
                   4: self.event_log, 5: self.configuration}
        if typ in answers:
            return answers[typ](self.cfg())
        val = struct.unpack_from("<I", param.ljust(4, b"\0"))[0]
        if typ == 6:                                      # RebootDevice
            self.boots = (self.boots + 1) & 0xFFFF
            self.boot_t0 = time.monotonic()
            self.add_event(1, NOTICE)
        elif typ == 7:                                    # ResetRecordedData
            self.op_base, self.op_t0 = 0, time.monotonic()
            self.distance = self.boots = 0
            self.faults = dict.fromkeys(self.faults, 0)
        elif typ in SETTERS:
            self.set_cfg(**{SETTERS[typ]: val if typ == 11 else val & 0xFFFF})
        elif typ == 14:                                   # PresetZIndexLocation
            self.position &= 0xFFF00000
        elif typ == 15:                                   # ClearError
            self.error &= ~val & 0xFFFFFFFF
            self.recovery &= ~val & 0xFFFFFFFF
        elif typ in (16, 17) and len(param) >= 6:         # Alter disabled masks
            mode = struct.unpack_from("<H", param, 4)[0]
            key = "errorDisabledMask" if typ == 16 else "warningDisabledMask"
            mask = self.cfg()[key]
            mask = {0: mask & ~val, 1: mask | val, 2: mask ^ val}.get(mode, mask)
            self.set_cfg(**{key: mask & 0xFFFFFFFF})
        elif typ == 18:                                   # ResetConfigurationToFactoryDefaults
            self.config = factory_config()
        elif typ == 19:                                   # ClearEventLog
            self.log.clear()
            self.log_counter += 1
        return None

    def firmware_chunk(self, r, data):
        """Collect one upload (one tag) at a time; a new tag or sequence 0 restarts it."""
        data = data[:r["length"]]
        tag, total, off = r["tag"], r["totalLength"], r["offset"]
        if not 0 < total <= MAX_IMAGE or off + len(data) > total:
            return
        up = self.upload
        if r["sequenceNr"] == 0 or up is None or up[:2] != [tag, total]:
            up = self.upload = [tag, total, bytearray(total), bytearray(total)]
        up[2][off:off + len(data)] = data
        up[3][off:off + len(data)] = b"\1" * len(data)
        if all(up[3]):                                    # image complete
            self.fw["current"] = self.fw["stored"] = crc16(up[2])
            self.upload = None


class Receiver:
    """Reassembles frames from an arbitrarily split byte stream."""
    def __init__(self):
        self.buf = bytearray()

    def feed(self, data):
        self.buf += data
        bodies = []
        while True:
            i = self.buf.find(SYNC)
            if i < 0:
                del self.buf[:max(0, len(self.buf) - 3)]  # keep a possible partial sync
                return bodies
            del self.buf[:i]
            if len(self.buf) < HEADER.size:
                return bodies
            h = HEADER.unpack(self.buf)
            if (h["length"] != 20 or h["revision"] != 1 or h["lengthBody"] < START.size + 2
                    or h["crc"] != crc16(self.buf[:18])):
                del self.buf[:1]                          # bad header: resync
                continue
            end = HEADER.size + h["lengthBody"]
            if len(self.buf) < end:
                return bodies
            body = bytes(self.buf[HEADER.size:end])
            if struct.unpack("<H", body[-2:])[0] != crc16(body[:-2]):
                del self.buf[:1]                          # bad body: resync
                continue
            del self.buf[:end]
            bodies.append(body)

    def flush_stale(self):
        """After a quiet spell, salvage any complete frame, then drop the stale tail."""
        bodies = []
        while self.buf:
            del self.buf[:1]
            bodies += self.feed(b"")
        return bodies


def write_all(master, slave, data):
    while data:
        if not select.select([], [master], [], 1.0)[1]:
            termios.tcflush(slave, termios.TCIFLUSH)      # nobody reads: drop stale output
            return
        try:
            data = data[os.write(master, data):]
        except BlockingIOError:
            continue
        except OSError as e:
            if e.errno != errno.EIO:
                raise
            time.sleep(0.05)
            return


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB_PIQ"
    master, slave = os.openpty()                          # keep slave open: no EIO on master
    tty.setraw(slave)
    os.set_blocking(master, False)
    name = os.ttyname(slave)
    if os.path.lexists(link):
        os.unlink(link)
    os.symlink(name, link)

    def cleanup():
        try:
            if os.path.islink(link) and os.readlink(link) == name:
                os.unlink(link)
        except OSError:
            pass
    atexit.register(cleanup)
    for s in (signal.SIGTERM, signal.SIGINT):
        signal.signal(s, lambda *_: sys.exit(0))

    print("ready " + link, flush=True)
    dev, rx, last_rx = Device(), Receiver(), time.monotonic()
    while True:
        if not select.select([master], [], [], 0.5)[0]:
            bodies = rx.flush_stale() if rx.buf and time.monotonic() - last_rx > 1.0 else []
        else:
            try:
                data = os.read(master, 4096)
            except BlockingIOError:
                continue
            except OSError as e:
                if e.errno != errno.EIO:
                    raise
                time.sleep(0.1)
                continue
            last_rx = time.monotonic()
            bodies = rx.feed(data)
        for body in bodies:
            answer = dev.handle(body)
            if answer:
                write_all(master, slave, answer)


if __name__ == "__main__":
    main()
