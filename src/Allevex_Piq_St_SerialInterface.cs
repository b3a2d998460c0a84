using System;
using System.IO.Ports;

namespace BelvoTec
{
    public class Allevex_Piq_St_SerialInterface
    {
        private string _PortName = "";
        private SerialPort _SerialPort;
        private Cb_ReceiveDataFromDevice _Cb_ReceiveDataFromDevice;

        public delegate void Cb_ReceiveDataFromDevice(ref byte[] data, uint length);

        public string Open(string portName, Cb_ReceiveDataFromDevice cb_ReceiveDataFromDevice)
        {
            string r = null;

            _PortName = portName;

            _Cb_ReceiveDataFromDevice = cb_ReceiveDataFromDevice;

            try
            {
                _SerialPort = new SerialPort(portName, 230400, Parity.None, 8, StopBits.One);

                if (_SerialPort != null)
                {
                    _SerialPort.ReadTimeout = 4000;
                    _SerialPort.WriteTimeout = 6000;

                    _SerialPort.Open();

                    _SerialPort.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);

                    // Mono never raises DataReceived (mono/mono issue 14118), so there a
                    // background thread hands on waiting bytes until the port closes.
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        SerialPort serialPort = _SerialPort;
                        System.Threading.Thread poll = new System.Threading.Thread(() =>
                        {
                            // The loop ends when Close drops or closes the port; an error there
                            // ends it too.
                            try
                            {
                                while (serialPort == _SerialPort && serialPort.IsOpen)
                                {
                                    if (serialPort.BytesToRead > 0) sp_DataReceived(serialPort, null);
                                    else System.Threading.Thread.Sleep(2);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        });
                        poll.IsBackground = true;
                        poll.Start();
                    }
                }
                else
                {
                    r = "Could not create serial port " + portName;
                }
            }
            catch (Exception)
            {
                r = "Could not open serial port " + portName;
                // The port that failed to open is released, so IsOpen reports false.
                Close();
            }

            return r;
        }

        /// <summary>
        /// Runs on a thread-pool thread owned by the port, not the caller's thread, so the handler
        /// must marshal to any UI it touches. Close may run on the caller's thread meanwhile, so
        /// the port is taken from the sender, and a port closed meanwhile ends the call.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort serialPort = (SerialPort)sender;

            try
            {
                if (serialPort.BytesToRead > 0)
                {
                    // Sized to the bytes buffered at this moment; Read may return fewer, which is
                    // why only the returned count is passed on.
                    byte[] data = new byte[serialPort.BytesToRead];
                    int bytes;

                    bytes = serialPort.Read(data, 0, data.Length);

                    if (bytes > 0)
                    {
                        _Cb_ReceiveDataFromDevice(ref data, (uint)bytes);
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        public string Write(ref byte[] buffer, int count)
        {
            string r = null;

            if (_SerialPort != null)
            {
                try
                {
                    _SerialPort.Write(buffer, 0, count);
                }
                catch (Exception)
                {
                    // A failed send drops the port and returns the failure text; afterwards
                    // IsOpen reports false and further writes do nothing.
                    r = "Could not write to serial port " + _PortName;
                    Close();
                }
            }

            return r;
        }

        public bool IsOpen()
        {
            // Reports only that a port object is held, not that the underlying port is open.
            return _SerialPort != null;
        }

        public void Close()
        {
            if (_SerialPort != null)
            {
                try
                {
                    _SerialPort.Close();
                    _SerialPort.Dispose();
                }
                catch (Exception)
                {
                }

                // Cleared even if Close or Dispose threw, so the link always counts as closed
                // afterwards.
                _SerialPort = null;
            }
        }
    }
}
