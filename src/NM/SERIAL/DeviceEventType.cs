namespace NM.SERIAL
{
    /// <summary>
    /// The command byte of a modem frame. PORT_BINARY and PORT_ASCII are raised by SerialPort for
    /// each raw chunk, never sent, and stay the highest values.
    /// </summary>
    public enum DeviceEventType : byte
    {
        ACK = 1,
        NACK = 2,
        LOGIN_INFO = 16,
        LTE_INFO = 17,
        NTRIP_INFO = 18,
        SERVER_INFO = 19,
        APN_INFO = 20,
        DEVICES_LOAD = 21,
        DEVICE_MONITOR = 22,
        RESET = 23,
        NTRIP = 24,
        DR_STATUS_CHECK = 25,
        EXT_USB_PATH = 26,
        DNSQUERY_SITES = 27,
        FUNCTION_BLOCKING = 28,
        WDG_RESET = 29,
        BT_PATH = 30,
        FW_UPDATE = 31,
        GPS = 32,
        GPS_OUTFREQ = 33,
        MANUFACTURE = 34,
        PORT_BINARY = 254,
        PORT_ASCII = 255
    }
}
