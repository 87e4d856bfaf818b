using System;
using System.Runtime.InteropServices;

/// <summary>
/// Registers an application to receive notification when USB devices are
/// attached or removed.
/// The class raises a DeviceArrived or DeviceRemoved event when a USB device 
/// is attached or removed.
/// <para>To use:</para>
/// <para>Add an event handler:</para>
/// <para>UsbNotification.DeviceArrived += new 
/// UsbNotification.DeviceEventHandler(OnDeviceArrived);</para>
/// <para>Register to receive notifications:</para>
/// <para>UsbNotification.RegisterForDeviceNotifications(this.Handle);</para>
/// <para>Override WndProc to call ProcessWindowsMessage:</para>
/// <para>protected override void WndProc(ref Message m)
/// {</para>
/// <para>UsbNotification.ProcessWindowsMessage(ref m);</para>
/// <para>// Let the base form process the message.</para>
/// <para>    base.WndProc(ref m);</para>
/// <para>}</para>
/// <para></para>
/// </summary>
static class UsbNotification
{
    /// <summary>
    /// Values carried in WParam of a WM_DEVICECHANGE message; arrival and remove-complete are the
    /// ones the class header tells callers to react to.
    /// </summary>
    public const int DbtDevicearrival = 0x8000; // system detected a new device        
    public const int DbtDeviceremovecomplete = 0x8004; // device is gone      
    public const int DbtDevNodesChanged = 0x0007;
    public const int WmDevicechange = 0x0219; // device change event      
    private const int DbtDevtypDeviceinterface = 5;
    private static readonly System.Guid GuidDevinterfaceUSBDevice = new System.Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED"); // USB devices

    /// <summary>
    /// Holds the handle from the last registration only; registering again overwrites it, so only
    /// the newest registration can be undone by UnregisterUsbDeviceNotification.
    /// </summary>
    private static nint notificationHandle = new nint();

    /// <summary>
    /// Registers a window to receive notifications when USB devices are
    /// plugged or unplugged.
    /// </summary>
    /// <param name="windowHandle">Handle to the window receiving notifications.</param>
    public static void RegisterDeviceNotification(nint windowHandle, bool usbOnly = false)
    {
        // The filter asks for device interface notifications of the USB device class; with usbOnly
        // false the flag below widens this to every interface class, so ClassGuid is then not the
        // only match.
        DevBroadcastDeviceinterface devBroadcastDeviceInterfaceUsb = new DevBroadcastDeviceinterface();

        devBroadcastDeviceInterfaceUsb.DeviceType = DbtDevtypDeviceinterface;
        devBroadcastDeviceInterfaceUsb.Reserved = 0;
        devBroadcastDeviceInterfaceUsb.ClassGuid = GuidDevinterfaceUSBDevice;
        devBroadcastDeviceInterfaceUsb.Name = 0;

        // Size must be filled in after the other fields and must match the marshalled layout,
        // because the OS reads it to know how much of the buffer is the filter.
        devBroadcastDeviceInterfaceUsb.Size = Marshal.SizeOf(devBroadcastDeviceInterfaceUsb);

        // Allocate memory for the DevBroadcastDeviceinterface structure.
        nint devBroadcastDeviceInterfaceBuffer = Marshal.AllocHGlobal(devBroadcastDeviceInterfaceUsb.Size);

        // Copy the DevBroadcastDeviceinterface structure to the buffer, which is new, so there is
        // nothing old to delete.
        Marshal.StructureToPtr(devBroadcastDeviceInterfaceUsb, devBroadcastDeviceInterfaceBuffer, false);

        // The filter is read during the call only, so its buffer is freed after it; a zero handle
        // means registration failed and the error is available through Marshal.GetLastWin32Error
        // because SetLastError is set.
        notificationHandle = RegisterDeviceNotification(windowHandle,
            devBroadcastDeviceInterfaceBuffer, usbOnly ? 0 : DEVICE_NOTIFY_ALL_INTERFACE_CLASSES);
        Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);
    }

    /// <summary>
    /// Uses whatever handle the last registration stored, including zero if registration failed or
    /// never ran.
    /// </summary>
    public static void UnregisterUsbDeviceNotification()
    {
        UnregisterDeviceNotification(notificationHandle);
    }


    // API declarations relating to device notifications.

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    private struct DevBroadcastDeviceinterface
    {
        internal int Size;
        internal int DeviceType;
        internal int Reserved;
        internal System.Guid ClassGuid;
        /// <summary>
        /// Placeholder for the variable-length name that follows the fixed header; the filter sets
        /// it to zero.
        /// </summary>
        internal short Name;
    }

    // Parameters for the RegisterDeviceNotification function.

    private const int DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 4;

    [DllImport(@"user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
    static extern nint RegisterDeviceNotification
       (nint recipient, nint notificationFilter, int flags);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    static extern bool UnregisterDeviceNotification(nint handle);

}
