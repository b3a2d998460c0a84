using System;
using System.Windows.Forms;

namespace BelvoTec
{
    /// <summary>
    /// The start of the service tool. It holds the one instance of each part that every other
    /// part uses.
    /// </summary>
    public static class BelvoTec_Application
    {
        /// <summary>
        /// Initialised in this order. _Notifications must exist before _DeviceControl, because the
        /// worker thread starts in its constructor and its first pass writes a notification.
        /// </summary>
        public static Allevex_Piq_St_Notifications  _Notifications  = new Allevex_Piq_St_Notifications();
        public static Allevex_Piq_St_DeviceData     _DeviceData     = new Allevex_Piq_St_DeviceData();
        public static Allevex_Piq_St_DeviceIo       _DeviceIo       = new Allevex_Piq_St_DeviceIo();
        public static Allevex_Piq_St_DeviceControl  _DeviceControl  = new Allevex_Piq_St_DeviceControl();

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Allevex_Piq_St_MainForm());

            // The worker is a foreground thread and Close does not close the port, so the device
            // is disconnected first and the worker then stopped, which lets the process end.
            _DeviceControl.DisconnectDevice();
            _DeviceControl.Close();
        }
    }
}
