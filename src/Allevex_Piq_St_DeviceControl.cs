/*
 * Drives a serial device from one background worker thread through a queued request loop. Public
 * methods such as ConnectDevice or SetPhasing pack their arguments into a Hashtable plus a display
 * string and append a request to a first-in-first-out list guarded by a static Mutex. The worker
 * takes at most one request per pass, about every 50 ms, and acts on it according to a state kept
 * between passes: Start, Disconnected, Connecting, Connected or Disconnecting. Device work goes
 * through BelvoTec_Application._DeviceIo and progress text goes through
 * BelvoTec_Application._Notifications. Close queues StopThread and blocks until the worker ends,
 * and GetControlState lets other threads read the current state.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.IO;
using System.IO.Ports;

namespace BelvoTec
    {
    /// <summary>
    /// Holds a request queue and a connection state for the worker. The worker thread field and the
    /// mutex are static, so all instances share them, while the queue and the state belong to each
    /// instance.
    /// </summary>
    public class Allevex_Piq_St_DeviceControl 
        {
        /// <summary>
        /// Each value names one operation the worker can perform. None is what
        /// GetDeviceControlRequest returns when the queue is empty, and the worker's branches treat
        /// it as nothing to do.
        /// </summary>
        public enum DeviceControlRequest
            {
            None=0,
            /// <summary>
            /// StopThread is checked before any state branch runs, so it ends the worker whatever
            /// the current state is.
            /// </summary>
            StopThread,
            ConnectDevice,
            DisconnectDevice,
            QueryDeviceInformation,
            QueryEncoderData,
            QueryServiceData,
            QueryEventLog,
            RebootDevice,
            ResetRecordedData,
            UploadFirmware,
            SetPhasing,
            SetZGating,
            SetZPolarity,
            SetPulsesPerRevolution,
            SetOutputVoltage,
            SetOutputType,
            PresetZIndexLocation,
            ClearError,
            AlterDisabledErrorMask,
            AlterDisabledWarningMask,
            SetDeviceConfiguration,
            QueryDeviceConfiguration,
            ResetConfigurationToFactoryDefaults,
            ClearEventLog
            }

        /// <summary>
        /// One queued request: the operation, its named arguments and an optional text shown in
        /// notifications. parameter is null for operations without arguments, and info is null when
        /// the caller gives none.
        /// </summary>
        internal struct DeviceControlRequestElement
            {
            internal DeviceControlRequest request { get; set; }
            /// <summary>
            /// Keys and boxed types stored here must match what the worker reads. For example,
            /// SetPulsesPerRevolution stores a UInt32 under "pulsesPerRevolution" and the worker
            /// unboxes it with (uint); unboxing to a different type throws InvalidCastException.
            /// </summary>
            internal Hashtable             parameter;
            internal String                info;
            }
        /// <summary>
        /// Pending requests in order of arrival. Producers append at the end and the worker removes
        /// from index 0. The list is read and written only while _DataAccessMutex is held.
        /// </summary>
        List<DeviceControlRequestElement> _DeviceControlRequestList = new List<DeviceControlRequestElement>();
        /// <summary>
        /// Current state of the worker's state machine. The worker copies it into a local at the
        /// start of each pass and writes the result back at the end, so other threads see a change
        /// only once a pass is complete.
        /// </summary>
        private DeviceControlState        _DeviceControlState { get; set; }
       
        /// <summary>
        /// Called from any thread by the public methods to queue a request. Requests are never
        /// merged or dropped here, so calling a public method twice queues two requests, and the
        /// worker handles both in turn.
        /// </summary>
        private void SetDeviceControlRequest(DeviceControlRequest request,Hashtable parameter,string info = null)
            {
            // Holding the mutex around Add keeps producers and the worker from changing the list
            // at the same time.
            _DataAccessMutex.WaitOne();
            DeviceControlRequestElement e = new DeviceControlRequestElement{request = request, parameter = parameter, info = info};
            _DeviceControlRequestList.Add(e);
            _DataAccessMutex.ReleaseMutex();
            }

        /// <summary>
        /// Pops the oldest request, or returns None with both outputs null when the list is empty.
        /// Example: after ConnectDevice("COM3") and then QueryEncoderData(), the first call returns
        /// ConnectDevice with parameter["serialPort"] = "COM3", the second returns QueryEncoderData
        /// with a null parameter, and the third returns None.
        /// </summary>
        private DeviceControlRequest GetDeviceControlRequest(out Hashtable parameter, out string info)
            {
            DeviceControlRequest request = DeviceControlRequest.None;
            // Both outputs are set before the mutex is taken, so the empty-queue path hands back
            // null for each.
            parameter = null;
            info = null;
            _DataAccessMutex.WaitOne();
            if (_DeviceControlRequestList.Count() > 0)
                {
                // Taking index 0 and removing it shifts the remaining items down, which keeps
                // requests in their order of arrival.
                DeviceControlRequestElement e = _DeviceControlRequestList[0];
                _DeviceControlRequestList.RemoveAt(0);
                request   = e.request;
                parameter = e.parameter;
                info      = e.info;
                } 
            _DataAccessMutex.ReleaseMutex();
            return request;
            }
        //--------------------------------------------------------------------------------------     
        static  Thread    _DeviceControlThread { get; set; }  = null;
        /// <summary>
        /// A System.Threading.Mutex is owned by the thread that waits on it and must be released by
        /// that same thread, so each WaitOne and ReleaseMutex pair sits inside one method. Because
        /// it is static, it guards the queues and states of every instance.
        /// </summary>
        private static Mutex   _DataAccessMutex = new Mutex();   
        //--------------------------------------------------------------------------------------     
        public Allevex_Piq_St_DeviceControl()
            {
            // The worker starts at construction. Requests can be queued right away.
            _DeviceControlThread      = new Thread(DeviceControlThread);
            // The name identifies the worker in debuggers and thread listings.
            _DeviceControlThread.Name = "DeviceControl";
            _DeviceControlThread.Start();
            }

        /// <summary>
        /// Stops the worker and blocks the caller until it has ended. StopThread goes to the back
        /// of the queue, so every request queued before it is still taken first. The worker takes
        /// one request per pass, so with three requests ahead Close waits at least about four
        /// passes, roughly 200 ms.
        /// </summary>
        public  void  Close()
            {
            // No parameter is needed, because the worker breaks out of its loop before it would
            // read any.
            SetDeviceControlRequest(DeviceControlRequest.StopThread,null);
            // Polls every 10 ms instead of joining. The loop ends as soon as the worker is no
            // longer alive, or at once if no worker thread exists.
            while (_DeviceControlThread != null && _DeviceControlThread.IsAlive)
                {
                try
                    {
                    // If the calling thread is interrupted during Sleep, the
                    // ThreadInterruptedException is swallowed and the wait goes on.
                    Thread.Sleep(10); // wait 10 msec                    
                    }
                catch (Exception e)
                    {
                    // not necessary to handle
                    }
                }
            }

        /// <summary>
        /// Worker body. Each loop pass takes at most one request, runs the branch for the current
        /// state, stores the new state and sleeps 50 ms. It runs until StopThread is taken or a
        /// ThreadInterruptedException reaches the outer handler, for example one raised while
        /// waiting on the mutex.
        /// </summary>
        public void DeviceControlThread()
            {
            // Kept across passes. The Disconnected branch stores ConnectDevice's port name on one
            // pass, and the Connecting branch uses it on the next.
            string     serialPort   = "";

            // Set before the loop so the first pass announces the disconnected state.
            _DeviceControlState = DeviceControlState.Start;
            try
                { 
                while (true)
                    {
                    Hashtable          parameter;
                    string             info;
                    // One request is dequeued on every pass whatever the state. The state branches
                    // decide whether it is used, and a request that a branch does not look at is
                    // gone after this pass.
                    DeviceControlRequest request = GetDeviceControlRequest(out parameter,out info);                   
                    // Breaking here leaves the loop without running any state branch, so the state
                    // stored by the previous pass remains what GetControlState reports.
                    if (request == DeviceControlRequest.StopThread) break;
                    // process state
                    DeviceControlState state = _DeviceControlState;
                    switch (state)
                        {
                        // The first pass reports the disconnected state, then hands the request
                        // taken on this pass, such as an early ConnectDevice, on to Disconnected.
                        case DeviceControlState.Start:
                            {
                            // formal state
                            BelvoTec_Application._Notifications.SetNotification("Device disconnected");
                            // The fall-through below leaves the local state at Disconnected, or at
                            // Connecting if the request taken on this pass was ConnectDevice.
                            state = DeviceControlState.Disconnected;
                            goto case DeviceControlState.Disconnected;
                            }
                        // Only ConnectDevice is acted on here. Any other request taken while
                        // disconnected, including Query and Set requests, is consumed and has no
                        // effect. The connection attempt itself waits for the next pass.
                        case DeviceControlState.Disconnected:
                            {
                            if (request == DeviceControlRequest.ConnectDevice)
                                {
                                // The parameter table exists here because the public ConnectDevice
                                // method always builds one with this key.
                                serialPort = (string)parameter["serialPort"];
                                state      = DeviceControlState.Connecting;
                                }
                            break;
                            }
                        // Entered one pass after ConnectDevice was taken. The request dequeued on
                        // this pass is not looked at, so a request queued directly behind
                        // ConnectDevice is consumed here with no effect.
                        case DeviceControlState.Connecting:
                            {
                            string notice = null;
                            // Earlier notifications are cleared so the connect attempt's text
                            // starts fresh.
                            BelvoTec_Application._Notifications.ClearNotifications();
                            BelvoTec_Application._Notifications.SetNotification("Connecting device ....");
                            // At most two attempts: i runs 2 and then 1, and the loop stops early
                            // on the first null notice. A null return from Open counts as success;
                            // a string is the failure text, and the last one received is kept.
                            for (int i = 2; i > 0; i--)
                                {
                                notice = BelvoTec_Application._DeviceIo.Open(serialPort);
                                if (notice == null)
                                    {
                                    break;
                                    }
                                }
                            // Example: the first Open returns a failure text and the second
                            // returns null, so notice ends null, " succeeded" is appended and the
                            // state becomes Connected.
                            if (notice == null)
                                {
                                BelvoTec_Application._Notifications.AppendNotification(" succeeded");
                                }
                            else
                                {
                                BelvoTec_Application._Notifications.AppendNotification(" failed");
                                }
                            if ( notice == null)
                                {
                                BelvoTec_Application._Notifications.SetNotification("Device connected" );
                                state = DeviceControlState.Connected; 
                                }
                            // On failure the failure text is shown, Close is called on DeviceIo,
                            // and the machine goes back to Disconnected, where a new ConnectDevice
                            // is needed to try again.
                            if ( notice != null)
                                {
                                BelvoTec_Application._Notifications.SetNotification(notice);
                                BelvoTec_Application._DeviceIo.Close();
                                BelvoTec_Application._Notifications.SetNotification("Device disconnected");
                                state = DeviceControlState.Disconnected;
                                }
                            break;
                            }
                        // Each pass first checks that the port is still open. If it is not, the
                        // state moves to Disconnecting and the request taken on this pass is not
                        // handled.
                        case DeviceControlState.Connected:
                            {
                            if (!BelvoTec_Application._DeviceIo.IsOpen())
                            {
                            state = DeviceControlState.Disconnecting;
                            break;
                            }
                            // Every operation below runs on this thread and finishes before the
                            // pass ends, so a slow device call delays all later requests. Each
                            // case treats a null notice as success and a string as the failure
                            // reason.
                            switch (request)
                                {
                                // Only the state changes here. Closing happens in the
                                // Disconnecting branch on the next pass.
                                case DeviceControlRequest.DisconnectDevice: 
                                    {
                                    state = DeviceControlState.Disconnecting;
                                    break;
                                    }
                                case DeviceControlRequest.RebootDevice:
                                    {
                                    BelvoTec_Application._Notifications.SetNotification("Rebooting Device ... ");
                                    // The state stays Connected after a reboot request. If the
                                    // port closes as a result, the IsOpen check on a later pass
                                    // moves the state to Disconnecting.
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.RebootDevice, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                // This query case and the three after it write no opening
                                // notification and append text only on failure, so a successful
                                // query leaves the notifications unchanged.
                                case DeviceControlRequest.QueryDeviceInformation: 
                                    {
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.QueryDeviceInformation,null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("Requesting device information failed (" + notice +")");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.QueryEncoderData: 
                                    {
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.QueryEncoderData, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("Requesting encoder data failed (" + notice + ")");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.QueryServiceData:
                                    {
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.QueryServiceData, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("Requesting service data failed (" + notice + ")");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.QueryEventLog:
                                    {
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.QueryEventLog, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("Requesting event log failed (" + notice + ")");
                                        }
                                    break;
                                    }
                                // firmwareFile is the path passed to UploadFirmware. info holds
                                // "firmwareFile=" plus that path, so for a path fw.bin the notice
                                // reads "Uploading Firmware File (firmwareFile=fw.bin) ... ".
                                case DeviceControlRequest.UploadFirmware:
                                    {
                                    string firmwareFile = (string)parameter["firmwareFile"];
                                    // When info is null the parentheses are left out, and only the
                                    // fixed text with its trailing dots is shown.
                                    BelvoTec_Application._Notifications.SetNotification("Uploading Firmware File " +  (info != null ? "("+info+")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.UploadFirmware(firmwareFile);                                  
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.SetPhasing: 
                                    {
                                    // BitConverter.GetBytes on a 32-bit value yields four bytes in
                                    // the machine's byte order, which is little-endian on x86 and
                                    // x64. Each Set case builds its payload this way before
                                    // passing it to IssueCommonRequest.
                                    byte[] b = BitConverter.GetBytes((int)parameter["phasing"]);
                                    BelvoTec_Application._Notifications.SetNotification("Setting Phasing " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.SetPhasing, b);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.SetZGating: 
                                    {
                                    byte[] b = BitConverter.GetBytes((int)parameter["zGating"]);
                                    BelvoTec_Application._Notifications.SetNotification("Setting Z-Gating " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.SetZGating, b);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.SetZPolarity: 
                                    {
                                    byte[] b = BitConverter.GetBytes((int)parameter["zPolarity"]);
                                    BelvoTec_Application._Notifications.SetNotification("Setting Z-Polarity " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.SetZPolarity, b);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.SetPulsesPerRevolution:
                                    {
                                    // Unboxed as uint to match the UInt32 stored by
                                    // SetPulsesPerRevolution. Example: 2048 is 0x00000800 and is
                                    // sent as bytes 00 08 00 00 on a little-endian machine.
                                    byte[] b = BitConverter.GetBytes((uint)parameter["pulsesPerRevolution"]);
                                    BelvoTec_Application._Notifications.SetNotification("Setting Pulses-Per-Revolution " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.SetPulsesPerRevolution, b);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.SetOutputVoltage:
                                    {
                                    byte[] b = BitConverter.GetBytes((int)parameter["outputVoltage"]);
                                    BelvoTec_Application._Notifications.SetNotification("Setting Output-Voltage " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.SetOutputVoltage, b);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice+ ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }

                                    break;
                                    }
                                case DeviceControlRequest.SetOutputType:
                                    {  
                                    byte[] b = BitConverter.GetBytes((int)parameter["outputType"]);
                                    BelvoTec_Application._Notifications.SetNotification("Setting Output-Type " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.SetOutputType, b);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice+ ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }

                                    break;
                                    }
                                case DeviceControlRequest.PresetZIndexLocation:
                                    {  
                                    BelvoTec_Application._Notifications.SetNotification("Presetting Z-Index Location ... ");
                                    // No payload is needed for this request, so null is passed, as
                                    // for the other requests without parameters.
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.PresetZIndexLocation, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.ResetRecordedData:
                                    {
                                    BelvoTec_Application._Notifications.SetNotification("Resetting life cycle data ... ");
                                    string notice  =  BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.ResetRecordedData, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.ClearError:
                                    {
                                    // The error code uses the same four-byte encoding. ClearError
                                    // stores a uint, and it is unboxed as uint here.
                                    byte[] b = BitConverter.GetBytes((uint)parameter["errorCode"]);
                                    BelvoTec_Application._Notifications.SetNotification("Clearing errors " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.ClearError, b);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.AlterDisabledErrorMask:
                                    {
                                    // The payload is six bytes: four for the mask, then two for
                                    // the mode. Example: mask 0x00000010 with mode 1 becomes 10 00
                                    // 00 00 01 00 on a little-endian machine.
                                    List<byte> b = new List<byte>();
                                    b.AddRange(BitConverter.GetBytes((uint)parameter["errorMask"]));
                                    // mode is unboxed as ushort to match the UInt16 stored by
                                    // AlterDisabledErrorMask, which keeps this part at two bytes.
                                    b.AddRange(BitConverter.GetBytes((ushort)parameter["mode"]));
                                    BelvoTec_Application._Notifications.SetNotification("Altering error disabled mask " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.AlterDisabledErrorMask, b.ToArray());
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.AlterDisabledWarningMask:
                                    {
                                    // Same six-byte layout as the error-mask case, with the
                                    // warning mask in the first four bytes and the mode in the
                                    // last two.
                                    List<byte> b = new List<byte>();
                                    b.AddRange(BitConverter.GetBytes((uint)parameter["warningMask"]));
                                    b.AddRange(BitConverter.GetBytes((ushort)parameter["mode"]));
                                    BelvoTec_Application._Notifications.SetNotification("Altering warning disabled mask " + (info != null ? "(" + info + ")" : "") + " ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.AlterDisabledWarningMask, b.ToArray());
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" +notice+ ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                case DeviceControlRequest.SetDeviceConfiguration: 
                                    {
                                    // Both values go to SendDeviceConfiguration rather than to
                                    // IssueCommonRequest, so no byte payload is built here.
                                    uint   originatorCode = (uint)parameter["originatorCode"];
                                    string configuration  = (string)parameter["configuration"];
                                    BelvoTec_Application._Notifications.SetNotification("Setting device configuration ... ");
                                    string notice = BelvoTec_Application._DeviceIo.SendDeviceConfiguration(originatorCode,configuration);                                   
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    } 
                                case DeviceControlRequest.QueryDeviceConfiguration:
                                    {  
                                    BelvoTec_Application._Notifications.SetNotification("Inquiring device configuration ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.QueryDeviceConfiguration, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                 case DeviceControlRequest.ResetConfigurationToFactoryDefaults:
                                    {
                                    BelvoTec_Application._Notifications.SetNotification("Resetting configuration to factory defaults ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.ResetConfigurationToFactoryDefaults, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                 case DeviceControlRequest.ClearEventLog:
                                    {
                                    BelvoTec_Application._Notifications.SetNotification("Clearing Event Log ... ");
                                    string notice = BelvoTec_Application._DeviceIo.IssueCommonRequest(DeviceIoCommonRequest.ClearEventLog, null);
                                    if (notice != null)
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("failed (" + notice + ")");
                                        }
                                    else
                                        {
                                        BelvoTec_Application._Notifications.AppendNotification("succeeded");
                                        }
                                    break;
                                    }
                                // None, and requests with no Connected case such as ConnectDevice
                                // while already connected, land here and are consumed with no
                                // effect.
                                default:
                                    {
                                    break;
                                    }
                                }
                            break;
                            }
                        // Reached one pass after DisconnectDevice or after the port was found
                        // closed. The request taken on this pass is not handled, and "succeeded"
                        // is appended once Close returns, with no condition.
                        case DeviceControlState.Disconnecting:
                            {
                            BelvoTec_Application._Notifications.SetNotification("Disconnecting device ... "); 
                            BelvoTec_Application._DeviceIo.Close();
                            BelvoTec_Application._Notifications.AppendNotification("succeeded");
                            state = DeviceControlState.Disconnected;
                            BelvoTec_Application._Notifications.SetNotification("Device disconnected");
                            break;
                            }
                        // A state value not listed above leaves the local state unchanged.
                        default:
                            {
                            break;
                            }
                        }
                    // Write-back of the pass result. GetControlState returns this value until the
                    // next pass ends.
                    _DeviceControlState = state;
                    try
                        {
                        // The 50 ms pause sets the pace: at most about twenty requests per second
                        // are taken from the queue.
                        Thread.Sleep(50); // wait 50 msec
                        }
                    catch (Exception e)
                        {
                        // not necessary to handle
                        }
                    }
                }
            catch (ThreadInterruptedException e)
                {
                }
            }

        /// <summary>
        /// Queues the port name under "serialPort". It takes effect only if the worker is in Start
        /// or Disconnected when it is taken, and the actual Open happens one pass later.
        /// </summary>
        public void  ConnectDevice(string serialPort)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("serialPort",serialPort);
            SetDeviceControlRequest(DeviceControlRequest.ConnectDevice, parameter);
            }     

        /// <summary>
        /// Acted on only while Connected. In any other state it is consumed with no effect.
        /// </summary>
        public void  DisconnectDevice()
            {
            SetDeviceControlRequest(DeviceControlRequest.DisconnectDevice, null);
            }

        /// <summary>
        /// Like the other requests without parameters, this one has an effect only if the worker is
        /// Connected when it is taken.
        /// </summary>
        public void QueryServiceData()
            {
            SetDeviceControlRequest(DeviceControlRequest.QueryServiceData,null); 
            }

        public void QueryEventLog()
            {
            SetDeviceControlRequest(DeviceControlRequest.QueryEventLog,null); 
            }

        public void QueryDeviceInformation()
            {
            SetDeviceControlRequest(DeviceControlRequest.QueryDeviceInformation,null);
            }

        public void QueryEncoderData()
            {
            SetDeviceControlRequest(DeviceControlRequest.QueryEncoderData,null);
            }

        /// <summary>
        /// The path is not checked here. It goes unchanged to DeviceIo.UploadFirmware on the worker
        /// thread, and the same text also appears in the notification.
        /// </summary>
        public void UploadFirmware(string firmwareFile)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("firmwareFile",firmwareFile);
            string info = "firmwareFile=" + firmwareFile;
            SetDeviceControlRequest(DeviceControlRequest.UploadFirmware,parameter,info);
            }

        /// <summary>
        /// info uses the enum's ToString, so the notification shows the member name, or the number
        /// if the value has no named member.
        /// </summary>
        public void SetPhasing(Allevex_Piq_St_DeviceData.Phasing phasing)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("phasing",phasing);
            string info = "phasing=" + phasing;
            SetDeviceControlRequest(DeviceControlRequest.SetPhasing, parameter,info);
            }

        public void SetZGating(Allevex_Piq_St_DeviceData.ZGating zGating)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("zGating", zGating);
            string info = "zGating=" + zGating;
            SetDeviceControlRequest(DeviceControlRequest.SetZGating, parameter,info);
            }

        public void SetZPolarity(Allevex_Piq_St_DeviceData.ZPolarity zPolarity)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("zPolarity", zPolarity);
            string info = "zPolarity=" + zPolarity;
            SetDeviceControlRequest(DeviceControlRequest.SetZPolarity, parameter,info);
            }

        /// <summary>
        /// Stored as UInt32 and read back with (uint). The display text uses decimal, for example
        /// "pulsesPerRevolution=2048".
        /// </summary>
        public void SetPulsesPerRevolution(UInt32 pulsesPerRevolution)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("pulsesPerRevolution",pulsesPerRevolution);
            string info = "pulsesPerRevolution=" + pulsesPerRevolution;
            SetDeviceControlRequest(DeviceControlRequest.SetPulsesPerRevolution, parameter,info);
            }

        public void SetOutputVoltage(Allevex_Piq_St_DeviceData.OutputVoltage outputVoltage)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("outputVoltage",outputVoltage);
            string info = "outputVoltage=" + outputVoltage;
            SetDeviceControlRequest(DeviceControlRequest.SetOutputVoltage, parameter,info);
            }

        public void SetOutputType(Allevex_Piq_St_DeviceData.OutputType outputType)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("outputType",outputType);
            string info = "outputType=" + outputType;
            SetDeviceControlRequest(DeviceControlRequest.SetOutputType, parameter,info);
            }

        public void PresetZIndexLocation()
            {
            SetDeviceControlRequest(DeviceControlRequest.PresetZIndexLocation, null);
            }

        /// <summary>
        /// info shows the code as eight hex digits: 255 gives "errorCode=[000000FF]".
        /// </summary>
        public void ClearError(UInt32 errorCode)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("errorCode",errorCode);
            string info = "errorCode=["+ errorCode.ToString("X8") + "]";
            SetDeviceControlRequest(DeviceControlRequest.ClearError, parameter,info);
            }

        /// <summary>
        /// mode values 0, 1 and 2 map to the labels ENABLE, DISABLE and TOGGLE for display only.
        /// Any other value still goes to the device unchanged, with the default label in the text.
        /// Example: mask 0x10 with mode 2 gives "errorMask=[00000010], mode=TOGGLE".
        /// </summary>
        public void  AlterDisabledErrorMask(UInt32 errorMask, UInt16 mode)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("errorMask",errorMask);
            parameter.Add("mode",mode);
            string info = "errorMask=["+ errorMask.ToString("X8") + "], mode=";
            switch (mode)
                {
                case 0: info += "ENABLE";break;                                    
                case 1: info += "DISABLE";break;
                case 2: info += "TOGGLE";break;
                default: info += "UNKDEFINED";break;
                }        
            SetDeviceControlRequest(DeviceControlRequest.AlterDisabledErrorMask, parameter,info);
            }

        /// <summary>
        /// Mirrors AlterDisabledErrorMask for the warning mask and builds the same kind of info
        /// text, with the mode mapped to the same labels.
        /// </summary>
        public void  AlterDisabledWarningMask(UInt32 warningMask, UInt16 mode)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("warningMask", warningMask);
            parameter.Add("mode", mode);
            string info = "warningMask=[" + warningMask.ToString("X8") + "], MODE=";
            switch (mode)
                {
                case 0: info += "ENABLE";break;
                case 1: info += "DISABLE";break;
                case 2: info += "TOGGLE";break;
                default: info += "UNKDEFINED";break;
                }
            SetDeviceControlRequest(DeviceControlRequest.AlterDisabledWarningMask, parameter,info);
            }

        /// <summary>
        /// Queued like any other request, so a reboot waits behind anything queued before it and
        /// happens only while Connected.
        /// </summary>
        public void RebootDevice()
            {
            SetDeviceControlRequest(DeviceControlRequest.RebootDevice,null, "Rebooting device");
            }

        public void ClearEventLog()
            {
            SetDeviceControlRequest(DeviceControlRequest.ClearEventLog, null, "Clearing event log");
            }

        /// <summary>
        /// Handled only while Connected. The worker's notification for this request speaks of life
        /// cycle data.
        /// </summary>
        public void ResetRecordedData()
            {
            SetDeviceControlRequest(DeviceControlRequest.ResetRecordedData,null);
            }

        public void QueryDeviceConfiguration()
            {
            SetDeviceControlRequest(DeviceControlRequest.QueryDeviceConfiguration,null);
            }

        /// <summary>
        /// configuration is passed as given to DeviceIo.SendDeviceConfiguration, and no info text
        /// is attached.
        /// </summary>
        public void SetDeviceConfiguration(UInt32 originatorCode, string configuration)
            {
            Hashtable parameter = new Hashtable();
            parameter.Add("originatorCode",originatorCode);
            parameter.Add("configuration",configuration);
            SetDeviceControlRequest(DeviceControlRequest.SetDeviceConfiguration,parameter);
            }

        public void ResetConfigurationToFactoryDefaults()
            {
            SetDeviceControlRequest(DeviceControlRequest.ResetConfigurationToFactoryDefaults,null);
            }

        /// <summary>
        /// Reads the state under the shared mutex. The value is a snapshot that may change when the
        /// worker finishes its next pass. Example: right after ConnectDevice, it still returns
        /// Disconnected until the worker has taken that request.
        /// </summary>
        public DeviceControlState GetControlState()
            {
            _DataAccessMutex.WaitOne();
            DeviceControlState state =  _DeviceControlState;
            _DataAccessMutex.ReleaseMutex();
            return state;
            }
        }
    }
