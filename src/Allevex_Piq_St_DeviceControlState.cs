using System;

namespace BelvoTec
{
    /// <summary>
    /// States of the device control worker, published once per pass by
    /// Allevex_Piq_St_DeviceControl.GetControlState.
    /// </summary>
    public enum DeviceControlState
    {
        Start,
        Disconnected,
        Connecting,
        Connected,
        Disconnecting
    }
}
